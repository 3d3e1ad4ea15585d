using UnityEngine;
using System.Collections;

public class Cannon_Left_Down : MonoBehaviour {

	// Variables
	private Transform CannonLine;
	private Transform explosion;
	private Transform Cannon;

	private int repeat;
	private float cannonShowPos;
	private float cannonHidePos;
	private float cannonPosY;
	
	// Awake is called when the object is called
	void Awake () {
		// Get children
		CannonLine = transform.FindChild("CannonLine");
		explosion = transform.FindChild("Explosion");
	}

	// Use this for initialization
	void Start () {
		// Get Transform
		Cannon = transform;

		// It is dependent of device resolutions
		if (GameControl.deviceVersion == 0) {
			cannonShowPos = -0.8f;
			cannonHidePos = -0.95f;
			cannonPosY = -0.5f;
		}
		else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			cannonShowPos = -1.6f;
			cannonHidePos = -1.9f;
			cannonPosY = -1f;

			if(GameControl.deviceVersion5) {
				cannonShowPos = -1.9f;
				cannonHidePos = -2.3f;
				Cannon.position = new Vector3(cannonHidePos, cannonPosY, Cannon.position.z);
			}
		}
		else if (GameControl.deviceVersion == 3) {
			cannonShowPos = -3.2f;
			cannonHidePos = -3.8f;
			cannonPosY = -2f;
		}

		// Initialize variables
		CannonLine.GetComponent<Renderer>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Check Cannon availability
		if (GameControl.cannon_Left_Down_Active) {
			if (GameControl.cannon_Left_Down_Initialize) {
				iTween.Stop(gameObject);
				switch (Random.Range(0, 2)) {
					case 0:
						// Move Cannon to emerge
						iTween.MoveTo(gameObject,iTween.Hash("x",cannonShowPos,"y", Cannon.position.y +0.2,
					                                     "easeType", "easeOutQuad", "time", 0.5,
					                                     "onComplete", "MoveUp"));
						break;
					case 1:
						// Move Cannon to emerge
						iTween.MoveTo(gameObject,iTween.Hash("x",cannonShowPos,"y", Cannon.position.y +0.2,
					                                     "easeType", "easeOutQuad", "time", 0.5,
					                                     "onComplete", "MoveDown"));
						break;
				}

				// Call function to shoot cannon; wait for seconds and do actions
				StartCoroutine(ShootBullet());

				// Initialize variables
				GameControl.cannon_Left_Down_Initialize = false;
			}

			// Check any destroy power UP
			if (Cannon_Ball_Left_Down.resetCannon || GameControl.cannon_Left_Down_Destroy) {
				// Reset Cannon
				Reset();
			}
		}
	}
	
	void MoveUp () {
		if (repeat < 3) {
			iTween.RotateTo(gameObject,iTween.Hash("z", -30, "easeType", "easeInOutQuad","time",1.0f,
		                                       "oncomplete","MoveDown"));
		}
		else {
			iTween.RotateTo(gameObject,iTween.Hash("z", -30, "easeType", "easeInOutQuad","time",1.0f,
		                                       "oncomplete","Reset"));
		}
	}
	
	void MoveDown () {
		iTween.RotateTo(gameObject,iTween.Hash("z", -50, "easeType", "easeInOutQuad","time",1.0f,
		                                       "oncomplete","MoveUp"));
		repeat++;
	}

	// Shoot bullet and reset cannon position
	IEnumerator ShootBullet() {
		// Check by power UP
		float time;
		if (GameControl.powerUpSuper)
			time = 1.0f;
		else
			time = 2.5f;

		// Show targeter
		yield return new WaitForSeconds (time);
		CannonLine.GetComponent<Renderer>().enabled = true;

		// Random aiming
		yield return new WaitForSeconds (Random.Range (0.25f, time));

		// Stop moving cannon
		iTween.Stop(gameObject);

		// Wait seconds to explotion
		yield return new WaitForSeconds (0.3f);
		explosion.GetComponent<tk2dAnimatedSprite>().Play("ExplosionAnimation");

		// Reset to false
		GameControl.cannon_Ball_Left_Down = true;
		GameControl.cannon_Ball_Left_Down_OneTime = true;
		CannonLine.GetComponent<Renderer>().enabled = false;

		// True the Cannon's Cannon_Ball Behaviour
		Cannon_Ball_Left_Down.cannonFlag = true;
	}

	// Reset cannon position to initial
	void Reset() {
		// Reset variables
		repeat = Random.Range (0, 2);
		iTween.MoveTo(gameObject,iTween.Hash("x", cannonHidePos, "y", cannonPosY,
		                                     "easeType", "easeOutQuad", "time", 0.5,
		                                     "oncomplete", "ActivateCannon"));
		CannonLine.GetComponent<Renderer>().enabled = false;

		// Reset cannon ball
		Cannon_Ball_Left_Down.resetCannon = false;
		GameControl.cannon_Left_Down_Destroy = false;

		// Disable Always to one time
		GameControl.cannon_Left_Down_Active = false;

		// Stop All actions
		StopAllCoroutines();
	}

	void ActivateCannon() {
		// Activate Cannon to next iteration
		GameControl.cannon_Left_Down_Available = true;
	}
}
