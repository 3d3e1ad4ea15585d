/*
 * Drives a rising saw obstacle with a bird sprite on each side. Each unpaused frame it moves the
 * object up. When it passes the top bound, it either wraps back down at a new x for another
 * repetition or, on the last repetition, returns to its start and marks itself available again
 * after half a second. Player collisions and destroy requests from GameControl play an explosion
 * on the saw and scatter the birds. Static fields share this object's transform and one-shot
 * signals with a companion child obstacle, which reads and clears them.
 */
using UnityEngine;
using System.Collections;

public class Obstacle_1 : MonoBehaviour
{
	/// <summary>
	/// Set in Start and read by the child obstacle to place itself; it holds the transform of the
	/// last instance that ran Start.
	/// </summary>
	public static Transform myTransform;

	Transform saw;
	Transform birdLeft;
	Transform birdRight;

	float birdLeftFinalPos;
	float birdRightFinalPos;
	Vector3 initialPos;
	/// <summary>
	/// Set by Explode; while true, Update scatters the birds and hides the saw once its explosion
	/// animation stops.
	/// </summary>
	bool checkExplosion;
	/// <summary>
	/// Set by protected player hits; scatters the birds like checkExplosion but never hides the
	/// saw.
	/// </summary>
	bool explodeBirds;
	float obstacleScale,obstaclePosition;

	public GameObject powerAnimation;
	public GameObject bonusPoints;

	CapsuleCollider capsuleCollider;

	float positionUp,positionDown,obstacleLimit,obstacleInitialPos,bigSawCollider,smallSawCollider,
	bigSawBirdPositionX,smallSawBirdPositionX,bigSawBirdPositionY,smallSawBirdPositionY,birdsLimitX,birdsLimitY,avoidObstacleLimit;
	/// <summary>
	/// True from ResetExplode until the obstacle first rises past avoidObstacleLimit, or until
	/// Reset or Explode clears it, so each cycle counts at most one avoided bird.
	/// </summary>
	bool avoidObstacleFlag;

	/// <summary>
	/// Either -1 or 1; the child multiplies its x offset by it to pick a side.
	/// </summary>
	public static float childPosition;
	/// <summary>
	/// obstaclesCoinsAbove is true while the obstacle is within twice avoidObstacleLimit of y = 0.
	/// </summary>
	public static bool startChild,obstaclesCoinsAbove;
	/// <summary>
	/// One-shot signals for the child, which performs the matching action and sets the flag back to
	/// false.
	/// </summary>
	public static bool explodeChild,resetChild,resetExplodeChild;

	void Awake ()
	{
		saw = transform.FindChild ("Saw");
		birdLeft = transform.FindChild ("BirdLeft");
		birdRight = transform.FindChild ("BirdRight");
	}

	void Start ()
	{
		myTransform = transform;
		capsuleCollider = GetComponent ("CapsuleCollider") as CapsuleCollider;
		explodeBirds = false;
		startChild = false;

		// Versions 1 and 2 use twice version 0's sizes, and version 3 uses four times. Any other
		// version leaves every limit at 0.
		if (GameControl.deviceVersion == 0) {
			positionUp = .75f;
			positionDown = -.75f;
			obstacleLimit = -.675f;
			obstacleInitialPos = -.75f;
			bigSawCollider = .4f;
			smallSawCollider = .2f;
			bigSawBirdPositionX = .18f;
			bigSawBirdPositionY = .075f;
			smallSawBirdPositionX = .105f;
			smallSawBirdPositionY = .070f;
			birdsLimitX = 1;
			birdsLimitY = 1.5f;
			avoidObstacleLimit = .15f;
		} else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			positionUp = 1.5f;
			positionDown = -1.5f;
			obstacleLimit = -1.35f;
			obstacleInitialPos = -1.5f;
			bigSawCollider = .8f;
			smallSawCollider = .4f;
			bigSawBirdPositionX = .36f;
			bigSawBirdPositionY = 0.15f;
			smallSawBirdPositionX = .21f;
			smallSawBirdPositionY = .140f;
			birdsLimitX = 2;
			birdsLimitY = 3f;
			avoidObstacleLimit = .3f;
		} else if (GameControl.deviceVersion == 3) {
			positionUp = 3f;
			positionDown = -3f;
			obstacleLimit = -2.7f;
			obstacleInitialPos = -3f;
			bigSawCollider = 1.6f;
			smallSawCollider = .8f;
			bigSawBirdPositionX = .72f;
			bigSawBirdPositionY = .30f;
			smallSawBirdPositionX = .42f;
			smallSawBirdPositionY = .28f;
			birdsLimitX = 4;
			birdsLimitY = 6f;
			avoidObstacleLimit = .6f;
		}

