/*
 * A side obstacle that runs only when GameControl.deviceVersion5 is set. It never moves on its own
 * but follows Obstacle_3 through that class's static transform, side choice and one-shot flags,
 * clearing each flag after acting on it. It always uses the small saw. Its explosion and bird
 * flight work like Obstacle_3's, and it keeps only the lifetime cannon counter.
 */
using UnityEngine;

public class Obstacle_3_1 : MonoBehaviour {
	//Private
	Transform myTransform;		//Quick reference to the obstacle's transform component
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
	float obstacleLimit;
	float obstacleInitialPos;
	float smallSawCollider;
	float smallSawBirdPositionX;
	float smallSawBirdPositionY;
	float birdsLimitX;
	float birdsLimitY;

	


	/// <summary>
	/// Child lookups happen in Awake so that the Start and Update code below can use them.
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

		// Fixed sizes equal to Obstacle_3's deviceVersion 1/2 values.
		obstacleLimit = -1.35f;
		obstacleInitialPos = -3.5f;
		smallSawCollider = 0.4f;
		smallSawBirdPositionX = 0.21f;
		smallSawBirdPositionY = 0.14f;
		birdsLimitX = 2.0f;
		birdsLimitY = 3.0f;

		birdLeftFinalPos = Random.Range(-birdsLimitX, -0.5f);
		birdRightFinalPos = Random.Range(birdsLimitX, 0.5f);
	}
	
	
	void Update () {
		if(!GameControl.gamePaused){
			if(!GameControl.obstaclesAvailable){
				if(GameControl.deviceVersion5){
					//Set active the first children of this obstacles
					if(Obstacle_3.startChild){
						ResetExplode();
						birdLeft.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));
						birdRight.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));
						Obstacle_3.startChild = false;
					}

					//Move the childs
					if(Obstacle_3.myTransform.position.x == 0){
						myTransform.position = new Vector3((Obstacle_3.myTransform.position.x + 1.6f) * Obstacle_3.childPosition, Obstacle_3.myTransform.position.y, myTransform.position.z);
					}

					//Update the asset design and behaviour
					if(Obstacle_3.resetChild){
						ResetChild();
						// Each signal is cleared right after it is handled, so it is acted on
						// once.
						Obstacle_3.resetChild = false;
					}

					//Update the asset design and behaviour
					if(Obstacle_3.explodeChild){
						Explode();
						Obstacle_3.explodeChild = false;
					}

					//Update the asset design and behaviour
					if(Obstacle_3.resetExplodeChild){
						ResetExplode();
						Obstacle_3.resetExplodeChild = false;
					}
					
					//Reset to play again
					if(checkExplosion){
						if(!saw.GetComponent<tk2dAnimatedSprite>().Playing){
							saw.renderer.enabled = false;
								checkExplosion=false;
						}
					}
					
					if (checkExplosion || explodeBirds) {
						
						// While above obstacleLimit, the birds fly to their targets as in
						// Obstacle_3.
						if(myTransform.position.y > obstacleLimit ){ 

							birdLeft.localPosition = Vector3.MoveTowards(birdLeft.localPosition,new Vector3(birdLeftFinalPos,birdsLimitY,birdLeft.localPosition.z), GameControl.generalSpeed * 2);
							birdRight.localPosition = Vector3.MoveTowards(birdRight.localPosition,new Vector3(birdRightFinalPos,birdsLimitY,birdRight.localPosition.z), GameControl.generalSpeed * 2);
						
						}else{
							
							// Below the limit, the flags are cleared instead and the birds stay
							// where they are.
							checkExplosion=false;
							explodeBirds = false;
						}
					}
				}
			}
		}
	}
	
	void OnTriggerEnter(Collider col) {
		// Same branches as Obstacle_3, but without the mission counter.
		if (col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0) {
			if(GameControl.powerUpCannon){
				Instantiate(bonusPoints, new Vector3(myTransform.position.x, myTransform.position.y, bonusPoints.transform.position.z), Quaternion.identity);
				saw.GetComponent<tk2dAnimatedSprite>().Play("CannonBallExplosion");
				myTransform.rotation = Quaternion.identity;
				explodeBirds = true;
				StagesSounds.enemy4_HitPlay=true;
				GetComponent<Collider>().enabled=false;
				PlayerPrefs.SetInt("LifeTimeBirdsDestroyedByCannonMan",  PlayerPrefs.GetInt("LifeTimeBirdsDestroyedByCannonMan")+1);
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
				Explode();
			}

			GameControl.HitEnemy4();
		}
	}
	

	
	/// <summary>
	/// Unlike Obstacle_3.Explode, this raises no signal for other scripts.
	/// </summary>
	void Explode(){
		checkExplosion = true;
		saw.GetComponent<tk2dAnimatedSprite>().Play("CannonBallExplosion");
		GetComponent<Collider>().enabled=false;
	}

	void ResetExplode(){
		// Fresh bird targets are drawn, and ResetChild restarts the bird animations.
		birdLeftFinalPos = Random.Range(-birdsLimitX, -0.5f);
		birdRightFinalPos = Random.Range(birdsLimitX, 0.5f);
		birdLeft.GetComponent<tk2dAnimatedSprite>().Stop();
		birdRight.GetComponent<tk2dAnimatedSprite>().Stop();

		ResetChild();
	}

	void ResetChild(){
		saw.GetComponent<tk2dAnimatedSprite>().Play("BirdSawSmall");
		birdLeft.localPosition = new Vector3(-smallSawBirdPositionX, smallSawBirdPositionY, birdLeft.localPosition.z);
		birdRight.localPosition = new Vector3(smallSawBirdPositionX, smallSawBirdPositionY, birdRight.localPosition.z);
		capsuleCollider.height = smallSawCollider;

		birdLeft.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));
		birdRight.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));

		saw.renderer.enabled=true;
		checkExplosion = false;
		explodeBirds = false;
		myTransform.localRotation = Quaternion.identity;
		GetComponent<Collider>().enabled=true;

		// Placed beside the parent at the start height. With the parent at x 0 and childPosition
		// -1 this gives (-2, -3.5).
		myTransform.position = new Vector3((Obstacle_3.myTransform.position.x + 2) *Obstacle_3.childPosition, obstacleInitialPos, myTransform.position.z);
	}
	

}
