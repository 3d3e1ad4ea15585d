/*
 * Runs a small companion saw obstacle that follows Obstacle_1 while GameControl.deviceVersion5 is
 * set. It has no movement of its own; it places itself using Obstacle_1's static transform and
 * childPosition. It acts on Obstacle_1's one-shot start, reset and explode flags, clearing each
 * after use. Hit handling and bird scattering work as in Obstacle_1, but with fixed small-saw
 * sizes.
 */
using UnityEngine;

public class Obstacle_1_1 : MonoBehaviour
{
	Transform myTransform;

	Transform saw;
	Transform birdLeft;
	Transform birdRight;

	float birdLeftFinalPos;
	float birdRightFinalPos;
	Vector3 initialPos;
	bool checkExplosion;
	bool explodeBirds;
	float obstacleScale,obstaclePosition;

	public GameObject powerAnimation;
	public GameObject bonusPoints;

	CapsuleCollider capsuleCollider;

	float obstacleLimit,obstacleInitialPos,smallSawCollider,
	smallSawBirdPositionX,smallSawBirdPositionY,birdsLimitX,birdsLimitY;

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
        // These match Obstacle_1's deviceVersion 1 and 2 values, except the start y of -3.5.
        obstacleLimit = -1.35f;
        obstacleInitialPos = -3.5f;
        smallSawCollider = .4f;
        smallSawBirdPositionX = .21f;
        smallSawBirdPositionY = .140f;
        birdsLimitX = 2;
        birdsLimitY = 3f;

		birdLeftFinalPos = Random.Range (-birdsLimitX, -.5f);
		birdRightFinalPos = Random.Range (birdsLimitX, .5f);
	}

	void Update ()
	{
		if (!GameControl.gamePaused && !GameControl.obstaclesAvailable && GameControl.deviceVersion5) {
			// ResetExplode already restarts the bird animations; the next two lines restart them
			// again from new random frames.
			if (Obstacle_1.startChild) {
				ResetExplode ();
				birdLeft.GetComponent<tk2dAnimatedSprite> ().PlayFromFrame (Random.Range (0, 15));
				birdRight.GetComponent<tk2dAnimatedSprite> ().PlayFromFrame (Random.Range (0, 15));				
				Obstacle_1.startChild = false;
			} 

			// Applies only while the parent sits at exactly x = 0: a childPosition of -1 gives x =
			// -1.6 at the parent's height, and 1 gives x = 1.6.
			if (Obstacle_1.myTransform.position.x == 0) {
				myTransform.position = new Vector3 ((Obstacle_1.myTransform.position.x + 1.6f)*Obstacle_1.childPosition, Obstacle_1.myTransform.position.y, 
					myTransform.position.z);
			}

			// Each parent signal is handled once: the action runs and the static flag is cleared.
			if (Obstacle_1.resetChild) {
				ResetChild ();
				Obstacle_1.resetChild = false;
			}

			if (Obstacle_1.explodeChild) {
				Explode ();
				Obstacle_1.explodeChild = false;
			}

			if (Obstacle_1.resetExplodeChild) {
				ResetExplode ();
				Obstacle_1.resetExplodeChild = false;
			}


			if (checkExplosion && !saw.GetComponent<tk2dAnimatedSprite> ().Playing) {
				saw.renderer.enabled = false;
				checkExplosion = false;
			}

			// Unlike the parent, once below obstacleLimit the birds stay where they are and both
			// explosion flags are cleared.
			if (checkExplosion || explodeBirds) {
				if (myTransform.position.y > obstacleLimit) {
					birdLeft.localPosition = Vector3.MoveTowards (birdLeft.localPosition, new Vector3 (birdLeftFinalPos, birdsLimitY, 
						birdLeft.localPosition.z), GameControl.generalSpeed * 2);
					birdRight.localPosition = Vector3.MoveTowards (birdRight.localPosition, new Vector3 (birdRightFinalPos, birdsLimitY, 
						birdRight.localPosition.z), GameControl.generalSpeed * 2);
				} else {
					checkExplosion = false;
					explodeBirds = false;
				}
			}
		}
	}

	void OnTriggerEnter (Collider col){
		// Matches Obstacle_1's hit handling, except the cannon branch updates only the lifetime
		// stat, not the mission counter.
		if (col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0) {
			if (GameControl.powerUpCannon) {
				Instantiate (bonusPoints, new Vector3 (myTransform.position.x, myTransform.position.y, 
					bonusPoints.transform.position.z), Quaternion.identity);
				
				saw.GetComponent<tk2dAnimatedSprite> ().Play ("CannonBallExplosion");
				myTransform.rotation = Quaternion.identity;
				explodeBirds = true;
				StagesSounds.enemy4_HitPlay = true;
				collider.enabled = false;
				PlayerPrefs.SetInt ("LifeTimeBirdsDestroyedByCannonMan", PlayerPrefs.GetInt ("LifeTimeBirdsDestroyedByCannonMan") + 1);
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
	/// Update hides the saw once this explosion animation stops.
	/// </summary>
	void Explode ()
	{
		checkExplosion = true;
		saw.GetComponent<tk2dAnimatedSprite> ().Play ("CannonBallExplosion");
		collider.enabled = false;
	}

	/// <summary>
	/// Draws new bird targets and stops the bird animations before ResetChild restores the
	/// obstacle.
	/// </summary>
	void ResetExplode ()
	{
		birdLeftFinalPos = Random.Range (-birdsLimitX, -.5f);
		birdRightFinalPos = Random.Range (birdsLimitX, .5f);
		
		birdLeft.GetComponent<tk2dAnimatedSprite> ().Stop ();
		birdRight.GetComponent<tk2dAnimatedSprite> ().Stop ();
		ResetChild ();
	}

	/// <summary>
	/// Always uses the small saw, restarts the bird animations from random frames and makes the
	/// obstacle visible and collidable again. It places the obstacle at y = -3.5 on the side given
	/// by childPosition; for example, parent x 0 and childPosition 1 give x = 2.
	/// </summary>
	void ResetChild ()
	{
		saw.GetComponent<tk2dAnimatedSprite> ().Play ("BirdSawSmall");
		birdLeft.localPosition = new Vector3 (-smallSawBirdPositionX, smallSawBirdPositionY, birdLeft.localPosition.z);
		birdRight.localPosition = new Vector3 (smallSawBirdPositionX, smallSawBirdPositionY, birdRight.localPosition.z);
		capsuleCollider.height = smallSawCollider;
		
		birdLeft.GetComponent<tk2dAnimatedSprite> ().PlayFromFrame (Random.Range (0, 15));
		birdRight.GetComponent<tk2dAnimatedSprite> ().PlayFromFrame (Random.Range (0, 15));
		
		saw.renderer.enabled = true;
		checkExplosion = false;
		explodeBirds = false;
		myTransform.localRotation = Quaternion.identity;
		collider.enabled = true;
		
		myTransform.position = new Vector3 ((Obstacle_1.myTransform.position.x+2)*Obstacle_1.childPosition, obstacleInitialPos, 
			myTransform.position.z);
	}
}
