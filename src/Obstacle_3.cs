/*
 * Drives a bird-and-saw obstacle that rises each frame and is recycled lower down a set number of
 * times before it is parked. Once parked, it sets GameControl.obstacle3Available after a delay.
 * Player contact or GameControl.obstacle3Destroy makes it explode, and the birds then fly to
 * random targets. Static fields share this obstacle's transform, a side choice and one-shot flags
 * (startChild, resetChild, explodeChild, resetExplodeChild) with Obstacle_3_1, which acts on each
 * flag and clears it. Several counters are also kept in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class Obstacle_3 : MonoBehaviour {
	//Private
	public static Transform myTransform;		//Quick reference to the obstacle's transform component
	Transform saw;
	Transform birdLeft;
	Transform birdRight;
	float birdLeftFinalPos;
	float birdRightFinalPos;
	Vector3 initialPos;
	bool checkExplosion;
	bool explodeBirds;
	float obstacleScale;
	float obstaclePosition;
	public GameObject powerAnimation;
	public GameObject bonusPoints;
	CapsuleCollider capsuleCollider;
	float positionUp;
	float positionDown;
	float obstacleLimit;
	float obstacleInitialPos;
	float bigSawCollider;
	float smallSawCollider;
	float bigSawBirdPositionX;
	float smallSawBirdPositionX;
	float bigSawBirdPositionY;
	float smallSawBirdPositionY;
	float birdsLimitX;
	float birdsLimitY;

	/// <summary>
	/// Set only by ResetExplode and cleared by Reset, Explode and the avoid check in Update, so the
	/// avoided-bird counters rise at most once per ResetExplode.
	/// </summary>
	bool avoidObstacleFlag;
	float avoidObstacleLimit;

	//Public
	public static float childPosition;
	/// <summary>
	/// Set here as one-shot signals and cleared by Obstacle_3_1 after it acts on them.
	/// </summary>
	public static bool startChild;
	public static bool obstaclesCoinsAbove;
	public static bool explodeChild;
	public static bool resetChild;
	public static bool resetExplodeChild;
	
	/// <summary>
	/// Children are looked up in Awake so that the Start and Update code below can use them.
	/// </summary>
	void Awake () {
		saw = transform.FindChild("Saw");
		birdLeft = transform.FindChild("BirdLeft");
		birdRight = transform.FindChild("BirdRight");
	}
	
	void Start () {
		myTransform = transform;
		capsuleCollider = GetComponent("CapsuleCollider") as CapsuleCollider;
		explodeBirds = false;

		startChild = false;

		// Each tier doubles the previous one: version 1 or 2 uses twice the version 0 values and
		// version 3 twice again. For any other deviceVersion these fields stay at 0.
		if(GameControl.deviceVersion == 0){
			positionUp = 0.75f;
			positionDown = -0.75f;
			obstacleLimit = -0.675f;
			obstacleInitialPos = -1.75f;
			bigSawCollider = 0.4f;
			smallSawCollider = 0.2f;
			bigSawBirdPositionX = 0.18f;
			bigSawBirdPositionY = 0.075f;
			smallSawBirdPositionX = 0.105f;
			smallSawBirdPositionY = 0.07f;
			birdsLimitX = 1.0f;
			birdsLimitY = 1.5f;
			avoidObstacleLimit = 0.15f;
			
		}else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			positionUp = 1.5f;
			positionDown = -1.5f;
			obstacleLimit = -1.35f;
			obstacleInitialPos = -3.5f;
			bigSawCollider = 0.8f;
			smallSawCollider = 0.4f;
			bigSawBirdPositionX = 0.36f;
			bigSawBirdPositionY = 0.15f;
			smallSawBirdPositionX = 0.21f;
			smallSawBirdPositionY = 0.14f;
			birdsLimitX = 2.0f;
			birdsLimitY = 3.0f;
			avoidObstacleLimit = 0.3f;
		}else if(GameControl.deviceVersion == 3){
			positionUp = 3.0f;
			positionDown = -3.0f;
			obstacleLimit = -2.7f;
			obstacleInitialPos = -7.0f;
			bigSawCollider = 1.6f;
			smallSawCollider = 0.8f;
			bigSawBirdPositionX = 0.72f;
			bigSawBirdPositionY = 0.3f;
			smallSawBirdPositionX = 0.42f;
			smallSawBirdPositionY = 0.28f;
			birdsLimitX = 4.0f;
			birdsLimitY = 6.0f;
			avoidObstacleLimit = 0.6f;
		}

		// Flight targets for the birds after an explosion, redrawn in every ResetExplode.
		birdLeftFinalPos = Random.Range(-birdsLimitX, -0.5f);
		birdRightFinalPos = Random.Range(birdsLimitX, 0.5f);
	}
	
	
	void Update () {
		// Movement and recycling pause with the game, but the destroy handling after this block
		// runs even while paused.
		if(!GameControl.gamePaused){
			if(!GameControl.obstaclesAvailable){
				
				
				
				//Asign the initial configuration for the obstacle just one time per complete obstacle when its active
				if(GameControl.obstacle3AvailableOneTime){
					ResetExplode();
					// Random.Range with ints excludes the max, so each bird starts on frame 0 to
					// 14 and the two usually flap out of step.
					birdLeft.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));
					birdRight.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));
					// Tells Obstacle_3_1 to run its own ResetExplode and start its birds.
					startChild = true;
					GameControl.obstacle3AvailableOneTime = false;
				}
				
				//Movement
				if(GameControl.obstacle3RepetitionCount < GameControl.obstacleRepetition){
					// Rise is per frame, not scaled by Time.deltaTime; a velocity of 6 moves it
					// 0.05 units a frame. It stops once obstacle3RepetitionCount reaches
					// obstacleRepetition.
					myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y + GameControl.velocity/120 , myTransform.position.z);
				}
				
				// Once it has risen past the limit while still armed, the lifetime count rises;
				// the mission count rises only while MissionRoyal21 is 1 and stays capped at 30.
				if (myTransform.position.y >= avoidObstacleLimit && avoidObstacleFlag) {
						PlayerPrefs.SetInt("LifeTimeAvoidedBirds", PlayerPrefs.GetInt("LifeTimeAvoidedBirds")+1);
						if(PlayerPrefs.GetInt("MissionRoyal21") == 1 && PlayerPrefs.GetInt("AvoidedBirds") < 30){
							PlayerPrefs.SetInt("AvoidedBirds", PlayerPrefs.GetInt("AvoidedBirds")+1);
						}
					avoidObstacleFlag = false;
				}

				// For version 1 this holds while y is in -0.6..0.6 (avoidObstacleLimit 0.3
				// doubled).
				if (myTransform.position.y >= -avoidObstacleLimit*2 && myTransform.position.y <= avoidObstacleLimit*2) {
					obstaclesCoinsAbove = true;
				}else{
					obstaclesCoinsAbove = false;
				}
				
				//Reactivate the obstacle
				if (myTransform.position.y > positionUp) {

					// On the last repetition it is sent back to the start and parked by setting
					// the count to obstacleRepetition, which halts movement; ActivateObstacle
					// frees it after 0.5 s.
					if(GameControl.obstacle3RepetitionCount == GameControl.obstacleRepetition - 1){
			       		ResetExplode();
						GameControl.obstacle3RepetitionCount = GameControl.obstacleRepetition;
						StartCoroutine (ActivateObstacle());
						checkExplosion = false;
				   	}else{
						// Otherwise it is moved back down and reconfigured for the next pass.
						Reset();
				  	}
				}	
				
				//Reset to play again
				if(checkExplosion){
					// After the explosion clip ends, the saw is hidden and checkExplosion is
					// cleared.
					if(!saw.GetComponent<tk2dAnimatedSprite>().Playing){
						saw.renderer.enabled = false;
							checkExplosion=false;
					}
				}
				
				if (checkExplosion || explodeBirds) {

					// While above obstacleLimit, the birds move toward their targets by
					// generalSpeed*2 per frame.
					if(myTransform.position.y > obstacleLimit ){ 

						birdLeft.localPosition = Vector3.MoveTowards(birdLeft.localPosition,new Vector3(birdLeftFinalPos,birdsLimitY,birdLeft.localPosition.z), GameControl.generalSpeed * 2);
						birdRight.localPosition = Vector3.MoveTowards(birdRight.localPosition,new Vector3(birdRightFinalPos,birdsLimitY,birdRight.localPosition.z), GameControl.generalSpeed * 2);
					
					}else{

						// Below the limit, both birds are snapped to (-birdsLimitX, -birdsLimitY)
						// in local space.
						birdLeft.localPosition =  new Vector3(-birdsLimitX,-birdsLimitY,0.0f);
						birdRight.localPosition =  new Vector3(-birdsLimitX,-birdsLimitY,0.0f);
					}
				}
				
			}
		}

		// Destroy request while the obstacle is above obstacleLimit.
		if(GameControl.obstacle3Destroy){
			if(myTransform.position.y > obstacleLimit){
				//Destroy the obstacle
				if(GameControl.gameFinished || GameControl.powerUpMagnet || GameControl.powerUpSweetDestroy || GameControl.powerUpCannonDestroy || GameControl.powerUpActivatedCelebration){
					Explode();
					// A count of obstacleRepetition-1 makes the next crossing of positionUp park
					// the obstacle instead of recycling it.
					GameControl.obstacle3RepetitionCount = GameControl.obstacleRepetition - 1;
					GameControl.obstacle3Destroy = false;
					GameControl.obstaclesCheckCoins = true;
				}else if(!GameControl.powerUpCannon){
					//Cannon man explode
					Explode();
					GameControl.obstacle3Destroy = false;
				}
			}
		}


		if(GameControl.obstacle3Destroy){
			// Below obstacleLimit, the same conditions park it at once with no explosion;
			// otherwise the request is dropped.
			if(myTransform.position.y < obstacleLimit){
				//Destroy the obstacle
				if(GameControl.gameFinished || GameControl.powerUpMagnet || GameControl.powerUpSweetDestroy || GameControl.powerUpCannonDestroy || GameControl.powerUpActivatedCelebration){
					ResetExplode();
					GameControl.obstacle3RepetitionCount = GameControl.obstacleRepetition;
					StartCoroutine (ActivateObstacle());
					checkExplosion = false;
					GameControl.obstaclesCheckCoins = true;
				}else{
					GameControl.obstacle3Destroy = false;
				}
			}
		}
	}

	void OnTriggerEnter(Collider col) {
		// Only player contact counts, and only while velocityResetUtility is 0.
		if (col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0) {
			if(GameControl.powerUpCannon){
				// Cannon hit: bonus points spawn, the birds fly off and the collider is turned
				// off. The saw plays the explosion clip, but checkExplosion is not set, so the
				// hide step in Update does not run for it.
				Instantiate(bonusPoints, new Vector3(myTransform.position.x, myTransform.position.y, bonusPoints.transform.position.z), Quaternion.identity);
				saw.GetComponent<tk2dAnimatedSprite>().Play("CannonBallExplosion");
				myTransform.rotation = Quaternion.identity;
				explodeBirds = true;
				StagesSounds.enemy4_HitPlay=true;
				GetComponent<Collider>().enabled=false;
				PlayerPrefs.SetInt("LifeTimeBirdsDestroyedByCannonMan",  PlayerPrefs.GetInt("LifeTimeBirdsDestroyedByCannonMan")+1);
				// The mission count rises only while MissionRoyal24 is 1 and stays capped at 35.
				if(PlayerPrefs.GetInt("MissionRoyal24") == 1 && PlayerPrefs.GetInt("BirdsDestroyedByCannonMan") < 35){
					PlayerPrefs.SetInt("BirdsDestroyedByCannonMan", PlayerPrefs.GetInt("BirdsDestroyedByCannonMan")+1);
				}
			}else if(GameControl.powerUpSuper || GameControl.johnAttackActive){
				if(GameControl.powerUpSuper){
					Instantiate(powerAnimation, new Vector3(myTransform.position.x -0.15f, myTransform.position.y, powerAnimation.transform.position.z), Quaternion.identity);
					Instantiate(bonusPoints, new Vector3(myTransform.position.x, myTransform.position.y, bonusPoints.transform.position.z), Quaternion.identity);
				}
				saw.GetComponent<tk2dAnimatedSprite>().Play("CannonBallExplosion");
				myTransform.rotation = Quaternion.identity;
				explodeBirds = true;
				StagesSounds.enemy4_HitPlay=true;
				GetComponent<Collider>().enabled=false;
			}else{
				// Plain hit: Explode also signals Obstacle_3_1 through explodeChild.
				Explode();
			}
			// Called on every qualifying player contact, whichever branch ran.
			GameControl.HitEnemy4();
		}
	}

	void Reset(){


			avoidObstacleFlag = false;


		// The x column depends on the repetition count (0, 1, 2 read obstacles[5], [8], [11]). y
		// drops by positionDown-positionUp, for example -1.5-1.5 = -3.0 for version 1; any other
		// count leaves the position unchanged.
		switch(GameControl.obstacle3RepetitionCount){
			case 0:
				myTransform.position = new Vector3(GameControl.obstacles[5], myTransform.position.y + (positionDown - positionUp) , myTransform.position.z);
			break;
			case 1:
				myTransform.position = new Vector3(GameControl.obstacles[8], myTransform.position.y + (positionDown - positionUp) , myTransform.position.z);
			break;
			case 2:
				myTransform.position = new Vector3(GameControl.obstacles[11], myTransform.position.y + (positionDown - positionUp) , myTransform.position.z);
			break;
		}
		// Incremented after the switch, so the next Reset reads the next column.
		GameControl.obstacle3RepetitionCount++;
		
		UpdateObstacle();

		SelectChildPosition();
		// Tells Obstacle_3_1 to run ResetChild.
		resetChild = true;

	}


	void ResetExplode(){

		avoidObstacleFlag = true;

		birdLeftFinalPos = Random.Range(-birdsLimitX, -0.5f);
		birdRightFinalPos = Random.Range(birdsLimitX, 0.5f);
		birdLeft.GetComponent<tk2dAnimatedSprite>().Stop();
		birdRight.GetComponent<tk2dAnimatedSprite>().Stop();
		// Puts the obstacle back at its starting point, x from obstacles[2] and y at
		// obstacleInitialPos.
		myTransform.position = new Vector3(GameControl.obstacles[2], obstacleInitialPos, myTransform.position.z);

		UpdateObstacle();

		SelectChildPosition();
		// Tells Obstacle_3_1 to run its own ResetExplode.
		resetExplodeChild = true;
	}
	
	void Explode(){

		avoidObstacleFlag = false;

		// Lets Update hide the saw when the explosion clip ends and lets the birds fly off.
		checkExplosion = true;
		saw.GetComponent<tk2dAnimatedSprite>().Play("CannonBallExplosion");
		GetComponent<Collider>().enabled=false;

		explodeChild = true;

	}

	void UpdateObstacle(){
		// Random.Range(1,3) yields 1 or 2, so big and small saws are equally likely. Each sets the
		// bird perches and the collider height to match.
		switch(Random.Range(1,3)){
			case 1:
				saw.GetComponent<tk2dAnimatedSprite>().Play("BirdSawBig");
				birdLeft.localPosition = new Vector3(-bigSawBirdPositionX, bigSawBirdPositionY, birdLeft.localPosition.z);
				birdRight.localPosition = new Vector3(bigSawBirdPositionX, bigSawBirdPositionY, birdRight.localPosition.z);
				capsuleCollider.height = bigSawCollider;
			break;
			case 2:
				saw.GetComponent<tk2dAnimatedSprite>().Play("BirdSawSmall");
				birdLeft.localPosition = new Vector3(-smallSawBirdPositionX, smallSawBirdPositionY, birdLeft.localPosition.z);
				birdRight.localPosition = new Vector3(smallSawBirdPositionX, smallSawBirdPositionY, birdRight.localPosition.z);
				capsuleCollider.height = smallSawCollider;
			break;
			
		}

		saw.renderer.enabled=true;
		// These lines restore a live obstacle, and clearing obstacle3Destroy drops any destroy
		// request still pending.
		checkExplosion = false;
			explodeBirds = false;
		myTransform.localRotation = Quaternion.identity;
		GetComponent<Collider>().enabled=true;
		GameControl.obstacle3Destroy = false;

	}
	
	IEnumerator ActivateObstacle() {
		// The obstacle only becomes available again half a second after it is parked.
		yield return new WaitForSeconds(0.5f);
		GameControl.obstacle3Available = true;		
	}

	void SelectChildPosition(){
		// Random.Range(0,2) yields 0 or 1, giving -1 or 1.
		switch(Random.Range(0,2)){
			case 0:
				childPosition = -1.0f;
				break;
			case 1:
				childPosition = 1.0f;
				break;
			case 2:
				childPosition = 1.0f;
				break;
		}
	}

}
