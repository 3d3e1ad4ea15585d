/*
 * Drives one flying enemy sprite whose run is started and ended through static flags on
 * GameControl. When GameControl raises volador_02_Active and volador_02_Active_OneTime, Update
 * places the sprite on a random side at GameControl.voladorPosition02.y and tweens it sideways. It
 * then chains iTween oncomplete callbacks through the up and down moves until a final drop calls
 * Reset. Player contact, or the volador_02_Destroy flag, cuts the chain short with the explosion
 * clip, and Reset runs once that clip stops playing. Reset parks the sprite at its start point and
 * sets volador_02_Available.
 */
using UnityEngine;
using System.Collections;

public class Volador_02 : MonoBehaviour {
	tk2dAnimatedSprite animSprite;
	private Vector3 voladorInitialPos;
	/// <summary>
	/// Counts downward swings; MoveUp reads it to choose between another swing and the final drop.
	/// </summary>
	private int repeat;
	/// <summary>
	/// Set at launch so Update can reset the sprite once its clip, such as the explosion, stops
	/// playing.
	/// </summary>
	private bool checkExplosion;
	public GameObject powerAnimation, bonusPoints;
	/// <summary>
	/// Tween time in seconds for the vertical swings; set to 1 at launch and lengthened by
	/// MoveDown.
	/// </summary>
	private float velocity;
	private Transform volador;
	
	// Use this for initialization
	void Start () {
		//Sprite
		animSprite = GetComponent<tk2dAnimatedSprite>();

		volador = transform;

		// Each step from deviceVersion 0 to 1 or 2 to 3 doubles the start offsets; any other value
		// leaves the field at the zero vector.
		if (GameControl.deviceVersion == 0) {
			voladorInitialPos = new Vector3 (0.9f, 0.4f, 0);
		} else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			voladorInitialPos = new Vector3 (1.8f, 0.8f, 0);
			if (GameControl.deviceVersion5) {
				voladorInitialPos = new Vector3 (2.2f, 0.8f, 0);
			}
		} else if (GameControl.deviceVersion == 3) {
			voladorInitialPos = new Vector3 (3.6f, 1.6f, 0);
		}

		checkExplosion = false;
		// The collider stays off until launch so the parked sprite cannot be hit.
		GetComponent<Collider>().enabled = false;

