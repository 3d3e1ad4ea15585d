/*
 * Runs a rocket enemy that always launches to the right of the shared x position. It tilts -15°
 * and drifts further right while shooting up. Otherwise it follows the same cycle as the other
 * rockets. Start picks device-sized limits and calls Reset. Update launches it once per
 * activation, counts a dodge and resets it at the top or after its explosion. StartAnimation waits
 * a random delay, dives, and hands off to Shoot through iTween's onComplete. Its launch delay is
 * longer than the other rockets', up to 1 s.
 */
using UnityEngine;
using System.Collections;

public class Cohete_3 : MonoBehaviour {

	private tk2dAnimatedSprite animSprite;
	public float voladorPosition;

	private Vector3 initialPos; //Posición inicial del cohete
	private bool checkExplosion; //Controla el reinicio del cohete durante la explosión
	public GameObject powerAnimation; //Animacion de las estrellas del poder del Loro
	public GameObject bonusPoints;
	private float velocity; //Velocidad del cohete
	private Transform myTransform; //Transform

	//Limites direccionales
	private float coheteResetUpLimitY; //Limite para resetear el cohete
	private float coheteShootLimitY;
	private float coheteDownMovementLimitY; //Limite de caida del cohete

	private float powerAnimationPosition;

	/// <summary>
	/// Rightward offset from the shared x position at launch.
	/// </summary>
	private float coheteDistance;
	/// <summary>
	/// Extra rightward travel during the shot. It is twice coheteDistance on each version.
	/// </summary>
	private float coheteShootDistance;

	/// <summary>
	/// Set in Reset and cleared on the first dodge or on an explosion, so a flight is counted once
	/// at most.
	/// </summary>
	private bool avoidObstacleFlag;
	//Control sobre el fix de puntajes.
	private float avoidObstacleLimit;


	//Funcion inicializadora
	void Start () {
		myTransform = transform;
		initialPos = myTransform.position;
		animSprite = GetComponent<tk2dAnimatedSprite>();
		checkExplosion = false;
		collider.enabled = false;

		// Version 1 doubles version 0, and version 3 doubles version 1. Versions 1 and 2 differ
		// only in the dive depth. An unlisted version leaves all limits at 0.
		if(GameControl.deviceVersion == 0){
			coheteResetUpLimitY = 0.695f;
			powerAnimationPosition = 0.075f;
			coheteShootLimitY = 0.7f;
			coheteDownMovementLimitY = -0.545f;
			coheteDistance = 0.175f;
			coheteShootDistance = 0.5f;
			avoidObstacleLimit = 0.15f;

		}else if(GameControl.deviceVersion == 1){
			coheteResetUpLimitY = 1.39f;
			powerAnimationPosition = 0.15f;
			coheteShootLimitY = 1.4f;
			coheteDownMovementLimitY = -1.09f;
			coheteDistance = 0.35f;
			coheteShootDistance = 1f;
			avoidObstacleLimit = 0.3f;
			
		}else if(GameControl.deviceVersion == 2){
			coheteResetUpLimitY = 1.39f;
			powerAnimationPosition = 0.15f;
			coheteShootLimitY = 1.4f;
			coheteDownMovementLimitY = -1.22f;
			coheteDistance = 0.35f;
			coheteShootDistance = 1f;
			avoidObstacleLimit = 0.3f;
			
		}else if(GameControl.deviceVersion == 3){
			coheteResetUpLimitY = 2.78f;
			powerAnimationPosition = 0.3f;
			coheteShootLimitY = 2.8f;
			coheteDownMovementLimitY = -2.44f;
			coheteDistance = 0.7f;
			coheteShootDistance = 2f;
			avoidObstacleLimit = 0.6f;
		}

		Reset();
	}
	