		birdLeftFinalPos = Random.Range (-birdsLimitX, -.5f);
		birdRightFinalPos = Random.Range (birdsLimitX, .5f);
	}

	void Update ()
	{
		// This block runs only while unpaused and while obstaclesAvailable is false; the destroy
		// handling below it runs regardless.
		if (!GameControl.gamePaused && !GameControl.obstaclesAvailable) {
			// One-shot start: place the obstacle at its start, offset the two birds' animations
			// with random starting frames, and tell the child to start.
			if (GameControl.obstacle1AvailableOneTime) {
				
				ResetExplode ();
				birdLeft.GetComponent<tk2dAnimatedSprite> ().PlayFromFrame (Random.Range (0, 15));
				birdRight.GetComponent<tk2dAnimatedSprite> ().PlayFromFrame (Random.Range (0, 15));
				
				startChild = true;
				GameControl.obstacle1AvailableOneTime = false;
			} 

			// Rises by velocity/120 per frame. Once the count reaches obstacleRepetition, it stops
			// moving until reset.
			if (GameControl.obstacle1RepetitionCount < GameControl.obstacleRepetition) {
				myTransform.position = new Vector3 (myTransform.position.x, myTransform.position.y + (GameControl.velocity / 120), 
					myTransform.position.z);
			}

			// Counts an avoided bird once per armed cycle. The mission counter grows only while
			// MissionRoyal21 is 1, and it stops at 30.
			if (myTransform.position.y >= avoidObstacleLimit && avoidObstacleFlag) {
				PlayerPrefs.SetInt ("LifeTimeAvoidedBirds", PlayerPrefs.GetInt ("LifeTimeAvoidedBirds") + 1);

				if (PlayerPrefs.GetInt ("MissionRoyal21") == 1 && PlayerPrefs.GetInt ("AvoidedBirds") < 30) {
					PlayerPrefs.SetInt ("AvoidedBirds", PlayerPrefs.GetInt ("AvoidedBirds") + 1);
				}
				avoidObstacleFlag = false;
			}

			// For example, with deviceVersion 0 avoidObstacleLimit is .15, so the band is y from
			// -.3 to .3.
			if (myTransform.position.y >= -(avoidObstacleLimit * 2) && myTransform.position.y <= (avoidObstacleLimit * 2)) {
				obstaclesCoinsAbove = true;
			} else {
				obstaclesCoinsAbove = false;
			}

			// On the last repetition (for example count 2 of 3), the obstacle returns to its start
			// and the count becomes obstacleRepetition, which stops it rising; availability
			// returns after .5 s. Otherwise Reset wraps it down for another pass.
			if (myTransform.position.y > positionUp) {
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition - 1) {
					ResetExplode ();
					GameControl.obstacle1RepetitionCount = GameControl.obstacleRepetition;
					StartCoroutine (ActivateObstacle ());
					checkExplosion = false;
				} else {
					Reset ();
				}
			}
				
			// Explosion finished: hide the saw. The birds keep moving only if explodeBirds is also
			// set.
			if (checkExplosion && !saw.GetComponent<tk2dAnimatedSprite> ().Playing) {
				saw.renderer.enabled = false;
				checkExplosion = false;
			}

			// Scattered birds move toward their targets at height birdsLimitY by generalSpeed*2
			// per frame. Once the obstacle is below obstacleLimit, both birds are parked at
			// (-birdsLimitX, -birdsLimitY).
			if (checkExplosion || explodeBirds) {
				if (myTransform.position.y > obstacleLimit) {
					birdLeft.localPosition = Vector3.MoveTowards (birdLeft.localPosition, new Vector3 (birdLeftFinalPos, birdsLimitY, 
						birdLeft.localPosition.z), GameControl.generalSpeed * 2);
					birdRight.localPosition = Vector3.MoveTowards (birdRight.localPosition, new Vector3 (birdRightFinalPos, birdsLimitY, 
						birdRight.localPosition.z), GameControl.generalSpeed * 2);
				} else {
					birdLeft.localPosition = new Vector3 (-birdsLimitX, -birdsLimitY, 0);
					birdRight.localPosition = new Vector3 (-birdsLimitX, -birdsLimitY, 0);
				}
			}
		}

		// Above obstacleLimit, under game end or a clearing power-up, the obstacle explodes and
		// the count becomes obstacleRepetition-1, so the next top crossing ends the cycle.
		// Otherwise it explodes unless the cannon is active, in which case the request stays
		// pending.
		if (GameControl.obstacle1Destroy) {
			if (myTransform.position.y > obstacleLimit) {
				if (GameControl.gameFinished || GameControl.powerUpMagnet || GameControl.powerUpSweetDestroy 
					|| GameControl.powerUpCannonDestroy || GameControl.powerUpActivatedCelebration) {
					
					Explode ();
					GameControl.obstacle1RepetitionCount = GameControl.obstacleRepetition - 1;
					GameControl.obstacle1Destroy = false;
					GameControl.obstaclesCheckCoins = true;

				} else if (!GameControl.powerUpCannon) {
					Explode ();
					GameControl.obstacle1Destroy = false;
				}
			}
		}

		// Below obstacleLimit, under the same conditions, the explosion is skipped and the cycle
		// ends at once; otherwise the request is simply dropped.
		if (GameControl.obstacle1Destroy) {
			if (myTransform.position.y < obstacleLimit) {
				if (GameControl.gameFinished || GameControl.powerUpMagnet || GameControl.powerUpSweetDestroy 
					|| GameControl.powerUpCannonDestroy || GameControl.powerUpActivatedCelebration) {
					
					ResetExplode ();
					GameControl.obstacle1RepetitionCount = GameControl.obstacleRepetition;
					StartCoroutine (ActivateObstacle ());
					checkExplosion = false;
					GameControl.obstaclesCheckCoins = true;
				} else {
					GameControl.obstacle1Destroy = false;
				}
			}
		}
	}

	void OnTriggerEnter (Collider col){
		// Reacts only to the player, and only while velocityResetUtility is 0. Every branch ends
		// with GameControl.HitEnemy4.
		if (col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0) {
			// The mission counter grows only while MissionRoyal24 is 1, up to 35.
			if (GameControl.powerUpCannon) {
				Instantiate (bonusPoints, new Vector3 (myTransform.position.x, myTransform.position.y, 
					bonusPoints.transform.position.z), Quaternion.identity);
				
				saw.GetComponent<tk2dAnimatedSprite> ().Play ("CannonBallExplosion");
				myTransform.rotation = Quaternion.identity;
				explodeBirds = true;
				StagesSounds.enemy4_HitPlay = true;
				collider.enabled = false;
				PlayerPrefs.SetInt ("LifeTimeBirdsDestroyedByCannonMan", PlayerPrefs.GetInt ("LifeTimeBirdsDestroyedByCannonMan") + 1);
				if (PlayerPrefs.GetInt ("MissionRoyal24") == 1 && PlayerPrefs.GetInt ("BirdsDestroyedByCannonMan") < 35) {
					PlayerPrefs.SetInt ("BirdsDestroyedByCannonMan", PlayerPrefs.GetInt ("BirdsDestroyedByCannonMan") + 1);
				}
			} else if (GameControl.powerUpSuper || GameControl.johnAttackActive) {
				if (GameControl.powerUpSuper) {
					Instantiate (powerAnimation, new Vector3 (myTransform.position.x - .15f, myTransform.position.y, 
						powerAnimation.transform.position.z), Quaternion.identity);
					Instantiate (bonusPoints, new Vector3 (myTransform.position.x, myTransform.position.y, 
						bonusPoints.transform.position.z), Quaternion.identity);
				}
				
				saw.GetComponent<tk2dAnimatedSprite> ().Play ("CannonBallExplosion");
				myTransform.rotation = Quaternion.identity;
				explodeBirds = true;
				StagesSounds.enemy4_HitPlay = true;
				collider.enabled = false;
			} else {
				Explode ();
			}

			GameControl.HitEnemy4 ();
		}
	}

	/// <summary>
	/// Moves the obstacle down by positionDown-positionUp (for example -1.5 with deviceVersion 0).
	/// The new x comes from GameControl.obstacles index 3, 6 or 9 for count 0, 1 or 2; any other
	/// count keeps the position. It then re-rolls the saw and signals the child to reset.
	/// </summary>
	void Reset ()
	{
		avoidObstacleFlag = false;

		switch (GameControl.obstacle1RepetitionCount) {
		case 0:
			myTransform.position = new Vector3 (GameControl.obstacles [3], myTransform.position.y + (positionDown - positionUp), 
				myTransform.position.z);
			break;
		case 1:
			myTransform.position = new Vector3 (GameControl.obstacles [6], myTransform.position.y + (positionDown - positionUp), 
				myTransform.position.z);
			break;
		case 2:
			myTransform.position = new Vector3 (GameControl.obstacles [9], myTransform.position.y + (positionDown - positionUp), 
				myTransform.position.z);
			break;
		}
		GameControl.obstacle1RepetitionCount++;
		UpdateObstacle ();
		SelectChildPosition ();
		resetChild = true;
	}

	/// <summary>
	/// Returns the obstacle to x = obstacles[0] and y = obstacleInitialPos, re-arms the avoid
	/// count, redraws the bird targets and saw size, and signals the child to do the same.
	/// </summary>
	void ResetExplode ()
	{
		avoidObstacleFlag = true;
		birdLeftFinalPos = Random.Range (-birdsLimitX, -.5f);
		birdRightFinalPos = Random.Range (birdsLimitX, .5f);
		
		birdLeft.GetComponent<tk2dAnimatedSprite> ().Stop ();
		birdRight.GetComponent<tk2dAnimatedSprite> ().Stop ();
		myTransform.position = new Vector3 (GameControl.obstacles [0], obstacleInitialPos, myTransform.position.z);
		UpdateObstacle ();
		SelectChildPosition ();
		resetExplodeChild = true;
	}

	/// <summary>
	/// Starts the saw explosion, disables the collider and signals the child to explode; Update
	/// then scatters the birds and hides the saw.
	/// </summary>
	void Explode ()
	{
		avoidObstacleFlag = false;
		checkExplosion = true;
		saw.GetComponent<tk2dAnimatedSprite> ().Play ("CannonBallExplosion");
		collider.enabled = false;
		explodeChild = true;
	}

	/// <summary>
	/// Random.Range(1, 3) yields 1 or 2, choosing the big or small saw with matching bird spots and
	/// collider height. The rest restores a visible, collidable obstacle and clears any pending
	/// destroy request.
	/// </summary>
	void UpdateObstacle ()
	{
		switch (Random.Range (1, 3)) {
		case 1:
			saw.GetComponent<tk2dAnimatedSprite> ().Play ("BirdSawBig");
			birdLeft.localPosition = new Vector3 (-bigSawBirdPositionX, bigSawBirdPositionY, birdLeft.localPosition.z);
			birdRight.localPosition = new Vector3 (bigSawBirdPositionX, bigSawBirdPositionY, birdRight.localPosition.z);
			capsuleCollider.height = bigSawCollider;
			break;
		case 2:
			saw.GetComponent<tk2dAnimatedSprite> ().Play ("BirdSawSmall");
			birdLeft.localPosition = new Vector3 (-smallSawBirdPositionX, smallSawBirdPositionY, birdLeft.localPosition.z);
			birdRight.localPosition = new Vector3 (smallSawBirdPositionX, smallSawBirdPositionY, birdRight.localPosition.z);
			capsuleCollider.height = smallSawCollider;
			break;
		}
		
		saw.renderer.enabled = true;
		checkExplosion = false;
		explodeBirds = false;
		myTransform.localRotation = Quaternion.identity;
		collider.enabled = true;
		GameControl.obstacle1Destroy = false;
	}

	IEnumerator ActivateObstacle ()
	{
		yield return new WaitForSeconds (.5f);
		GameControl.obstacle1Available = true;
	}

	/// <summary>
	/// Random.Range(0, 2) yields 0 or 1, so childPosition becomes -1 or 1.
	/// </summary>
	void SelectChildPosition ()
	{
		switch (Random.Range (0, 2)) {
		case 0:
			childPosition = -1;
			break;
		case 1:
			childPosition = 1;
			break;
		case 2:
			childPosition = 1;
			break;
		}
	}
}
