using UnityEngine;

public class Cannon_Ball_Right_Down : MonoBehaviour {

	// Variables
	private tk2dAnimatedSprite animSprite;
	private Transform cannonBall;
	private Vector3 initialPos;
	public GameObject powerAnimation;
	public GameObject bonusPoints;
	
	private bool cannonBallActive;
	private bool checkExplosion;
	public static bool resetCannon;

	private float cannonBallLimitX;
	private float cannonBallLimitY;
	private float cannonBallVelocity;
	private float avoidCannonLimit;

	// Static Variables
	public static bool cannonFlag;

	// Use this for initialization
	void Start () {
		// Get Sprite Animator
		animSprite = GetComponent<tk2dAnimatedSprite>();

		// Get Transform
		cannonBall = transform;

		// Get Original Position
		initialPos = cannonBall.localPosition;

		// Get Character variables based on device' resolution
		if (GameControl.deviceVersion == 0) {
			cannonBallLimitX = 0.925f;
			cannonBallLimitY = 0.675f;
			cannonBallVelocity = 0.03f;
			avoidCannonLimit = 0.15f;
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			cannonBallLimitX = 1.85f;
			cannonBallLimitY = 1.35f;
			cannonBallVelocity = 0.06f;
			avoidCannonLimit = 0.3f;

			if(GameControl.deviceVersion5)
				cannonBallLimitX = 2.25f;
		}
		else if(GameControl.deviceVersion == 3) {
			cannonBallLimitX = 3.7f;
			cannonBallLimitY = 2.7f;
			cannonBallVelocity = 0.12f;
			avoidCannonLimit = 0.6f;
		}
		
		// Initialize variables
		GetComponent<Renderer>().enabled = false;
		cannonBallActive = false;
		checkExplosion = false;
		resetCannon = false;
		
		// Reset CannonBall object
		Reset();
	}
	
	// Update is called once per frame
	void Update () {
		// Check by Cannon_Right_Down to activate cannonball
		if (GameControl.cannon_Ball_Right_Down) {
			// Is it one time?
			if (GameControl.cannon_Ball_Right_Down_OneTime) {
				// Make Visible
				GetComponent<Renderer>().enabled = true;

				// Activate automatic translations
				cannonBallActive = true;
				
				// Do not reset
				resetCannon = false;
				
				// Activate Collider
				GetComponent<Collider>().enabled = true;
				
				// Activate sound
				StagesSounds.enemy2_SoundPlay = true;
				
				// Call Animation: Cannon Ball
				animSprite.Play("CannonBallAnimation");
				
				// Change to false
				GameControl.cannon_Ball_Right_Down_OneTime = false;
			}
			
			// Is cannonBall Activated
			if (cannonBallActive && !GameControl.gamePaused) {
				// Translate x Velocity
				cannonBall.Translate(-cannonBallVelocity,0,0);
			}
			
			// Bounds Limit
			if (cannonBall.position.x < -cannonBallLimitX || cannonBall.position.x > cannonBallLimitX ||
			    cannonBall.position.y > cannonBallLimitY || cannonBall.position.y < -cannonBallLimitY) {
				// Reset Cannon
				Reset();
				resetCannon = true;
			}
			
			if (checkExplosion && !animSprite.Playing) {
				// Reset Cannon
				Reset();
				resetCannon = true;
				checkExplosion = false;			
			}
			else if (cannonBall.position.y >= avoidCannonLimit*2 && cannonFlag && !checkExplosion) {
				if (PlayerPrefs.GetInt ("MissionRoyal17") == 1 && PlayerPrefs.GetInt ("SkipBulletsCount") < 20) {
					PlayerPrefs.SetInt ("SkipBulletsCount", PlayerPrefs.GetInt ("SkipBulletsCount") + 1);
				}
				cannonFlag = false;
			}

			// Check any destroy power UP
			if (GameControl.cannon_Ball_Right_Down_Destroy) {
				// Set variables correctly
				Explode();
				
				// Reset Cannon object
				resetCannon = true;
				
				// Initialize variables
				GameControl.cannon_Ball_Right_Down_Destroy = false;
			}
		}
	}
	
	void OnTriggerEnter(Collider col) {
		// Reset Cannon
		if (col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0) {
			if (GameControl.powerUpSuper || GameControl.johnAttackActive) {
				if (GameControl.powerUpSuper) {
					// Instantiate animations
					Instantiate (powerAnimation,
					             new Vector3 (cannonBall.position.x-0.15f,
					             	cannonBall.position.y,
					             	powerAnimation.transform.position.z),
					             Quaternion.identity);
					Instantiate (bonusPoints,
					             new Vector3 (cannonBall.position.x,
					             	cannonBall.position.y,
					             	bonusPoints.transform.position.z),
					             Quaternion.identity);
				}
				
				// Set variables correctly
				checkExplosion = true;
				animSprite.Play("CannonBallExplosion");
				GetComponent<Rigidbody>().angularVelocity = new Vector3 (0, 0, 0);
				GetComponent<Rigidbody>().velocity = new Vector3 (0, 1, 0);
				
				// Deactivate Collider
				GetComponent<Collider>().enabled = false;
				
				// Sound
				StagesSounds.enemy2_HitPlay = true;
			}
			else {
				// Explode Ball
				Explode();
			}
			
			// Hit the Car
			GameControl.HitEnemy2("Right");
		}
	}
	
	// Reset CannonBall
	void Reset() {
		cannonBallActive = false;
		
		// Restart Renderer to false
		GetComponent<Renderer>().enabled = false;
		
		// Deactivate Collider
		GetComponent<Collider>().enabled = false;
		
		// Return to the initial position
		cannonBall.localPosition = initialPos;
		
		// Restart velocity of the rigidbody
		GetComponent<Rigidbody>().velocity = new Vector3 (0, 0, 0);
		
		// Stop Animation Clip
		animSprite.Stop();
		
		// Stop Global Cannon Ball Variable
		GameControl.cannon_Ball_Right_Down = false;
		GameControl.cannon_Ball_Right_Down_Destroy = false;
	}
	
	// Destroy Cannon by Power Up, reset will be in the cannon script
	void Explode() {
		// Set variables correctly
		checkExplosion = true;
		animSprite.Play("CannonBallExplosion");
		
		// Deactivate Collider
		GetComponent<Collider>().enabled = false;
		
		// Sound
		StagesSounds.enemy2_HitPlay = true;
	}
}