	//Funcion principal
	void Update () {
		if(GameControl.volador_03_Active){
			if(GameControl.volador_03_Active_OneTime){
				velocity = 1.5f;

				// The rotation is cleared first because Rotate is relative. This gives a fixed
				// -15° tilt rather than one that builds up over launches.
				myTransform.rotation = Quaternion.identity;
				myTransform.Rotate(0, 0, -15);
				// Example on version 3 with a shared x of 1: the rocket starts at x 1.7, and Shoot
				// later sends it toward x 3.7.
				myTransform.localPosition = new Vector3(GameControl.voladorPosition01.x + coheteDistance, myTransform.localPosition.y, myTransform.localPosition.z);

				StartCoroutine(StartAnimation());
				
				collider.enabled = true;
				GameControl.volador_03_Active_OneTime = false;
			}

			// Counts the rocket as dodged once it rises past avoidObstacleLimit unexploded. The
			// counter grows only with the mission pref set to 1 and stops at 35.
			if((myTransform.position.y >= avoidObstacleLimit) && (avoidObstacleFlag)){
				if((PlayerPrefs.GetInt("MissionChina04") == 1) && (GameControl.skipRocketsCount < 35)){ //Incrementar contador
					GameControl.skipRocketsCount ++;
				}
				
				avoidObstacleFlag = false;

				// Logs the dodge count each time this rocket counts a dodge.
				Debug.Log("AvoidedCohetes " + GameControl.skipRocketsCount);
			}
			
			//Reseteo del cohete
			if(myTransform.position.y > coheteResetUpLimitY) { Reset(); }
			// After exploding, the rocket waits for the animation to end before returning to its
			// start.
			if((checkExplosion) && (animSprite.Playing == false)) { Reset(); checkExplosion = false; }
			
			// Honors an external destroy request once and then clears the request.
			if(GameControl.volador_03_Destroy) { Explode(); GameControl.volador_03_Destroy = false; }
		}
	}
	
	//Colisiones
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "Player") {
			if(GameControl.velocityResetUtility == 0) {
				// A powered player scores 100 bonus points for destroying the rocket. An unpowered
				// hit just explodes it.
				if((GameControl.powerUpSuper) || (GameControl.johnAttackActive)) {
					if(GameControl.powerUpSuper) {
						Instantiate (powerAnimation, new Vector3 (transform.position.x - powerAnimationPosition, transform.position.y, powerAnimation.transform.position.z), Quaternion.identity); 
						Instantiate (bonusPoints, new Vector3 (transform.position.x, transform.position.y, bonusPoints.transform.position.z), Quaternion.identity);
					}
					iTween.Stop(this.gameObject);
					animSprite.Play("Cohete_Explosion"); 
					transform.rotation = Quaternion.identity;
					
					GameControl.scoreBonus += 100; 
					
					rigidbody.velocity = new Vector3(rigidbody.velocity.x / 2, 1, 0); 
					collider.enabled = false;

					StagesSounds.enemy1_HitPlay = true;
				}else{
					Explode();
				}

				GameControl.HitEnemy1();
				// Any player hit restarts the dodge streak from 0.
				GameControl.skipRocketsCount = 0; //Resetear fix de puntajes
			}
		}
	}

	IEnumerator StartAnimation() {
		// The delay is random between 0.1 and 1 s. The dive takes 1 s, and its onComplete calls
		// Shoot.
		yield return new WaitForSeconds(Random.Range(0.1f, 1f));
		animSprite.Play("Cohete_Animation");
		animSprite.PlayFromFrame(Random.Range(0, 11));
		iTween.MoveTo(this.gameObject,iTween.Hash("y",coheteDownMovementLimitY,"easeType","easeOutCirc","time", 1, "onComplete","Shoot"));
	}
	
	void Shoot() {
		// The shot's x target is taken from the position at the end of the dive.
		iTween.MoveTo(this.gameObject,iTween.Hash("x",myTransform.position.x + coheteShootDistance,"y",coheteShootLimitY,"easeType","easeInSine","time", velocity));
		StagesSounds.enemy1_SoundPlay = true;
	}

	//Función de reinicio
	void Reset(){
		avoidObstacleFlag = true;

		// Stopping the tween and coroutines before repositioning keeps a pending dive or shot from
		// moving the rocket off its start.
		iTween.Stop(this.gameObject);
		StopAllCoroutines();
		animSprite.Stop();
		myTransform.position = initialPos;
		myTransform.rotation = Quaternion.identity; 
		rigidbody.velocity = new Vector3(0, 0, 0); 
		GameControl.volador_03_Active = false;
		GameControl.volador_03_Available = true;
		GameControl.volador_03_Destroy = false;
	}
	
	void Explode() {
		avoidObstacleFlag = false;
		
		// Signals Update to reset once the explosion animation finishes.
		checkExplosion = true;
		iTween.Stop(this.gameObject);
		StopAllCoroutines();
		animSprite.Play("Cohete_Explosion");
		rigidbody.velocity = new Vector3(rigidbody.velocity.x / 2, 1, 0); 
		collider.enabled = false;
		StagesSounds.enemy1_HitPlay = true;
	}
}
