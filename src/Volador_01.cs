/*
 * Runs a flying enemy that starts when GameControl sets volador_01_Active and
 * volador_01_Active_OneTime. It picks a side and flies across with iTween, then bobs between
 * ±voladorAnimationLimitY, each down leg slower than the last. Then it drops to
 * voladorAnimationFinalLimitY and Reset marks it available again. A player hit or
 * volador_01_Destroy makes it explode, and Reset runs once that clip finishes.
 */
using UnityEngine;
using System.Collections;

public class Volador_01 : MonoBehaviour {
	//Private
	tk2dAnimatedSprite animSprite;
	Vector3 voladorInitialPos;
	int repeat;
	bool checkExplosion;
	public GameObject powerAnimation;
	public GameObject bonusPoints;
	float velocity;
	Transform volador;

	void Start () {
		//Initialize variables
		animSprite = GetComponent<tk2dAnimatedSprite>();
		volador = transform;

		//Set the initial values
		if(GameControl.deviceVersion == 0){
			voladorInitialPos = new Vector3(-0.9f, 0.4f, 0.0f);
		}else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			voladorInitialPos = new Vector3(-1.8f, 0.8f, 0.0f);
			if(GameControl.deviceVersion5){
				voladorInitialPos = new Vector3(-2.2f, 0.8f, 0.0f);
			}
		}else if(GameControl.deviceVersion == 3){
			voladorInitialPos = new Vector3(-3.6f, 1.6f, 0.0f);
		}
		
		checkExplosion = false;
		// The collider stays off until activation, so a resting enemy cannot be hit.
		GetComponent<Collider>().enabled = false;


		// Reset also sets volador_01_Available, so the enemy is free from the start.
		Reset();
	}
	
	void Update () {
		//Enter if Volador_01 is active
		if(GameControl.volador_01_Active){
			//Configuration the first time is called
			if(GameControl.volador_01_Active_OneTime){
				// Random.Range(0,2) yields 0 or 1: either keep the current x or mirror it.
				switch(Random.Range(0,2)){
					case 0:
						volador.localPosition = new Vector3(volador.localPosition.x, GameControl.voladorPosition01.y, volador.localPosition.z);
					break;
					case 1:
						volador.localPosition = new Vector3(- volador.localPosition.x, GameControl.voladorPosition01.y, volador.localPosition.z);

					break;
					case 2:
						volador.localPosition = new Vector3(- volador.localPosition.x, GameControl.voladorPosition01.y, volador.localPosition.z);
					break;
					
				}

				// On the negative-x side it is turned 180° about y to face the other way.
				if(volador.localPosition.x < 0){
					transform.rotation = Quaternion.identity;
					transform.Rotate(0f, 180f, 0f);
				}else {
					transform.rotation = Quaternion.identity;
				}

				// The horizontal flight's onComplete names the first bob: down if the target y is
				// above 0, up otherwise.
				if(GameControl.voladorPosition01.y > 0){
					iTween.MoveTo(gameObject, iTween.Hash("x", GameControl.voladorPosition01.x, "easeType", "easeOutQuad", "time", 2, "onComplete", "MoveDownStart"));

				}else {
					iTween.MoveTo(gameObject, iTween.Hash("x", GameControl.voladorPosition01.x, "easeType", "easeOutQuad", "time", 2, "onComplete", "MoveUpStart"));

				}

				animSprite.Play("VoladorAnimation");
				StagesSounds.enemy1_SoundPlay=true;
				// checkExplosion is armed, so Reset runs once the sprite's current clip stops
				// playing.
				checkExplosion = true;
				velocity = 1.0f;
				GetComponent<Collider>().enabled = true;
				GameControl.volador_01_Active_OneTime = false;
			}

			//Reset to the initial position in order to play again
			if(checkExplosion && !animSprite.Playing){
				Reset();
				checkExplosion = false;
			}

			//Destroy the obstacle
			if(GameControl.volador_01_Destroy){
				Explode();
				GameControl.volador_01_Destroy = false;
			}
		}
	}
	
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0) {
			// Super or attack: the enemy is knocked upward and the collider turned off; the power
			// animation and bonus spawn only with powerUpSuper.
			if(GameControl.powerUpSuper || GameControl.johnAttackActive){
				if(GameControl.powerUpSuper){
					Instantiate(powerAnimation, new Vector3(volador.position.x -0.15f, volador.position.y, powerAnimation.transform.position.z), Quaternion.identity);
					Instantiate(bonusPoints, new Vector3(volador.position.x, volador.position.y, bonusPoints.transform.position.z), Quaternion.identity);
				}
				iTween.Stop(gameObject);
				animSprite.Play("CannonBallExplosion");
				transform.rotation = Quaternion.identity;
				GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x/2, 1f, 0.0f);
				StagesSounds.enemy1_HitPlay=true;
				GetComponent<Collider>().enabled=false;
			}else{

				//Destroy bird
				Explode();
			}
			// Called on every qualifying player contact.
			GameControl.HitEnemy1();
		}
	}
	
	IEnumerator MoveDownStart(){
		// A random 0.1–0.5 s pause before the first bob.
		yield return new WaitForSeconds(Random.Range(0.1f,0.5f));
		MoveDown();
	}
	
	IEnumerator MoveUpStart(){
		yield return new WaitForSeconds(Random.Range(0.1f,0.5f));
		MoveUp();
	}
	
	void MoveUp(){
		// After one MoveDown, repeat is 1, so the next rise ends in MoveDownFinal.
		if(repeat < 1){
			iTween.MoveTo(gameObject, iTween.Hash("y", GameControl.voladorAnimationLimitY, "easeType", "easeInOutQuad", "time", velocity, "oncomplete", "MoveDown"));
		}else{

			iTween.MoveTo(gameObject, iTween.Hash("y", GameControl.voladorAnimationLimitY, "easeType", "easeInOutQuad", "time", velocity, "oncomplete", "MoveDownFinal"));
		}
	}
	
	void MoveDown(){
		// Every down leg adds 0.3 s. Starting from 1.0, the down leg takes 1.3 s, and so does the
		// rise after it, since MoveUp uses the same velocity.
		velocity = velocity + 0.3f;
		iTween.MoveTo(gameObject, iTween.Hash("y", -GameControl.voladorAnimationLimitY, "easeType", "easeInOutQuad", "time", velocity, "oncomplete", "MoveUp"));

		repeat ++;
		
	}
	
	void MoveDownFinal(){
		// The final drop's onComplete calls Reset, which ends the run.
		iTween.MoveTo(gameObject, iTween.Hash("y", GameControl.voladorAnimationFinalLimitY, "easeType", "easeInOutQuad", "time", 1.3f, "oncomplete", "Reset"));
		animSprite.Play("VoladorDown");
	}
	
	void Reset(){
		// Stops tweens and coroutines, zeros the rigidbody speed and marks the enemy inactive and
		// available, clearing any pending destroy.
		repeat = 0;
		iTween.Stop(gameObject);
		StopAllCoroutines();
		animSprite.Stop();
		volador.localPosition = voladorInitialPos;
		GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
		GameControl.volador_01_Active = false;
		GameControl.volador_01_Available = true;
		GameControl.volador_01_Destroy = false;
	}
	
	void Explode(){
		iTween.Stop(gameObject);
		StopAllCoroutines();
		animSprite.Play("CannonBallExplosion");
		// Halves the horizontal speed and sets an upward speed of 1 so the exploding enemy drifts
		// up.
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x/2, 1f, 0.0f);
		StagesSounds.enemy1_HitPlay=true;
		GetComponent<Collider>().enabled=false;
	}
}