		//set initial parameters of volador
		Reset ();
	}
	
	// Update is called once per frame
	void Update () {
		if (GameControl.volador_02_Active) {

			// One-shot launch block; clearing volador_02_Active_OneTime at its end keeps it from
			// running again each frame.
			if (GameControl.volador_02_Active_OneTime	) {

				//random position x flying
				switch (Random.Range(0, 2)) 
				{
				// Case 0 keeps the current side and case 1 mirrors x to the opposite side.
				case 0:
					volador.localPosition = new Vector3 (volador.localPosition.x, GameControl.voladorPosition02.y, volador.localPosition.z);
					break;
				case 1:
					volador.localPosition = new Vector3 (-volador.localPosition.x, GameControl.voladorPosition02.y, volador.localPosition.z);
					break;
				case 2:
					volador.localPosition = new Vector3 (-volador.localPosition.x, GameControl.voladorPosition02.y, volador.localPosition.z);
					break;
				}

				//rotate volador if it's on the left
				if (volador.localPosition.x < 0) {
					// A half turn around Y makes a sprite on the left face the other way.
					transform.rotation = Quaternion.identity;
					transform.Rotate(0, 180, 0);
				} else {
					transform.rotation = Quaternion.identity;
				}

				//move volador
				if (GameControl.voladorPosition02.y > 0) {
					iTween.MoveTo (gameObject, iTween.Hash ("x", GameControl.voladorPosition02.x, "easeType", "easeOutQuad", "time", 2, 
					                                        "onComplete", "MoveDownStart"));
				} else {
					iTween.MoveTo (gameObject, iTween.Hash ("x", GameControl.voladorPosition02.x, "easeType", "easeOutQuad", "time", 2, 
					                                        "onComplete", "MoveUpStart"));
				}

				animSprite.Play("VoladorAnimation");

				//sound effect of volador
				StagesSounds.enemy1_SoundPlay = true;

				//check if volador is currently active
				checkExplosion = true;

				velocity = 1;
				GetComponent<Collider>().enabled = true;

				GameControl.volador_02_Active_OneTime = false;
			}

			// Once no clip is playing, as after the explosion, the sprite returns to its start;
			// clearing the flag stops this from repeating.
			if (checkExplosion && !animSprite.Playing) {
				Reset();
				checkExplosion = false;
			}

			if (GameControl.volador_02_Destroy) {
				Explode();
				GameControl.volador_02_Destroy = false;
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{
		// A contact counts only while GameControl.velocityResetUtility is 0.
		if(col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0)
		{
			// The super power-up or an attack knocks the sprite away, and only the super power-up
			// spawns the effect and bonus prefabs. Otherwise Explode runs. HitEnemy1 is called in
			// both cases.
			if (GameControl.powerUpSuper || GameControl.johnAttackActive) {
				if (GameControl.powerUpSuper) {
					Instantiate (powerAnimation, new Vector3 (volador.position.x - 0.15f, volador.position.y, powerAnimation.transform.position.z), Quaternion.identity);
					Instantiate(bonusPoints, new Vector3(volador.position.x, volador.position.y, bonusPoints.transform.position.z), Quaternion.identity);
				}
				iTween.Stop(gameObject);
				animSprite.Play("CannonBallExplosion");
				transform.rotation = Quaternion.identity;
				// Halves the horizontal speed and gives an upward speed of 1 while the explosion
				// clip plays.
				GetComponent<Rigidbody>().velocity = new Vector3 (GetComponent<Rigidbody>().velocity.x / 2, 1, 0);
				//sound effect of volador's hit
				StagesSounds.enemy1_HitPlay = true;
				GetComponent<Collider>().enabled = false;
			} else {
				Explode ();
			}

			GameControl.HitEnemy1 ();
		}	
	}

	#region MOVE METHODS
	/// <summary>
	/// Launch callback that waits a random 0.1 to 0.5 seconds before the first swing.
	/// </summary>
	private IEnumerator MoveDownStart () {
		yield return new WaitForSeconds (Random.Range (0.1f, 0.5f)); 
		MoveDown ();
	}

	private IEnumerator MoveUpStart () {
		yield return new WaitForSeconds (Random.Range (0.1f, 0.5f)); 
		MoveUp ();
	}

	private void MoveUp() 
	{
		// Trace from above: MoveDown (time 1.3, repeat 1), then MoveUp takes the else branch to
		// MoveDownFinal. Trace from below: MoveUp (time 1), MoveDown (1.3, repeat 1), MoveUp,
		// MoveDownFinal.
		if (repeat < 1) {
			iTween.MoveTo (gameObject, iTween.Hash ("y", GameControl.voladorAnimationLimitY, "easeType", "easeInOutQuad", "time", velocity, 
			                                       "oncomplete", "MoveDown"));	
		} else {
			iTween.MoveTo (gameObject, iTween.Hash ("y", GameControl.voladorAnimationLimitY, "easeType", "easeInOutQuad", "time", velocity, 
			                                        "oncomplete", "MoveDownFinal"));	
		}
	}

	private void MoveDown() 
	{		
		// Each downward swing adds 0.3 seconds, and the next upward swing reuses the longer time.
		velocity += 0.3f;
		iTween.MoveTo (gameObject, iTween.Hash ("y", -GameControl.voladorAnimationLimitY, "easeType", "easeInOutQuad", "time", velocity, 
		                                       "oncomplete", "MoveUp"));	
		repeat ++;
	}

	private void MoveDownFinal() 
	{
		// The final descent takes a fixed 1.3 seconds, and its oncomplete calls Reset, which ends
		// the run without an explosion.
		iTween.MoveTo (gameObject, iTween.Hash ("y", GameControl.voladorAnimationFinalLimitY, "easeType", "easeInOutQuad", "time", 1.3f, 
		                                        "oncomplete", "Reset"));	
		animSprite.Play("VoladorDown");
	}
	#endregion

	private void Reset()
	{
		repeat = 0;

		// Stops running tweens and start delays so no queued callback moves the sprite after it is
		// reset.
		iTween.Stop(gameObject);
		StopAllCoroutines ();

		animSprite.Stop ();

		volador.localPosition = voladorInitialPos;
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);

		// Update ignores the sprite until Active is raised again, and Available marks it free for
		// the next launch.
		GameControl.volador_02_Active = false;
		GameControl.volador_02_Available = true;

		GameControl.volador_02_Destroy = false;
	}

	private void Explode()
	{
		// Unlike the player-hit branch, this path leaves the rotation unchanged.
		iTween.Stop(gameObject);
		StopAllCoroutines ();

		animSprite.Play("CannonBallExplosion");
		GetComponent<Rigidbody>().velocity = new Vector3 (GetComponent<Rigidbody>().velocity.x / 2, 1, 0);

		//sound effect of volador's hit
		StagesSounds.enemy1_HitPlay = true;

		GetComponent<Collider>().enabled = false;
	}
}
