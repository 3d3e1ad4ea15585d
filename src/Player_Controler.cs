/*
 * Drives the player character: it turns keyboard, on-screen touch and tilt input into horizontal
 * physics forces, picks the sprite animation for the current move, skin and power-up, and runs the
 * timed power-ups and the death and revive sequence. Most coordination goes through static fields
 * on GameControl and a few other classes. Update reads and clears one-shot flags such as
 * johnLeftAnimation or startPowerUpsValidations, FixedUpdate applies forces and collision
 * impulses, and OnTriggerEnter starts a power-up when the player touches a bubble. Awake must run
 * before Start, because Start uses the child transforms that Awake looks up, and several
 * coroutines spread follow-up work over later frames.
 */
using UnityEngine;
using System.Collections;

public class Player_Controler : MonoBehaviour {

	/// <summary>
	/// Shared handle to this object's transform, set in Start. Update and FixedUpdate read
	/// positions through it, and because it is public and static other classes can reach the player
	/// through it.
	/// </summary>
	public static Transform John;

	/// <summary>
	/// Child transforms looked up by name in Awake. If a child named "Player", "Halo", "Moustache"
	/// or "Hipster" is missing, the later renderer and animation calls on it throw a
	/// NullReferenceException.
	/// </summary>
	private Transform JohnControl;
	private Transform JohnHalo;
	/// <summary>
	/// Set by HideHalo after the halo has shown for half a second. While it is true, Update shrinks
	/// the halo each frame and clears this flag when the shrink is done.
	/// </summary>
	private bool johnHaloTrigger;

	public AudioClip HeadStartLoop;

	/// <summary>
	/// Seconds spent pressed against either side limit. Update adds to it only while the
	/// "MissionChina19" preference is 1 and stage 1 is selected, and Start resets it to zero.
	/// </summary>
	public static float johnSideHold;
	/// <summary>
	/// Time of the previous accumulation frame. Its difference to Time.time is the slice added to
	/// johnSideHold.
	/// </summary>
	private float johnSideHoldLastUpdate;	

	/// <summary>
	/// Touch state. currentTouch holds the last area touched (1 for right, -1 for left).
	/// updateTouch is raised when a finger lifts off an area, so that the next held touch reapplies
	/// the animation and button flags for currentTouch.
	/// </summary>
	private bool updateTouch;
	private int currentTouch;

	public static bool normalJohn;
	public static bool tinyJohn;

	/// <summary>
	/// Edge latches. Each one lets its direction's animation and button flags be set only once
	/// until another direction is chosen, so a steady input does not restart the same animation
	/// every frame.
	/// </summary>
	private bool downValidation;
	private bool rightValidation;
	private bool leftValidation;

	/// <summary>
	/// windyUpdate lets at most one WindyForce coroutine be pending at a time, and windyLastUpdate
	/// spaces the checks at least 0.1 seconds apart. Only weatherType 5 uses them.
	/// </summary>
	private bool windyUpdate;
	private float windyLastUpdate;

	/// <summary>
	/// Tilt direction from the last Update: 1 for right, -1 for left, 0 in the dead zone.
	/// FixedUpdate turns it into force.
	/// </summary>
	private int direction;

	private float lastUpdate1;
	private float lastUpdate2;
	private float posX;
	private float posY;

	/// <summary>
	/// johnRunAnimation makes the run clip play once before the game starts. While accelerate is
	/// true, Update adds a small downward velocity change each frame.
	/// </summary>
	private bool johnRunAnimation;
	private bool accelerate;

	private Transform Moustache;
	private Transform Hipster;

	/// <summary>
	/// Per-device tuning set in Start. johnUpForce is the upward impulse at game over and
	/// johnDownForce the downward impulse added each frame while life is zero or less.
	/// johnDownLimit and johnLimitX bound where the body comes to rest.
	/// </summary>
	private float johnUpForce;
	private float johnDownForce;
	public static float johnDownLimit;
	private float johnLimitX;

	/// <summary>
	/// One-shot collision flags set from outside this class. FixedUpdate applies a sideways impulse
	/// for each flag and then clears it; the L flags push toward +x and the R flags toward -x.
	/// </summary>
	public static bool pajaroColisionL;
	public static bool pajaroColisionR;
	public static bool voladorColisionL;
	public static bool voladorColisionR;
	public static bool barrilColisionL;
	public static bool barrilColisionR;
	public static bool balaColisionL;
	public static bool balaColisionR;

	/// <summary>
	/// Guards GameOver so it runs once per death. ActivateJohn sets it back to true on revive.
	/// </summary>
	public static bool finishedOneTime;
	/// <summary>
	/// Chooses the turn while dying: 2 turns by -10 degrees per frame, 3 by +10, and any other
	/// value leaves the rotation alone.
	/// </summary>
	public static int rotation;

	/// <summary>
	/// Index into GameControl.powerUps for the next bubble. oldPowerUpItemSelection keeps the
	/// previous index so that SelectNextPowerUp can avoid repeating it.
	/// </summary>
	private int powerUpItemSelection;
	private int oldPowerUpItemSelection;

	/// <summary>
	/// Collision impulse sizes, from smallest to largest: barrel, then bird and flyer, then bullet.
	/// </summary>
	private float colisionForce1;
	private float colisionForce2;
	private float colisionForce3;

	public AudioClip SuperSoundLoop;
	public AudioClip LuckySoundLoop;
	public AudioClip SweetSoundLoop;
	public AudioClip CannonSoundLoop;
	public AudioClip MagnetSoundLoop;

	public GameObject maskSuper;

	/// <summary>
	/// Sweet bobbing state. newSweetPosY is the vertical step applied each frame and oldSweetPosY
	/// the fixed reference height it swings around; both are reset when sweet ends. oldLevel holds
	/// StagesControl.levelControl while super overrides it.
	/// </summary>
	private float oldSweetPosY;
	private float newSweetPosY;
	private float oldLevel;

	public GameObject bonusItem;

	/// <summary>
	/// Sweet bobbing tuning. sweetMaxMovement is how far below the reference height the turning
	/// point lies, and sweetMovementLimit is how much the step changes per frame.
	/// </summary>
	private float sweetMaxMovement;
	private float sweetMovementLimit;

	/// <summary>
	/// Per-run latches for achievement counters, all set true in Start. Each SelfDestroyed flag
	/// lets usedPowerUpsSelfDestroyedCount rise once per type after powerUpLevel2 seconds of use.
	/// </summary>
	private bool shieldSelfDestroyed;
	private bool sweetSelfDestroyed;
	private bool cannonSelfDestroyed;
	private bool luckySelfDestroyed;
	private bool superSelfDestroyed;
	private bool magnetSelfDestroyed;

	/// <summary>
	/// Each SelfUsed flag lets usedDiferentPowerUpsCount rise once per type, so that counter grows
	/// by one for each distinct power-up used in a run.
	/// </summary>
	private bool shieldSelfUsed;
	private bool sweetSelfUsed;
	private bool cannonSelfUsed;
	private bool luckySelfUsed;
	private bool superSelfUsed;
	private bool magnetSelfUsed;

	/// <summary>
	/// activateDragonsMission29 is armed when a magnet starts at 2500 meters or more.
	/// completeDragonsMission29 is set when that magnet runs out.
	/// </summary>
	private bool activateDragonsMission29;
	public static bool completeDragonsMission29;

	/// <summary>
	/// Horizontal tuning set in Start for each device tier. gameLimits is the x beyond which a push
	/// back toward the centre applies, velocityLimits caps horizontal speed, and the weather forces
	/// drive steering. powerForce is the weaker steering used during the cannon and the head
	/// starts.
	/// </summary>
	private float gameLimits;
	private float velocityLimits;
	private float clearForce;
	private float snowForce;
	private float rainForce;
	private float cloudyForce;
	private float stormyForce;
	private float windyForce;
	private float powerForce;

	void Awake() {
		// Interpolation smooths the drawn position between physics steps, because forces are
		// applied in FixedUpdate while the sprite is drawn every frame.
		rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
		// These lookups must happen before Start, which hides the body and the halo through them.
		JohnControl = transform.Find("Player");
		JohnHalo = transform.Find("Halo");
		Moustache = transform.Find("Moustache");
		Hipster = transform.Find("Hipster");
	}

	// Use this for initialization
	void Start () {	
		// Resets per-run state and static flags, hides the body sprite and the halo until the game
		// is initialised, and loads the per-device tuning. UpdatePowerUpItem must run before
		// SelectNextPowerUp, because the selection draws an index from the list it builds.
		John = transform;
		johnSideHold = 0;
		rigidbody.useGravity = false;
		downValidation = true;
		rightValidation = true;
		leftValidation = true;
			
		// Weather type 5 is the only one that uses the periodic gust in FixedUpdate, so only it
		// arms windyUpdate.
		if(GameControl.weatherType == 5) {
			windyUpdate = true;
		}

		accelerate = false;
		johnRunAnimation = false;
		collider.isTrigger = false;
		JohnControl.renderer.enabled = false;		
		finishedOneTime = true;
		UpdatePowerUpItem();
		SelectNextPowerUp();
		newSweetPosY = 0;
		// This is the same reference height that is restored when sweet ends.
		oldSweetPosY = 0.07804254f;

		// RestRequest achievements validation
		shieldSelfDestroyed = true;
		sweetSelfDestroyed = true;
		cannonSelfDestroyed = true;
		luckySelfDestroyed = true;
		superSelfDestroyed = true;
		magnetSelfDestroyed = true;
		
		shieldSelfUsed = true;
		sweetSelfUsed = true;
		cannonSelfUsed = true;
		luckySelfUsed = true;
		superSelfUsed = true;
		magnetSelfUsed = true;

		completeDragonsMission29 = false;

		// Halo
		JohnHalo.GetComponent<tk2dSprite>().renderer.enabled = false;
        JohnHalo.GetComponent<tk2dSprite>().scale = new Vector3(1.5f, 1.5f, 1.5f);
        johnHaloTrigger = false;

		// Aceleração/device version
		if(GameControl.deviceVersion == 0) {
			// Tier 0 uses half the values of tiers 1 and 2, and tier 3 doubles most of them. For
			// example clearForce is 3, 6 and 12, and the side push in FixedUpdate is 3.5 times
			// that: 10.5, 21 and 42.
			gameLimits = 0.625f;
			velocityLimits = 0.625f;
			clearForce = 3;
			snowForce = 2;
			rainForce = 4;
			cloudyForce = 3;
			stormyForce = 4;
			windyForce = 4;
				
			powerForce = 0.5f;
			
			johnUpForce = 10;
			johnDownForce = -0.5f;
			johnDownLimit = -0.75f;
			johnLimitX = 0.575f;

			sweetMaxMovement = 0.05f;
			sweetMovementLimit = 0.00008f;
			
			colisionForce1 = 1;
			colisionForce2 = 1.5f;
			colisionForce3 = 2;
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			gameLimits = 1.25f;
			velocityLimits = 1.25f;
			clearForce = 6;
			snowForce = 4;
			rainForce = 8;
			cloudyForce = 6;
			stormyForce = 8;
			windyForce = 8;
				
			powerForce = 1;
			
			johnUpForce = 20;
			johnDownForce = -0.5f;
			johnDownLimit = -1.5f;
			johnLimitX = 1.15f;

			sweetMaxMovement = 0.1f;
			sweetMovementLimit = 0.00016f;
			
			colisionForce1 = 2;
			colisionForce2 = 3;
			colisionForce3 = 4;

			// deviceVersion5 widens only the side limit to 1.6 and leaves the speed cap at 1.25,
			// so the push back starts further out while top speed stays the same.
			if(GameControl.deviceVersion5) {
				gameLimits = 1.6f;
			}
		}
		else if(GameControl.deviceVersion == 3) {
			gameLimits = 2.5f;
			velocityLimits = 2.5f;
			clearForce = 12;
			snowForce = 8;
			rainForce = 16;
			cloudyForce = 12;
			stormyForce = 16;
			windyForce = 16;
			
			powerForce = 2;
			
			johnUpForce = 40;
			johnDownForce = -2f;
			johnDownLimit = -3f;
			johnLimitX = 2.3f;

			sweetMaxMovement = 0.2f;
			sweetMovementLimit = 0.00032f;

			colisionForce1 = 4;
			colisionForce2 = 6;
			colisionForce3 = 8;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame runs in this order: publish the position, read digital input into button and
		// animation flags, then run either the pre-start sequence or the animation choice for the
		// current state. After that come revive, the death fall, the active power-up timers and
		// finally the halo shrink. Flags set here are consumed later in this method or by
		// FixedUpdate.
		GameControl.playerPos = John.position;

	    if(GameControl.gameFinished) {
	        // After the game ends, gravity takes over the body.
	        rigidbody.useGravity = true;
	    }

		// UtilityHeadStart - MissionChina/China19/HeadStartMedal
		if(GameControl.gameStart && !GameControl.gamePaused && !GameControl.gameFinished && PlayerPrefs.GetInt("MissionChina19") == 1 && GameControl.selectedStage == 1) {
			// Only time spent at or beyond either limit is counted, by adding the slice since the
			// last stamp. For example, at the limit during frames at 10.00 and 10.02 seconds, 0.02
			// is added.
			if(John.position.x >= gameLimits) {
				johnSideHold += Time.time - johnSideHoldLastUpdate;
			}
			else if(John.position.x <= -gameLimits) {
				johnSideHold += Time.time - johnSideHoldLastUpdate;
			}
			johnSideHoldLastUpdate = Time.time;
		}

		// Keyboard
		if(GameControl.keyControl && GameControl.gameStart && !GameControl.gameFinished) {
			// GetKeyDown is true only on the frame of the press, but GameStick.right is tested as
			// a level. A held stick therefore enters this branch every frame and keeps raising the
			// animation flag.
			if(Input.GetKeyDown("right") || GameStick.right) {
				GameControl.johnRightAnimation = true;
				
				GameControl.buttonRight = true;
				GameControl.buttonLeft = false;
				GameControl.buttonDown = false;
				
				downValidation = true;
			}
			else if(Input.GetKeyDown("left") || GameStick.left) {
				GameControl.johnLeftAnimation = true;
				
				GameControl.buttonLeft = true;
				GameControl.buttonRight = false;
				GameControl.buttonDown = false;
				
				downValidation = true;
			}
			else {
				// This branch runs on every frame without a new key press, including frames while
				// a key is still held, because only GetKeyDown is tested above. Down is raised
				// once; downValidation then stays false until a side is chosen again.
				if(downValidation) {
					GameControl.johnDownAnimation = true;
					
					GameControl.buttonDown = true;
					GameControl.buttonRight = false;
					GameControl.buttonLeft = false;
					
					downValidation = false;
				}
			}
		}

		// Mobiles
		else if(GameControl.controlTypeSelection == 1 && GameControl.gameStart && !GameControl.gameFinished) {
			// On touch devices, side presses are handled in FixedUpdate. Only the case with no
			// finger down is handled here, and it returns to down once.
			if(Input.touchCount == 0 && downValidation) {
				GameControl.johnDownAnimation = true;
				
				GameControl.buttonDown = true;
				GameControl.buttonRight = false;
				GameControl.buttonLeft = false;
				
				downValidation = false;
			}			
		}

		// Controles acelerômetro
		else if(GameControl.controlTypeSelection == 2 && GameControl.gameStart && !GameControl.gameFinished) {
			// acceleration.x is negated, and values within ±0.15 count as level. For example, x =
			// 0.3 gives -0.3, which fails the first test and passes the second, so direction
			// becomes 1. x = -0.3 gives 0.3, which reaches the third branch, so direction becomes
			// -1.
			if(Input.acceleration.x * -1 >= -0.15f && Input.acceleration.x * -1 <= 0.15f) {
				if(downValidation) {
					GameControl.johnDownAnimation = true;
					
					GameControl.buttonDown = true;
					GameControl.buttonRight = false;
					GameControl.buttonLeft = false;
					
					downValidation = false;
					// Entering down re-arms both sides, so a later tilt sets its flags again.
					rightValidation = true;
					leftValidation = true;
				}					
				direction = 0;			
			}			
			else if(Input.acceleration.x * -1 < 0.15f) {
				if(rightValidation) {
					GameControl.johnRightAnimation = true;

					GameControl.buttonRight = true;
					GameControl.buttonLeft = false;
					GameControl.buttonDown = false;

					rightValidation = false;
					downValidation = true;		
					leftValidation = true;					
				}	
				
				direction = 1;	
			}	
			else if(Input.acceleration.x * -1 > -0.15f) {
				if(leftValidation) {
					GameControl.johnLeftAnimation = true;
					
					GameControl.buttonLeft = true;
					GameControl.buttonRight = false;
					GameControl.buttonDown = false;
					
					leftValidation = false;
					downValidation = true;
					rightValidation = true;
				}

				direction = -1;
			}		
		}

		// Initialize
		if(GameControl.initializeJohn) {
			// One-shot request from outside this class. It shows the body, makes the collider a
			// trigger and queues the start through initializeJohnOneTime, which the pre-start
			// block below completes once the run clip ends.
			accelerate = false;
			johnRunAnimation = true;
			collider.isTrigger = true;
			JohnControl.renderer.enabled = true;
			GameControl.initializeJohnOneTime = true;
			GameControl.initializeJohn = false;
		}

		// AddForce/Acceleration
		if(accelerate) {
			// VelocityChange ignores mass and adds -0.0025 to vertical velocity on each frame, so
			// the total effect depends on the frame rate.
			rigidbody.AddForce(new Vector3(0, -0.0025f, 0), ForceMode.VelocityChange);
		}

		if(GameControl.gameFinished) {
			accelerate = false;
		}

		// On game start
		if(!GameControl.gameStart) {
			if(johnRunAnimation) {
				JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Run");
				johnRunAnimation = false;
			}			
			
			// Waits until the run clip has finished. A custom skin then starts the transition
			// coroutine instead of the down clip. The body is placed at the start height on the
			// shared depth and gameStart is set, so from the next frame the playing branch runs.
			if(GameControl.initializeJohnOneTime && !JohnControl.GetComponent<tk2dAnimatedSprite>().Playing) {
				if(GameControl.customSquirrelActive == 1 || GameControl.customPigActive == 1 || GameControl.customFrogActive == 1 || GameControl.customKoalaActive == 1 || GameControl.customHippoActive == 1 || GameControl.customPandaActive == 1 || GameControl.customYetiActive == 1 || GameControl.customHipsterActive == 1 || GameControl.customMoustacheActive == 1) {
					StartCoroutine(PlayCustomTransition());
				}
				else {
					JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Down");
				}
				
				rigidbody.isKinematic = false;
				rigidbody.useGravity = false;
				collider.isTrigger = true;
				John.position = new Vector3(0, GameControl.playerInitialPos, GameControl.depthZ);
				
				GameControl.gameStart = true;

				GameControl.showStats = true;
				GameControl.showStatsOneTime = true;
				
				GameControl.initializeJohnOneTime = false;
			}
		}

		// On playing
		else {
			// While not paused, animation cases are checked in this priority: spin transition,
			// super head start, head start, hit, attack, movement without a power-up, then
			// movement with a power-up. Only the first matching case runs each frame, so a pending
			// move flag waits until the higher cases clear.
			if(!GameControl.gamePaused) {
				// Check animation type
				if(GameControl.johnSpinAnimation) {
					// Plays the transition once. When it ends, UpdateJohnState raises the flag for
					// the current button again, so the next frame picks the matching move clip.
					if(GameControl.johnSpinAnimationOneTime) {
						JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Transition");
						GameControl.johnSpinAnimationOneTime = false;
					}

					if(!JohnControl.GetComponent<tk2dAnimatedSprite>().Playing) {
						UpdateJohnState();
						GameControl.johnSpinAnimation = false;
					}

					HideHipsterAndMoustache();
				}

				// UtilityAdvertisement - Power-Up headstart
				else if(GameControl.utilitySuperHeadStartActivate) {
					// Plays the clip once per activation and records the meters at that moment, so
					// distance can be measured from this point.
					if(GameControl.utilitySuperHeadStartActivateOneTime) {
						JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Super_Head_Start");
						GameControl.shakeCamera = true;
						GameControl.shakeCameraOneTime = true;
						GameControl.utilityInitialMeters = GameControl.scoreMeters;
						
						GameControl.utilitySuperHeadStartActivateOneTime = false;
					}

					HideHipsterAndMoustache();
				}

				// UtilityAdvertisement - Headstart
				else if(GameControl.utilityHeadStartActivate) {
					if(GameControl.utilityHeadStartActivateStart) {
						JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Super_Head_Start");
						GameControl.shakeCamera = true;
						GameControl.shakeCameraOneTime = true;
						GameControl.utilityInitialMeters = GameControl.scoreMeters;
						
						GameControl.utilityHeadStartActivateStart = false;
					}

					HideHipsterAndMoustache();
				}	
				
				// Hit
				else if(GameControl.johnEnemyHitAnimation) {
					// Starts the hit clip once and disables the attack button while it plays. When
					// the clip ends, the move clip is restored and the button is enabled again.
					if(!GameControl.johnEnemyHitAnimationOneTime) {
						SelectJohnHit();
						GameControl.johnEnemyHitAnimationOneTime = true;
						
						Game_Alerts.buttonJohnAttackActive = false;
					}

					if(!JohnControl.GetComponent<tk2dAnimatedSprite>().Playing) {
						UpdateJohnState();
						GameControl.johnEnemyHitAnimation = false;
						
						Game_Alerts.buttonJohnAttackActive = true;
					}
				}

				// Attack
				else if(GameControl.johnAttackActive) {
					// Starts the sword tween chain once. johnAttackActive is cleared by
					// StopJohnAttack at the end of that chain, not here.
					if(GameControl.johnSwordAttackOneTime) {
						SelectJohnSwordAttack();
						GameControl.johnSwordAttackOneTime = false;
						
						Game_Alerts.buttonJohnAttackActive = false;
					}
				}

				// Not using power up
				else if(!GameControl.powerUpActivated) {
					// Each move flag is cleared once it is used, so each request plays its clip
					// once.
					if(GameControl.johnLeftAnimation) {
						SelectJohnLeft();
						GameControl.johnLeftAnimation = false;
					}
					else if(GameControl.johnRightAnimation) {
						SelectJohnRight();
						GameControl.johnRightAnimation = false;
					}
					else if(GameControl.johnDownAnimation) {
						SelectJohnDown();
						GameControl.johnDownAnimation = false;
					}
				}
	
				// Using power up
				else {
					// Left
					if(GameControl.johnLeftAnimation) {
						// Each active power-up flag plays its clip. Sweet, magnet and cannon use
						// one clip for all three directions.
						if(GameControl.powerUpShield) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Shield_Left");
						}
	
						if(GameControl.powerUpSuper) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Super_Left");
						}
	
						if(GameControl.powerUpLucky) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Lucky_Left");
						}
	
						if(GameControl.powerUpSweet) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Sweet");
						}
	
						if(GameControl.powerUpMagnet) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Magnet");
						}
	
						if(GameControl.powerUpCannon) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Cannon");
						}
						
						GameControl.johnLeftAnimation = false;
					}
	
					// Right
					else if(GameControl.johnRightAnimation) {
						if(GameControl.powerUpShield) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Shield_Right");
						}
	
						if(GameControl.powerUpSuper) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Super_Right");
						}
	
						if(GameControl.powerUpLucky) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Lucky_Right");
						}						
	
						if(GameControl.powerUpSweet) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Sweet");
						}
	
						if(GameControl.powerUpMagnet) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Magnet");
						}
	
						if(GameControl.powerUpCannon) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Cannon");
						}
						
						GameControl.johnRightAnimation = false;					
					}
	
					// Down
					else if(GameControl.johnDownAnimation) {
						if(GameControl.powerUpShield) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Shield_Down");
						}
	
						if(GameControl.powerUpSuper) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Super_Down");						
						}
	
						if(GameControl.powerUpLucky) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Lucky_Down");
						}
	
						if(GameControl.powerUpSweet) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Sweet");
						}
	
						if(GameControl.powerUpMagnet) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Magnet");
						}
	
						if(GameControl.powerUpCannon) {
							JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Cannon");
						}
						
						GameControl.johnDownAnimation = false;					
					}
				}
			}
		}

		// UtilityAdvertisement - Revive
		if(GameControl.utilityReviveActivate) {
			// Revive: ActivateJohn restores life and spawning, and clearing gameFinished lets
			// input and timers resume.
			ActivateJohn();
			GameControl.gameFinished = false;
			
			GameControl.utilityReviveActivate = false;
		}

		// Game Finished
		if(GameControl.gameFinished && GameControl.johnDeadAnimation) {
			// The death clip is chosen once per death; GameOver sets johnDeadAnimation.
			SelectJohnDead();
			GameControl.johnDeadAnimation = false;
		}

		// Rolando pro nada
		if(GameControl.life <= 0) {
			// While life is zero or less, a downward impulse is added every frame. GameOver runs
			// only on the first such frame and adds one much larger upward impulse, so the body
			// first rises and then falls.
			rigidbody.AddForce(new Vector3(0, johnDownForce, 0), ForceMode.Impulse);

			if(finishedOneTime) {
				GameOver();
			}
			
			// The test reads the quaternion's z component, which lies between -1 and 1, not an
			// angle in degrees.
			if(rotation == 2) {
				if(John.rotation.z > - 1) {
					John.Rotate(0, 0, - 10);
				}
			}
			
			if(rotation == 3) {
				if(John.rotation.z < 1) {
					John.Rotate(0, 0, 10);
				}
			}

			// Once the body reaches johnDownLimit it is pinned there with x clamped to
			// ±johnLimitX, and it is made kinematic so forces no longer move it. On tier 1, for
			// example, an x of 1.4 is pinned at 1.15, while an x of 0.3 stays 0.3 because
			// playerPos was copied from the position at the top of this frame.
			if(John.position.y <= johnDownLimit) {		
				if(John.position.x > johnLimitX) {
					John.position = new Vector3(johnLimitX, johnDownLimit, GameControl.depthZ);
				}
				else if(John.position.x < -johnLimitX) {
					John.position = new Vector3(-johnLimitX, johnDownLimit, GameControl.depthZ);
				}
				else {
					John.position = new Vector3(GameControl.playerPos.x, johnDownLimit, GameControl.depthZ);
				}					

				rigidbody.isKinematic = true;
				rigidbody.useGravity = false;
			}
		}
	
		// UtilityAdvertisement - Revive
		if(GameControl.utilityReviveActivateStopGameoverScreen) {
			// Revive from the game-over screen. StopAllCoroutines stops every pending coroutine on
			// this behaviour, including ShowStatsGameOver, so the screen flag is not raised. The
			// transition then re-enables the collider that GameOver disabled.
			StopAllCoroutines();
			StartCoroutine(PlayCustomTransition());
			
			GameControl.utilityReviveActivateStopGameoverScreen = false;
		}

		// Game Started
		if(GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused) {
			// Stop power ups on Ocean's Cliff
			if(GameControl.stopPowerUps) {
				// Clears all power-ups after a one-second delay. The flag is lowered at once so
				// only one coroutine starts.
				StartCoroutine(StopPowerUps());
				GameControl.stopPowerUps = false;
			}

			if(!GameControl.powerUpActivated) {
				// When no power-up is active and a reset is requested, the sound stops, every
				// power-up flag and its effects are cleared, and the contents of the next bubble
				// are drawn.
				if(GameControl.startPowerUpsValidations) {
					audio.Stop();

					GameControl.powerUpShield = false;
					GameControl.powerUpSweet = false;
					GameControl.powerUpCannon = false;
					GameControl.powerUpLucky = false;
					GameControl.powerUpSuper = false;
					GameControl.powerUpMagnet = false;

					Player_Particles.resetParticles = true;
					Game_Alerts.resetPowerUpsAnimation = true;

					SelectNextPowerUp();

					GameControl.startPowerUpsValidations = false;
				}

				if(GameControl.utilityHeadStartSoundPlay) {
					if(GameControl.buttonSoundFxOnOff == 1) {
						audio.clip = HeadStartLoop;
						audio.loop = true;
						audio.Play();
					}

					GameControl.utilityHeadStartSoundPlay = false;
				}

				if(GameControl.velocityResetUtility == 2) {
					audio.Stop();
				}
			}
		    else {
		        // Each power-up block below follows one pattern: one-time setup while
		        // startPowerUpsValidations is still raised, then achievement counting, then expiry
		        // once Time.time minus powerUpLastUpdate reaches its length. These are separate
		        // ifs, so more than one block can run in a frame. None of them lowers its own
		        // power-up flag; expiry restamps powerUpLastUpdate and hands off through calls
		        // such as GameControl.LooseItem.
		        if(GameControl.powerUpShield) {
		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpLevel2 && shieldSelfDestroyed) {
		                GameControl.usedPowerUpsSelfDestroyedCount++;
		                shieldSelfDestroyed = false;
		            }
		            
		            if(shieldSelfUsed) {
		                GameControl.usedDiferentPowerUpsCount++;
		                shieldSelfUsed = false;
		            }

		            // Shield has no sound or setup here, so its first frame only consumes the flag
		            // and zeroes the measured time.
		            if(GameControl.startPowerUpsValidations) {
		                GameControl.powerUpShieldLenghtTime = 0;
		                GameControl.startPowerUpsValidations = false;
		            }

		            // Until expiry, powerUpShieldLenghtTime is overwritten each frame with the
		            // elapsed time. At expiry that measured duration is added once to the lifetime
		            // total, whereas the other power-ups add deltaTime every frame.
		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpShieldLenght) {
                        Instantiate(bonusItem, GameControl.playerPos, Quaternion.identity);

		                GameControl.completeCoinsPlay = true;
		                GameControl.LooseItem();
		                GameControl.luckySoundEndPlay = true;

		                // Each power-up type sets its own PlayerPrefs marker once and adds one to
		                // PowerUpsComplete, so that count rises at most once per type while the
		                // mission flag holds.
		                if(PlayerPrefs.GetInt("MissionChina21") == 1 && PlayerPrefs.GetInt("ShieldChina21") == 0 && GameControl.selectedStage == 1) {
		                    PlayerPrefs.SetInt("ShieldChina21", 1);
		                    PlayerPrefs.SetInt("PowerUpsComplete", (PlayerPrefs.GetInt("PowerUpsComplete") + 1));
		                }

		                // Achievements RestRequest
		                PlayerPrefs.SetFloat("LifeTimeShieldUse", PlayerPrefs.GetFloat("LifeTimeShieldUse") + GameControl.powerUpShieldLenghtTime);

		                GameControl.powerUpLastUpdate = Time.time;
		            }
		            else {
		                GameControl.powerUpShieldLenghtTime = Time.time - GameControl.powerUpLastUpdate;
		            }
		        }
		    
		        if(GameControl.powerUpSweet) {
		            // The step grows upward while the body is at least sweetMaxMovement below the
		            // reference height, and shrinks otherwise. The step therefore keeps reversing
		            // like a spring around that turning point. On tier 0 the step changes by
		            // 0.00008 per frame and Translate applies it every frame, so speed builds over
		            // many frames before it turns.
		            if((oldSweetPosY) >= (John.position.y + sweetMaxMovement)) {
		                newSweetPosY = newSweetPosY + sweetMovementLimit;
		            }
		            else {
		                newSweetPosY = newSweetPosY - sweetMovementLimit;
		            }
		            
		            John.Translate(0, newSweetPosY, 0);

		            // Sweet setup runs on the first frame that powerUpSweet is true. ActivateSweet
		            // sets that flag a moment after the bubble, and startPowerUpsValidations stays
		            // raised until then. The current speed is saved to velocityPowerControl, and
		            // both speed values drop to half of velocityLimitLevel1 until expiry restores
		            // them.
		            if(GameControl.startPowerUpsValidations) {
		                if(GameControl.buttonSoundFxOnOff == 1) {
		                    audio.clip = SweetSoundLoop;
		                    audio.loop = true;
		                    audio.Play();						
		                }
		                
		                GameControl.velocityPowerControl = GameControl.velocity;
		                GameControl.velocity = (GameControl.velocityLimitLevel1 / 2);
		                GameControl.velocityControl = (GameControl.velocityLimitLevel1 / 2);
		            
		                GameControl.startPowerUpsValidations = false;
		            }

		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpLevel2 && sweetSelfDestroyed) {
		                GameControl.usedPowerUpsSelfDestroyedCount++;
		                sweetSelfDestroyed = false;
		            }				           

		            if(sweetSelfUsed) {
		                GameControl.usedDiferentPowerUpsCount++;
		                sweetSelfUsed = false;
		            }					            

		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpSweetLenght) {
		                if(PlayerPrefs.GetInt("MissionChina21") == 1 && PlayerPrefs.GetInt("SweetChina21") == 0 && GameControl.selectedStage == 1) {
		                    PlayerPrefs.SetInt("SweetChina21", 1);
		                    PlayerPrefs.SetInt("PowerUpsComplete", (PlayerPrefs.GetInt("PowerUpsComplete") + 1));
		                }
		                
		                GameControl.powerUpSweetDestroy = false;
		                
                        Instantiate(bonusItem, GameControl.playerPos, Quaternion.identity);
		                
		                GameControl.completeCoinsPlay = true;
		                GameControl.LooseItem();
		                
		                // Returns the body to the start height, ends the coin mode and restarts
		                // the level timer. DestroySweet then resets coins and restores
		                // velocityControl again after short delays.
		                John.position = new Vector3(John.position.x, GameControl.playerInitialPos, John.position.z);
		                
		                GameControl.powerUpSweetCoins = false;
		                
		                StagesControl.levelLastUpdate = Time.time;
		                
		                StartCoroutine(DestroySweet());
		                
		                // Reset values
		                newSweetPosY = 0;
		                oldSweetPosY = 0.07804254f;
		                
		                GameControl.velocity = GameControl.velocityPowerControl;
		                GameControl.velocityControl = GameControl.velocityPowerControl;
		                
		                GameControl.powerUpLastUpdate = Time.time;
		            }
		            else {
		                // Achievements RestRequest
		                PlayerPrefs.SetFloat("LifeTimeSweetUse", PlayerPrefs.GetFloat("LifeTimeSweetUse") + Time.deltaTime);
		            }
		        }
		        
		        if(GameControl.powerUpCannon) {
		            if(GameControl.startPowerUpsValidations) {
		                if(GameControl.buttonSoundFxOnOff == 1) {
		                    audio.clip = CannonSoundLoop;
		                    audio.loop = true;
		                    audio.Play();						
		                }
		                
		                GameControl.shakeCamera = true;
		                GameControl.shakeCameraOneTime = true;
		                
		                // Zeroes the hit counter for this cannon run and uses half of
		                // utilityVelocity as the cannon speed, saving the previous speed so it can
		                // be restored.
		                GameControl.powerUpCannonHits = 0;
		                
		                GameControl.velocityPowerControl = GameControl.velocity;
		                GameControl.velocity = (GameControl.utilityVelocity / 2);
		                GameControl.velocityControl = (GameControl.utilityVelocity / 2);
		                
		                GameControl.startPowerUpsValidations = false;
		            }

		            // Achievement - MissionChina/China10/FlyingThroughMedal
		            if(PlayerPrefs.GetInt("MissionChina10") == 1 && PlayerPrefs.GetInt("CannonMeters") < 1500 && GameControl.selectedStage == 1) {
		                // Adds velocityMeters each frame while the stored total is under 1500, so
		                // the final total can pass 1500 by up to one frame's meters.
		                PlayerPrefs.SetInt("CannonMeters", (PlayerPrefs.GetInt("CannonMeters") + GameControl.velocityMeters));
		            }

		            // RestRequest achievements validation
		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpLevel2 && cannonSelfDestroyed) {
		                GameControl.usedPowerUpsSelfDestroyedCount++;
		                cannonSelfDestroyed = false;
		            }	
			            
		            if(cannonSelfUsed) {
		                GameControl.usedDiferentPowerUpsCount++;
		                cannonSelfUsed = false;
		            }	
		            
		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpCannonLenght) {
		                if(PlayerPrefs.GetInt("MissionChina21") == 1 && PlayerPrefs.GetInt("CannonChina21") == 0 && GameControl.selectedStage == 1) {
		                    PlayerPrefs.SetInt("CannonChina21", 1);
		                    PlayerPrefs.SetInt("PowerUpsComplete", (PlayerPrefs.GetInt("PowerUpsComplete") + 1));
		                }
		                
		                GameControl.shakeCamera = false;
		                
		                // Expiry raises powerUpCannonDestroy. DestroyCannon clears it after a
		                // short wait, then drops the item, resets coins, spawns the bonus and
		                // swaps enemies, each a frame or more apart.
		                GameControl.powerUpCannonDestroy = true;
		                GameControl.obstaclesCheckCoins = true;
		                GameControl.ChangeEnemy();
		                
		                StagesControl.levelLastUpdate = Time.time;
		                GameControl.cannonSoundEndPlay = true;
		                StartCoroutine(DestroyCannon());
		                
		                GameControl.velocity = GameControl.velocityPowerControl;
		                GameControl.velocityControl = GameControl.velocityPowerControl;
		                
		                GameControl.powerUpLastUpdate = Time.time;
		            }
		            else {
		                // Achievements RestRequest
		                PlayerPrefs.SetFloat("LifeTimeCannonUse", PlayerPrefs.GetFloat("LifeTimeCannonUse") + Time.deltaTime);
		            }
		        }
		        
		        if(GameControl.powerUpLucky) {
		            if(GameControl.startPowerUpsValidations) {
		                if(GameControl.buttonSoundFxOnOff == 1) {
		                    audio.clip = LuckySoundLoop;
		                    audio.loop = true;
		                    audio.Play();						
		                }

		                // Coins start only if coins are available and no obstacle check is
		                // running. Lucky does this once at setup, while magnet checks it on every
		                // frame.
		                if(Coins.coinsAvailable && !GameControl.obstaclesCheckAvailability) {
			                Coins.StartCoins();
		                }
		                
		                GameControl.startPowerUpsValidations = false;
		            }

		            // RestRequest achievements validation
		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpLevel2 && luckySelfDestroyed) {
		                GameControl.usedPowerUpsSelfDestroyedCount++;
		                luckySelfDestroyed = false;
		            }	
			            
		            if(luckySelfUsed) {
		                GameControl.usedDiferentPowerUpsCount++;
		                luckySelfUsed = false;
		            }	
		            
		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpLuckyLenght) {
		                if(PlayerPrefs.GetInt("MissionChina21") == 1 && PlayerPrefs.GetInt("LuckyChina21") == 0 && GameControl.selectedStage == 1) {
		                    PlayerPrefs.SetInt("LuckyChina21", 1);
		                    PlayerPrefs.SetInt("PowerUpsComplete", (PlayerPrefs.GetInt("PowerUpsComplete") + 1));
		                }

		                // Achievement - Lucky - Has to use once, not accumulative
		                if(PlayerPrefs.GetInt("Achievement7") == 0 && GameControl.powerUpLuckyTimeCount == 0) {
		                    GameControl.powerUpLuckyAchievement = true;
		                }
		                else if(PlayerPrefs.GetInt("Achievement7") == 0 && GameControl.powerUpLuckyTimeCount != 0) {
		                    GameControl.powerUpLuckyTimeCount = 0;
		                }

		                Instantiate(bonusItem, GameControl.playerPos, Quaternion.identity);

		                GameControl.completeCoinsPlay = true;
		                GameControl.LooseItem();
		                GameControl.luckySoundEndPlay = true;
		                GameControl.powerUpLastUpdate = Time.time;
		            }
		            else {
		                // Achievements RestRequest
		                PlayerPrefs.SetFloat("LifeTimeLuckyUse", PlayerPrefs.GetFloat("LifeTimeLuckyUse") + Time.deltaTime);
		            }
		        }
		        
		        if(GameControl.powerUpSuper) {
		            if(GameControl.startPowerUpsValidations) {
		                if(GameControl.buttonSoundFxOnOff == 1) {
		                    audio.clip = SuperSoundLoop;
		                    audio.loop = true;
		                    audio.Play();						
		                }
		                
		                // Spawns the mask at the prefab's own position and forces levelControl to
		                // 0.5 for the duration. Expiry restores the saved level and raises
		                // SuperMask.destroy.
		                Instantiate(maskSuper, maskSuper.transform.position, Quaternion.identity);
		                
		                oldLevel = StagesControl.levelControl;
		                StagesControl.levelControl = (0.5f);
		                
		                GameControl.startPowerUpsValidations = false;
		            }
		            
		            // RestRequest achievements validation
		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpLevel2 && superSelfDestroyed) {
		                GameControl.usedPowerUpsSelfDestroyedCount++;
		                superSelfDestroyed = false;
		            }	
			            
		            if(superSelfUsed) {
		                GameControl.usedDiferentPowerUpsCount++;
		                superSelfUsed = false;
		            }	
		            
		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpSuperLenght) {
		                if(PlayerPrefs.GetInt("MissionChina21") == 1 && PlayerPrefs.GetInt("SuperChina21") == 0 && GameControl.selectedStage == 1) {
		                    PlayerPrefs.SetInt("SuperChina21", 1);
		                    PlayerPrefs.SetInt("PowerUpsComplete", (PlayerPrefs.GetInt("PowerUpsComplete") + 1));
		                }

                        Instantiate(bonusItem, GameControl.playerPos, Quaternion.identity);

		                GameControl.completeCoinsPlay = true;
		                SuperMask.destroy = true;
		                GameControl.LooseItem();
		                GameControl.superSoundEndPlay = true;
		                StagesControl.levelControl = oldLevel;
		                GameControl.ChangeEnemy();
		                GameControl.powerUpLastUpdate = Time.time;
		            }
		            else {
		                // Achievements RestRequest
		                PlayerPrefs.SetFloat("LifeTimeSuperUse", PlayerPrefs.GetFloat("LifeTimeSuperUse") + Time.deltaTime);
		            }
		        }
		        
		        if(GameControl.powerUpMagnet) {
		            if(Coins.coinsAvailable && !GameControl.obstaclesCheckAvailability) {
		                Coins.StartCoins();				
		            }

		            if(GameControl.startPowerUpsValidations) {
		                if(GameControl.buttonSoundFxOnOff == 1) {
		                    audio.clip = MagnetSoundLoop;
		                    audio.loop = true;
		                    audio.Play();						
		                }

		                // RestRequest achievements usage count
		                GameControl.powerUpMagnetUsageCount = GameControl.powerUpMagnetUsageCount + 1;

		                // The mission is armed only when a magnet starts at 2500 meters or more,
		                // and it completes when that magnet expires.
		                if(GameControl.scoreMeters >= 2500) {
		                    activateDragonsMission29 = true;
		                }
		                
		                GameControl.startPowerUpsValidations = false;
		            }

		            // RestRequest achievements validation
		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpLevel2 && magnetSelfDestroyed) {
		                GameControl.usedPowerUpsSelfDestroyedCount++;
		                magnetSelfDestroyed = false;
		            }	
			            
		            if(magnetSelfUsed) {
		                GameControl.usedDiferentPowerUpsCount++;
		                magnetSelfUsed = false;
		            }	

		            if(Time.time - GameControl.powerUpLastUpdate >= GameControl.powerUpMagnetLenght) {
		                if(PlayerPrefs.GetInt("MissionChina21") == 1 && PlayerPrefs.GetInt("MagnetChina21") == 0 && GameControl.selectedStage == 1) {
		                    PlayerPrefs.SetInt("MagnetChina21", 1);
		                    PlayerPrefs.SetInt("PowerUpsComplete", (PlayerPrefs.GetInt("PowerUpsComplete") + 1));
		                }

		                // MissionDragons/Dragons29/WonderWeapons
		                if(activateDragonsMission29) {
		                    completeDragonsMission29 = true;
		                }

		                StagesControl.levelLastUpdate = Time.time;

                        Instantiate(bonusItem, GameControl.playerPos, Quaternion.identity);

		                GameControl.completeCoinsPlay = true;
		                GameControl.magnetoSoundEndPlay = true;
		                GameControl.LooseItem();
		                GameControl.powerUpLastUpdate = Time.time;
		            }
		            else {
		                // Achievements RestRequest
		                PlayerPrefs.SetFloat("LifeTimeMagnetUse", PlayerPrefs.GetFloat("LifeTimeMagnetUse") + Time.deltaTime);
		            }
		        }
		    }
		}

		// Halo
        if(johnHaloTrigger) {
            // While the scale is at least 0.5 it shrinks by 0.1 per frame starting from 1.5, which
            // takes about eleven frames. The halo is then hidden and its scale reset to 1.5 for
            // the next use.
            if(JohnHalo.GetComponent<tk2dSprite>().scale.x >= 0.5f) {
                JohnHalo.GetComponent<tk2dSprite>().scale = new Vector3(JohnHalo.GetComponent<tk2dSprite>().scale.x - 0.1f, JohnHalo.GetComponent<tk2dSprite>().scale.y - 0.1f, JohnHalo.GetComponent<tk2dSprite>().scale.z - 0.1f);
            }
            else {
                JohnHalo.GetComponent<tk2dSprite>().renderer.enabled = false;
                JohnHalo.GetComponent<tk2dSprite>().scale = new Vector3(1.5f, 1.5f, 1.5f);
                johnHaloTrigger = false;
            }
        }
	}

	/// <summary>
	/// Each physics step turns held input into horizontal acceleration, adds the wind gust, pushes
	/// the body back beyond the side limits and clamps horizontal speed. Pending collision impulses
	/// come after the clamp, so a hit can carry the body past velocityLimits until the next step's
	/// clamp.
	/// </summary>
	void FixedUpdate() {
		// Keyboard
		if(GameControl.keyControl && GameControl.gameStart && !GameControl.gameFinished) {
			// Keyboard steering uses fixed strengths of 6, or 0.5 during the cannon or a head
			// start, whatever the device tier or weather.
			if(Input.GetKey("right") || GameStick.right) {
                if(GameControl.powerUpCannon || GameControl.utilitySuperHeadStartActivate || GameControl.utilityHeadStartActivate) {
				    rigidbody.AddForce(new Vector3(0.5f, 0, 0), ForceMode.Acceleration); 
                }
                else {
					rigidbody.AddForce(new Vector3(6, 0, 0), ForceMode.Acceleration); 
                }
			}
			
			if(Input.GetKey("left") || GameStick.left) {
                if(GameControl.powerUpCannon || GameControl.utilitySuperHeadStartActivate || GameControl.utilityHeadStartActivate) {
				    rigidbody.AddForce(new Vector3(-0.5f, 0, 0), ForceMode.Acceleration); 
                }
                else {
				    rigidbody.AddForce(new Vector3(-6, 0, 0), ForceMode.Acceleration); 
                }
			}	
		}

		// Mobiles
		else if(GameControl.controlTypeSelection == 1 && GameControl.gameStart && !GameControl.gameFinished) {
			// Each touch is raycast up to 100 units against colliders tagged as the right or left
			// touch area. A touch outside both areas does nothing.
			for(int i = 0; i < Input.touchCount; ++i) {
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);

				// When a touch begins, the move flags are raised once and the side is remembered
				// in currentTouch.
				if (Input.GetTouch(i).phase == TouchPhase.Began) {
					if(Physics.Raycast(ray, out hit, 100)) {
						if(hit.collider.gameObject.tag == "TouchRightArea") {
							GameControl.johnRightAnimation = true;

							GameControl.buttonRight = true;
							GameControl.buttonLeft = false;
							GameControl.buttonDown = false;

							downValidation = true;
						
							currentTouch = 1;
						}
						
						if(hit.collider.gameObject.tag == "TouchLeftArea") {
							GameControl.johnLeftAnimation = true;

							GameControl.buttonLeft = true;
							GameControl.buttonRight = false;
							GameControl.buttonDown = false;

							downValidation = true;

							currentTouch = -1;
						}
					}
				}
				
				// A held touch pushes on every physics step with the weather's strength, or with
				// powerForce during the cannon or a head start. Weather types outside 0 to 5 add
				// no force.
				if (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) {
					if (Physics.Raycast(ray, out hit, 100)) {
						if(hit.collider.gameObject.tag == "TouchRightArea") {
							if(GameControl.powerUpCannon || GameControl.utilitySuperHeadStartActivate || GameControl.utilityHeadStartActivate) {
								rigidbody.AddForce(new Vector3(powerForce, 0, 0), ForceMode.Acceleration);
							}
							else {
								if(GameControl.weatherType == 0) {
									rigidbody.AddForce(new Vector3(clearForce, 0, 0), ForceMode.Acceleration);
								}
									
								else if(GameControl.weatherType == 1) {
									rigidbody.AddForce(new Vector3(snowForce, 0, 0), ForceMode.Acceleration);
								}
									
								else if(GameControl.weatherType == 2) {
									rigidbody.AddForce(new Vector3(rainForce, 0, 0), ForceMode.Acceleration);
								}
								
								else if(GameControl.weatherType == 3) {
									rigidbody.AddForce(new Vector3(cloudyForce, 0, 0), ForceMode.Acceleration);
								}
									
								else if(GameControl.weatherType == 4) {
									rigidbody.AddForce(new Vector3(stormyForce, 0, 0), ForceMode.Acceleration);
								}
									
								else if(GameControl.weatherType == 5) {
									rigidbody.AddForce(new Vector3(windyForce, 0, 0), ForceMode.Acceleration);
								}
							}
							
							currentTouch = 1;
						}
						
						if(hit.collider.gameObject.tag == "TouchLeftArea") {
							if(GameControl.powerUpCannon || GameControl.utilitySuperHeadStartActivate || GameControl.utilityHeadStartActivate) {
								rigidbody.AddForce(new Vector3(-powerForce, 0, 0), ForceMode.Acceleration);
							}
							else {
								if(GameControl.weatherType == 0) {
									rigidbody.AddForce(new Vector3(-clearForce, 0, 0), ForceMode.Acceleration);
								}
									
								else if(GameControl.weatherType == 1) {
									rigidbody.AddForce(new Vector3(-snowForce, 0, 0), ForceMode.Acceleration);
								}
									
								else if(GameControl.weatherType == 2) {
									rigidbody.AddForce(new Vector3(-rainForce, 0, 0), ForceMode.Acceleration);
								}

								else if(GameControl.weatherType == 3) {
									rigidbody.AddForce(new Vector3(-cloudyForce, 0, 0), ForceMode.Acceleration);
								}

								else if(GameControl.weatherType == 4) {
									rigidbody.AddForce(new Vector3(-stormyForce, 0, 0), ForceMode.Acceleration);
								}

								else if(GameControl.weatherType == 5) {
									rigidbody.AddForce(new Vector3(-windyForce, 0, 0), ForceMode.Acceleration);
								}
							}
							
							currentTouch = -1;
						}
					}
					
					// After a finger lifts from an area, the next held touch raises the move flags
					// again for the side it is over. With two fingers, for example, lifting one
					// restores the animation for the side still held.
					if(updateTouch) {
						if(currentTouch == -1) {
							GameControl.johnLeftAnimation = true;

							GameControl.buttonLeft = true;
							GameControl.buttonRight = false;
							GameControl.buttonDown = false;

							downValidation = true;
						}
						else if(currentTouch == 1) {
							GameControl.johnRightAnimation = true;

							GameControl.buttonRight = true;
							GameControl.buttonLeft = false;
							GameControl.buttonDown = false;

							downValidation = true;
						}

						// OBS: Preciso desse updateTouch para conseguir atualizar o currentTouch turbinado que vem dos power ups
						updateTouch = false;
					}
				}
				
				// Lifting a finger over either area only arms updateTouch. With no finger left on
				// the screen, the mobile branch of Update returns to down.
				if(Input.GetTouch(i).phase == TouchPhase.Canceled || Input.GetTouch(i).phase == TouchPhase.Ended) {
					if(Physics.Raycast(ray, out hit, 100)) {
						if(hit.collider.gameObject.tag == "TouchRightArea") {
							updateTouch = true;
						}
						
						if(hit.collider.gameObject.tag == "TouchLeftArea") {
							updateTouch = true;
						}
					}
				}
			}
		}

		// Acelerômetro
		else if(GameControl.controlTypeSelection == 2 && GameControl.gameStart && !GameControl.gameFinished) {
			// The tilt force follows direction, which Update sets each frame, so each physics step
			// uses the latest reading.
			if(direction > 0) {
				if(GameControl.powerUpCannon || GameControl.utilitySuperHeadStartActivate || GameControl.utilityHeadStartActivate) {
					rigidbody.AddForce(new Vector3(powerForce, 0, 0), ForceMode.Acceleration);
				}
				else {
					if(GameControl.weatherType == 0) {
						rigidbody.AddForce(new Vector3(clearForce, 0, 0), ForceMode.Acceleration);
					}
					
					else if(GameControl.weatherType == 1) {
						rigidbody.AddForce(new Vector3(snowForce, 0, 0), ForceMode.Acceleration);
					}
					
					else if(GameControl.weatherType == 2) {
						rigidbody.AddForce(new Vector3(rainForce, 0, 0), ForceMode.Acceleration);
					}
					
					else if(GameControl.weatherType == 3) {
						rigidbody.AddForce(new Vector3(cloudyForce, 0, 0), ForceMode.Acceleration);
					}
					
					else if(GameControl.weatherType == 4) {
						rigidbody.AddForce(new Vector3(stormyForce, 0, 0), ForceMode.Acceleration);
					}
					
					else if(GameControl.weatherType == 5) {
						rigidbody.AddForce(new Vector3(windyForce, 0, 0), ForceMode.Acceleration);
					}
				}
			}
			
			else if(direction < 0) {
				if(GameControl.powerUpCannon || GameControl.utilitySuperHeadStartActivate || GameControl.utilityHeadStartActivate) {
					rigidbody.AddForce(new Vector3(-powerForce, 0, 0), ForceMode.Acceleration);
				}
				else {
					if(GameControl.weatherType == 0) {
						rigidbody.AddForce(new Vector3(-clearForce, 0, 0), ForceMode.Acceleration);
					}
					
					else if(GameControl.weatherType == 1) {
						rigidbody.AddForce(new Vector3(-snowForce, 0, 0), ForceMode.Acceleration);
					}
					
					else if(GameControl.weatherType == 2) {
						rigidbody.AddForce(new Vector3(-rainForce, 0, 0), ForceMode.Acceleration);
					}
					
					else if(GameControl.weatherType == 3) {
						rigidbody.AddForce(new Vector3(-cloudyForce, 0, 0), ForceMode.Acceleration);
					}
					
					else if(GameControl.weatherType == 4) {
						rigidbody.AddForce(new Vector3(-stormyForce, 0, 0), ForceMode.Acceleration);
					}
					
					else if(GameControl.weatherType == 5) {
						rigidbody.AddForce(new Vector3(-windyForce, 0, 0), ForceMode.Acceleration);
					}
				}
			}
		}

		// AddForce
		if(GameControl.gameStart && !GameControl.gamePaused && !GameControl.gameFinished) {
			// In windy weather, a WindyForce coroutine is started at most every 0.1 seconds and
			// only when none is pending. It adds the gust and then re-arms windyUpdate.
			if(GameControl.weatherType == 5 && Time.time - windyLastUpdate >= 0.1f) {
				if(windyUpdate) {
					StartCoroutine(WindyForce());
					windyUpdate = false;
				}
				
				windyLastUpdate = Time.time;
			}		

			// Beyond a side limit the push back is 3.5 times the weather force. On tier 1 in clear
			// weather, for example, it pushes at 21 against a steering force of 6, so the body is
			// driven back inside.
			if(John.position.x >= gameLimits) {
				if(GameControl.weatherType == 0) {
					rigidbody.AddForce(new Vector3(-(clearForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}
				
				else if(GameControl.weatherType == 1) {
					rigidbody.AddForce(new Vector3(-(snowForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}
				
				else if(GameControl.weatherType == 2) {
					rigidbody.AddForce(new Vector3(-(rainForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}
				
				else if(GameControl.weatherType == 3) {
					rigidbody.AddForce(new Vector3(-(cloudyForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}
				
				else if(GameControl.weatherType == 4) {
					rigidbody.AddForce(new Vector3(-(stormyForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}
				
				else if(GameControl.weatherType == 5) {
					rigidbody.AddForce(new Vector3(-(windyForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}
			}

			if(John.position.x <= -gameLimits) {
				if(GameControl.weatherType == 0) {
					rigidbody.AddForce(new Vector3((clearForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}		

				else if(GameControl.weatherType == 1) {
					rigidbody.AddForce(new Vector3((snowForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}		

				else if(GameControl.weatherType == 2) {
					rigidbody.AddForce(new Vector3((rainForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}

				else if(GameControl.weatherType == 3) {
					rigidbody.AddForce(new Vector3((cloudyForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}		

				else if(GameControl.weatherType == 4) {
					rigidbody.AddForce(new Vector3((stormyForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}		

				else if(GameControl.weatherType == 5) {
					rigidbody.AddForce(new Vector3((windyForce * 3.5f), 0, 0), ForceMode.Acceleration);
				}
			}

			// Speed is clamped after all other forces. Z velocity is zeroed as well, which keeps
			// the body on its plane.
			if(rigidbody.velocity.x > velocityLimits) {
				rigidbody.velocity = new Vector3(velocityLimits, rigidbody.velocity.y, 0);
			}
			
			if(rigidbody.velocity.x < -velocityLimits) {
				rigidbody.velocity = new Vector3(-velocityLimits, rigidbody.velocity.y, 0);
			}		
		}

		// Colisões
		if(pajaroColisionL) {
			rigidbody.AddForce(new Vector3(colisionForce2, 0f, 0f), ForceMode.Impulse);
			pajaroColisionL = false;
		}

		if(pajaroColisionR) {
			rigidbody.AddForce(new Vector3(-colisionForce2, 0f, 0f), ForceMode.Impulse);
			pajaroColisionR = false;
		}

		if(balaColisionL) {
			rigidbody.AddForce(new Vector3(colisionForce3, 0f, 0f), ForceMode.Impulse);
			balaColisionL = false;
		}

		if(balaColisionR) {
			rigidbody.AddForce(new Vector3(-colisionForce3, 0f, 0f), ForceMode.Impulse);
			balaColisionR = false;
		}
		
		if(voladorColisionL) {
			rigidbody.AddForce(new Vector3(colisionForce2, 0f, 0f), ForceMode.Impulse);
			voladorColisionL = false;
		}

		if(voladorColisionR) {
			rigidbody.AddForce(new Vector3(-colisionForce2, 0f, 0f), ForceMode.Impulse);
			voladorColisionR = false;
		}

		if(barrilColisionL) {
			rigidbody.AddForce(new Vector3(colisionForce1, 0f, 0f), ForceMode.Impulse);
			barrilColisionL = false;
		}

		if(barrilColisionR) {
			rigidbody.AddForce(new Vector3(-colisionForce1, 0f, 0f), ForceMode.Impulse);
			barrilColisionR = false;
		}
	}

	/// <summary>
	/// Handles two trigger tags. SpeedUp shows the halo and copies the power-up spawn count into
	/// its paused value, and Bubble starts a power-up. For a Bubble, the first type with unlock
	/// value 2, in the order shield, sweet, cannon, lucky, super, magnet, is forced and then set to
	/// 3 in GameControl and PlayerPrefs. Otherwise the type at powerUpItemSelection in
	/// GameControl.powerUps is used.
	/// </summary>
	void OnTriggerEnter(Collider col) {
		// Speed Up
        if(col.gameObject.tag == "SpeedUp") {
            StartCoroutine(HideHalo());

            GameControl.powerUpSpawnLastUpdatePaused = GameControl.powerUpSpawnLastUpdateCount;
        }

		// Bubble
		if(col.gameObject.tag == "Bubble") {
			StageBossMovement.Hide();

			GameControl.speedUpSpawnLastUpdatePaused = GameControl.speedUpSpawnLastUpdateCount;
			GameControl.usedPowerUpsCount++;
			// Stamps the start of the power-up, which every timer in Update measures from.
			// startPowerUpsValidations asks the active power-up's block in Update to run its
			// one-time setup.
			GameControl.powerUpLastUpdate = Time.time;
			GameControl.powerUpActivated = true;
			GameControl.powerUpActivatedTimerOneTime = true;
			GameControl.powerUpActivatedBarOneTime = true;
			GameControl.visualFXParticles = true;
			GameControl.startPowerUpsValidations = true;

			// Achievements Restrequest
			GameControl.scorePowerUps++;
	
			// Check used enemies
			GameControl.enemyHit = 0;
		
			StartCoroutine(GameControl.StartForceAndExplosion());
			
			// Unlockables
			if(GameControl.powerUpShieldUnlocked == 2 || GameControl.powerUpSweetUnlocked == 2 || GameControl.powerUpCannonUnlocked == 2 || GameControl.powerUpLuckyUnlocked == 2 || GameControl.powerUpSuperUnlocked == 2 || GameControl.powerUpMagnetUnlocked == 2) {
				// Shield
				if(GameControl.powerUpShieldUnlocked == 2) {
					GameControl.lastPowerUpTaken = 1;
					GameControl.powerUpShield = true;
					GameControl.powerUpColor = 1;
					GameControl.lastPowerColor = GameControl.colorShield;
					GameControl.shieldSoundPlay = true;
					
					StartCoroutine(DestroyEnemies());

					GameControl.powerUpShieldUnlocked = 3;
					PlayerPrefs.SetInt("UnlockShield", 3);

					GameControl.ShareOnFacebook("powerup", "shield", "use");
					GameControl.UpdateFlurry("PowerUp", "Shield");
				}
				
				// Sweet
				else if(GameControl.powerUpSweetUnlocked == 2) {
					GameControl.lastPowerUpTaken = 2;
					// Sweet does not set powerUpSweet here. ActivateSweet sets it after a short
					// delay, once coins have been flagged for checking.
					GameControl.powerUpSweetDestroy = true;
					
					StagesControl.levelLastUpdate = Time.time;
					GameControl.ChangeEnemy();
					
					GameControl.powerUpColor = 2;
					GameControl.lastPowerColor = GameControl.colorSweet;

					StartCoroutine(ActivateSweet());

					GameControl.powerUpSweetUnlocked = 3;
					PlayerPrefs.SetInt("UnlockSweet", 3);

					GameControl.ShareOnFacebook("powerup", "sweetdreams", "use");
					GameControl.UpdateFlurry("PowerUp", "SweetDreams");
				}
				
				// Cannon
				else if(GameControl.powerUpCannonUnlocked == 2) {
					GameControl.lastPowerUpTaken = 3;
					GameControl.powerUpCannonDestroy = false;
					GameControl.powerUpCannon = true;
					GameControl.powerUpColor = 3;
					GameControl.lastPowerColor = GameControl.colorCannon;
					GameControl.cannonSoundPlay = true;

					GameControl.ChangeEnemy();

					GameControl.powerUpCannonUnlocked = 3;

					StartCoroutine(StartCannonEnemies());

					PlayerPrefs.SetInt("UnlockCannon", 3);
					GameControl.ShareOnFacebook("powerup", "cannonman", "use");
					GameControl.UpdateFlurry("PowerUp", "CannonMan");
				}
				
				// Lucky
				else if(GameControl.powerUpLuckyUnlocked == 2) {
					GameControl.lastPowerUpTaken = 4;
					GameControl.powerUpLucky = true;
					GameControl.powerUpColor = 4;
					GameControl.lastPowerColor = GameControl.colorLucky;
					GameControl.luckySoundPlay = true;
					
					// Random.Range with int arguments excludes the upper bound, so randyEnemy is
					// 1, 2 or 3.
					StagesControl.randyEnemy = Random.Range(1, 4);
					StagesControl.obstacleCount = 0;
					
					StartCoroutine(DestroyEnemies());

					GameControl.powerUpLuckyUnlocked = 3;
					PlayerPrefs.SetInt("UnlockLucky", 3);

					GameControl.ShareOnFacebook("powerup", "luckyclover", "use");
					GameControl.UpdateFlurry("PowerUp", "Lucky");
				}
				
				// Super
				else if(GameControl.powerUpSuperUnlocked == 2) {
					GameControl.lastPowerUpTaken = 5;
					GameControl.powerUpSuper = true;
					GameControl.powerUpColor = 5;
					GameControl.lastPowerColor = GameControl.colorSuper;
					GameControl.superSoundPlay = true;

					GameControl.powerUpSuperUnlocked = 3;
					PlayerPrefs.SetInt("UnlockSuper", 3);

					GameControl.ShareOnFacebook("powerup", "superpower", "use");
					GameControl.UpdateFlurry("PowerUp", "Super");
				}
				
				// Magnet
				else if(GameControl.powerUpMagnetUnlocked == 2) {
					GameControl.lastPowerUpTaken = 6;
					GameControl.powerUpMagnet = true;
					GameControl.powerUpColor = 6;	
					GameControl.lastPowerColor = GameControl.colorMagnet;
					GameControl.magnetoSoundPlay = true;

					StagesControl.randyEnemy = Random.Range(1, 4);
					StagesControl.obstacleCount = 0;

					StartCoroutine(DestroyEnemies());
					StartCoroutine(StartEnemiesMagnet());

					GameControl.powerUpMagnetUnlocked = 3;
					PlayerPrefs.SetInt("UnlockMagnet", 3);

					GameControl.ShareOnFacebook("powerup", "magnet", "use");
					GameControl.UpdateFlurry("PowerUp", "Magnet");
				}
				
				// The list is rebuilt here because an unlock value of 3 still passes the
				// at-least-2 test, so this type joins the normal random pool.
				UpdatePowerUpItem();
			}
			
			// Normal Randomize
			else {
				// powerUpItemSelection was drawn in Start or when the previous power-up was reset,
				// and it is not redrawn here, so the list must hold at least one entry. An entry
				// that matches no case label starts nothing.
				switch (GameControl.powerUps[powerUpItemSelection] as string) {
					// Shield
					case "":
						GameControl.lastPowerUpTaken = 1;
						GameControl.powerUpShield = true;
						GameControl.powerUpColor = 1;
						GameControl.lastPowerColor = GameControl.colorShield;
						GameControl.shieldSoundPlay = true;
						
						StartCoroutine(DestroyEnemies());
						GameControl.ShareOnFacebook("powerup", "shield", "use");
						GameControl.UpdateFlurry("PowerUp", "Shield");
						break;
	
					// Shield
					case "shield":
						GameControl.lastPowerUpTaken = 1;
						GameControl.powerUpShield = true;
						GameControl.powerUpColor = 1;
						GameControl.lastPowerColor = GameControl.colorShield;
						GameControl.shieldSoundPlay = true;
						
						StartCoroutine(DestroyEnemies());
						GameControl.ShareOnFacebook("powerup", "shield", "use");
						GameControl.UpdateFlurry("PowerUp", "Shield");
						break;
					
					// Sweet
					case "sweetdreams":
						GameControl.lastPowerUpTaken = 2;
						GameControl.powerUpSweetDestroy = true;
						
						StagesControl.levelLastUpdate = Time.time;
						GameControl.ChangeEnemy();
						
						GameControl.powerUpColor = 2;
						GameControl.lastPowerColor = GameControl.colorSweet;
						
						StartCoroutine(ActivateSweet());

						GameControl.ShareOnFacebook("powerup", "sweetdreams", "use");
						GameControl.UpdateFlurry("PowerUp", "SweetDreams");
						break;
						
					// Cannon
					case "cannonman":
						GameControl.lastPowerUpTaken = 3;
						GameControl.powerUpCannonDestroy = false;
						GameControl.powerUpCannon = true;
						GameControl.powerUpColor = 3;
						GameControl.lastPowerColor = GameControl.colorCannon;
						GameControl.cannonSoundPlay = true;
						
						GameControl.ChangeEnemy();

						StartCoroutine(StartCannonEnemies());

						GameControl.ShareOnFacebook("powerup", "cannonman", "use");
						GameControl.UpdateFlurry("PowerUp", "CannonMan");
						break;
						
					// Lucky
					case "luckyclover":
						GameControl.lastPowerUpTaken = 4;
						GameControl.powerUpLucky = true;
						GameControl.powerUpColor = 4;
						GameControl.lastPowerColor = GameControl.colorLucky;
						GameControl.luckySoundPlay = true;
						
						StagesControl.randyEnemy = Random.Range(1, 4);
						StagesControl.obstacleCount = 0;
						
						StartCoroutine(DestroyEnemies());

						GameControl.ShareOnFacebook("powerup", "luckyclover", "use");
						GameControl.UpdateFlurry("PowerUp", "Lucky");
						break;
						
					// Super
					case "superpower":
						GameControl.lastPowerUpTaken = 5;
						GameControl.powerUpSuper = true;
						GameControl.powerUpColor = 5;
						GameControl.lastPowerColor = GameControl.colorSuper;
						GameControl.superSoundPlay = true;

						GameControl.ShareOnFacebook("powerup", "superpower", "use");
						GameControl.UpdateFlurry("PowerUp", "Super");
						break;
						
					// Magnet
					case "magnet":
						GameControl.lastPowerUpTaken = 6;
						GameControl.powerUpMagnet = true;
						GameControl.powerUpColor = 6;	
						GameControl.lastPowerColor = GameControl.colorMagnet;
						GameControl.magnetoSoundPlay = true;
						
						StagesControl.randyEnemy = Random.Range(1, 4);
						StagesControl.obstacleCount = 0;

						StartCoroutine(DestroyEnemies());
						StartCoroutine(StartEnemiesMagnet());

						GameControl.ShareOnFacebook("powerup", "magnet", "use");
						GameControl.UpdateFlurry("PowerUp", "Magnet");
						break;
				}
			}
			
			// Custom transition
			if(GameControl.customSquirrelActive == 0 && GameControl.customPigActive == 0 && GameControl.customFrogActive == 0 && GameControl.customKoalaActive == 0 && GameControl.customHippoActive == 0 && GameControl.customPandaActive == 0 && GameControl.customYetiActive == 0) {
				// Only the seven full-body skins skip the spin here; the moustache and hipster
				// accessories still get it.
				GameControl.johnSpinAnimation = true;
				GameControl.johnSpinAnimationOneTime = true;
			}
			
			// Raises the move flag for the held button again, so the matching clip plays once any
			// higher-priority animation ends.
			UpdateJohnState();
			Game_Alerts.hideSpeedUpAndWeapon = true;			
		}
	}
	
	// Power Up Selection [Start]
    void SelectNextPowerUp() {
        // With more than two types it redraws until the index differs from the previous one, so
        // the same type never comes twice in a row; with one or two types an index may repeat. The
        // previous index is 0 at the first call, so with more than two types the first draw never
        // picks index 0.
        if(GameControl.powerUps.Count > 2) {
            oldPowerUpItemSelection = powerUpItemSelection;
            
            while(powerUpItemSelection == oldPowerUpItemSelection) {
                powerUpItemSelection = Random.Range(0, GameControl.powerUps.Count);
            }
        }
        else {
            powerUpItemSelection = Random.Range(0, GameControl.powerUps.Count);
        } 
    }
	
	/// <summary>
	/// Waits 0.1 seconds and adds one push of particlesWindyVelocity, then lets FixedUpdate start
	/// the next gust.
	/// </summary>
	IEnumerator WindyForce() {
		yield return new WaitForSeconds(0.1f);
		
		rigidbody.AddForce(new Vector3(GameControl.particlesWindyVelocity, 0, 0), ForceMode.Acceleration);

		windyUpdate = true;
	}		
		
	/// <summary>
	/// Turns the last button state back into a one-shot move flag. Left takes priority over right,
	/// and right over down.
	/// </summary>
	public static void UpdateJohnState() {
		if(GameControl.buttonLeft) {
			GameControl.johnLeftAnimation = true;
		}
		else if(GameControl.buttonRight) {
			GameControl.johnRightAnimation = true;
		}
		else if(GameControl.buttonDown) {
			GameControl.johnDownAnimation = true;
		}		
	}
	
	/// <summary>
	/// Enlarges and raises the sphere collider during the swing, plays the sword clip and starts a
	/// tween chain. The body turns to 30 degrees in 0.15 s, then JohnAttackAnimation adds -390 in
	/// 0.35 s, which ends at -360, a full turn back to upright. The onComplete targets are found by
	/// method name, so renaming these methods breaks the chain.
	/// </summary>
	void SelectJohnSwordAttack() {
		John.GetComponent<SphereCollider>().radius = 0.31f;
		John.GetComponent<SphereCollider>().center = new Vector3(0, 0.157f, 0);
		JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Attack_Sword");
		
		iTween.RotateTo(gameObject, iTween.Hash("z", 30, "time", 0.15f, "easeType", "easeOutQuad", "onComplete", "JohnAttackAnimation", "onCompleteTarget", gameObject));
	}
	
	void JohnAttackAnimation() {
		iTween.RotateAdd(gameObject, iTween.Hash("z", -390, "time", 0.35f, "easeType", "easeOutQuad", "onComplete", "StopJohnAttack", "onCompleteTarget", gameObject));
	}
	
	/// <summary>
	/// Restores the normal collider size and ends the attack, so the other animation cases in
	/// Update run again, then enables the attack button and restores the move clip.
	/// </summary>
	void StopJohnAttack() {
		John.GetComponent<SphereCollider>().radius = 0.15f;
		John.GetComponent<SphereCollider>().center = new Vector3(0, 0, 0);
		
		GameControl.johnAttackActive = false;
		
		Game_Alerts.buttonJohnAttackActive = true;
		
		UpdateJohnState();
	}
	
	/// <summary>
	/// Picks the death clip by skin. The seven full-body skins are checked first, then the
	/// accessories, whose overlay sprite is hidden before a combined death clip plays, and
	/// otherwise the plain clip is used.
	/// </summary>
	void SelectJohnDead() {
		// Custom character
		if(GameControl.customSquirrelActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Squirrel_Dead");
		}
		else if(GameControl.customPigActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Pig_Dead");
		}
		else if(GameControl.customFrogActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Frog_Dead");
		}
		else if(GameControl.customKoalaActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Koala_Dead");
		}
		else if(GameControl.customHippoActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Hippo_Dead");
		}
		else if(GameControl.customPandaActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Panda_Dead");
		}
		else if(GameControl.customYetiActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Yeti_Dead");
		}
		
		// Accessories
		else if(GameControl.customMoustacheActive == 1) {
			Moustache.renderer.enabled = false;
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Moustache_Dead");
		}
		else if(GameControl.customHipsterActive == 1) {
			Hipster.renderer.enabled = false;
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Hipster_Dead");
		}

		// Normal 
		else {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Dead");
		}
	}
	
	/// <summary>
	/// Uses the same skin priority as SelectJohnDead. For an accessory, the body plays the plain
	/// clip and the overlay child plays its own matching clip; the overlay is shown again because a
	/// hit or death may have hidden it.
	/// </summary>
	void SelectJohnLeft() {
		// Custom character
		if(GameControl.customSquirrelActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Squirrel_Left");
		}
		else if(GameControl.customPigActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Pig_Left");
		}
		else if(GameControl.customFrogActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Frog_Left");
		}
		else if(GameControl.customKoalaActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Koala_Left");
		}
		else if(GameControl.customHippoActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Hippo_Left");
		}
		else if(GameControl.customPandaActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Panda_Left");
		}
		else if(GameControl.customYetiActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Yeti_Left");
		}		
		
		// Accessories
		else if(GameControl.customMoustacheActive == 1) {
			Moustache.renderer.enabled = true;
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Left");
			Moustache.GetComponent<tk2dAnimatedSprite>().Play("John_Moustache_Left");
		}
		else if(GameControl.customHipsterActive == 1) {
			Hipster.renderer.enabled = true;
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Left");
			Hipster.GetComponent<tk2dAnimatedSprite>().Play("John_Hipster_Left");
		}
		
		// Normal
		else { 
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Left");
		}
	}
	
	/// <summary>
	/// Mirrors SelectJohnLeft with the right-facing clips.
	/// </summary>
	void SelectJohnRight() {
		// Custom character
		if(GameControl.customSquirrelActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Squirrel_Right");
		}
		else if(GameControl.customPigActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Pig_Right");
		}
		else if(GameControl.customFrogActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Frog_Right");
		}
		else if(GameControl.customKoalaActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Koala_Right");
		}
		else if(GameControl.customHippoActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Hippo_Right");
		}
		else if(GameControl.customPandaActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Panda_Right");
		}
		else if(GameControl.customYetiActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Yeti_Right");
		}
		
		// Accessories
		else if(GameControl.customMoustacheActive == 1) {
			Moustache.renderer.enabled = true;
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Right");
			Moustache.GetComponent<tk2dAnimatedSprite>().Play("John_Moustache_Right");
		}
		else if(GameControl.customHipsterActive == 1) {
			Hipster.renderer.enabled = true;
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Right");
			Hipster.GetComponent<tk2dAnimatedSprite>().Play("John_Hipster_Right");
		}
		
		// Normal
		else { 
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Right");
		}
	}
	
	/// <summary>
	/// Mirrors SelectJohnLeft with the down clips.
	/// </summary>
	void SelectJohnDown() {
		// Custom character
		if(GameControl.customSquirrelActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Squirrel_Down");
		}
		else if(GameControl.customPigActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Pig_Down");
		}
		else if(GameControl.customFrogActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Frog_Down");
		}
		else if(GameControl.customKoalaActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Koala_Down");
		}
		else if(GameControl.customHippoActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Hippo_Down");
		}
		else if(GameControl.customPandaActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Panda_Down");
		}
		else if(GameControl.customYetiActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Yeti_Down");
		}
		
		// Accessories
		else if(GameControl.customMoustacheActive == 1) {
			Moustache.renderer.enabled = true;
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Down");
			Moustache.GetComponent<tk2dAnimatedSprite>().Play("John_Moustache_Down");
		}
		else if(GameControl.customHipsterActive == 1) {
			Hipster.renderer.enabled = true;
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Down");
			Hipster.GetComponent<tk2dAnimatedSprite>().Play("John_Hipster_Down");
		}
		
		// Normal
		else { 
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Down");
		}
	}
	
	/// <summary>
	/// Works like SelectJohnDead but with hit clips. An accessory overlay hidden here is shown
	/// again by the next left, right or down selection.
	/// </summary>
	void SelectJohnHit() {
		// Custom character
		if(GameControl.customSquirrelActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Squirrel_Hit");
		}
		else if(GameControl.customPigActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Pig_Hit");
		}
		else if(GameControl.customFrogActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Frog_Hit");
		}
		else if(GameControl.customKoalaActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Koala_Hit");
		}
		else if(GameControl.customHippoActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Hippo_Hit");
		}
		else if(GameControl.customPandaActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Panda_Hit");
		}
		else if(GameControl.customYetiActive == 1) {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Yeti_Hit");
		}
		
		// Accessories
		else if(GameControl.customMoustacheActive == 1) {
			Moustache.renderer.enabled = false;
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Moustache_Hit");
		}
		else if(GameControl.customHipsterActive == 1) {
			Hipster.renderer.enabled = false;
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Hipster_Hit");
		}

		// Normal
		else {
			JohnControl.GetComponent<tk2dAnimatedSprite>().Play("John_Hit");
		}
	}

	/// <summary>
	/// Revive: tweens the body back to the start height, clears the death spin, adds one life and
	/// re-arms GameOver through finishedOneTime. It then restores physics and the stats display and
	/// sets every enemy and obstacle availability flag to true so spawning can resume.
	/// </summary>
	void ActivateJohn() {
		iTween.MoveTo(gameObject, iTween.Hash("y", GameControl.playerInitialPos, "easeType", "easeOutQuad"));
		John.rotation = Quaternion.identity;
		
		// When life was exactly 0 this makes it 1, which ends the falling branch in Update from
		// the next frame.
		GameControl.life++;		
		Game_Alerts.buttonReviveActive = true;

		finishedOneTime = true;

		rigidbody.isKinematic = false;
		rigidbody.useGravity = false;

		GameControl.gameStart = true;

		GameControl.showStats = true;
		GameControl.showStatsOneTime = true;
		
		GameControl.ChangeEnemy();
		
		GameControl.voladores_Available = true;
		GameControl.volador_01_Available = true;
		GameControl.volador_02_Available = true;
		GameControl.volador_03_Available = true;
		
		GameControl.obstaclesAvailable = true;
		GameControl.obstacle1Available = true;
		GameControl.obstacle2Available = true;
		GameControl.obstacle3Available = true;
		
		GameControl.barril_RTL_Available = true;
		GameControl.barril_LTR_Available = true;
		
		GameControl.cannon_Left_Down_Available = true;
		GameControl.cannon_Left_Up_Available = true;
		GameControl.cannon_Right_Down_Available = true;
		GameControl.cannon_Right_Up_Available = true;	
	}

	/// <summary>
	/// Raises the spin flags so that Update plays the transition, and starts the visual effect.
	/// After 0.1 seconds it starts the explosion effect and re-enables the collider as a trigger,
	/// since GameOver turned it off.
	/// </summary>
	IEnumerator PlayCustomTransition() {
		GameControl.customActive = true;
		GameControl.johnSpinAnimation = true;
		GameControl.johnSpinAnimationOneTime = true;
		
		GameControl.visualFXForceIn = true;
		yield return new WaitForSeconds(0.1f);
		GameControl.visualFXExplosionIn = true;
		GameControl.visualFXExplosionInOneTime = true;
		
		collider.enabled = true;
		collider.isTrigger = true;
	}
	
	/// <summary>
	/// Runs once per death, called from Update. It disables the collider so no more hits register,
	/// hands the body to gravity with an upward impulse, saves stats and starts the mission checks.
	/// It also raises the flags that drive the death clip, sound and stats screen, and schedules
	/// the game-over screen. Setting finishedOneTime to false blocks a second call until a revive.
	/// </summary>
	void GameOver() {
		collider.isTrigger = false;
		collider.enabled = false;
		rigidbody.isKinematic = false;
		rigidbody.useGravity = true;
		rigidbody.AddForce(new Vector3(0, johnUpForce, 0), ForceMode.Impulse);
		
		GameControl.SaveStats();
		GameControl.ChangeEnemy();
		StartCoroutine(GameControl.CheckMissions());
		
		GameControl.showStats = false;
		GameControl.showStatsOneTime = true;
		GameControl.gameFinished = true;
		GameControl.johnDeadAnimation = true;
		GameControl.gameOverSound = true;

		StartCoroutine(ShowStatsGameOver());
		
		finishedOneTime = false;
	}
	
	/// <summary>
	/// Raises updateGameOverScreen after 5 seconds when a revive is available, otherwise after 1.5
	/// seconds. A revive stops this coroutine before the flag is raised.
	/// </summary>
	IEnumerator ShowStatsGameOver() {
		Game_Alerts.hideSpeedUpAndWeapon = true;

		Debug.Log("ShowStatsGameOver");
	
		// UtilityAdvertisement - Revive
		if(GameControl.utilityRevive > 0) {
			yield return new WaitForSeconds(5);
			GameControl.updateGameOverScreen = true;
		}
		// Normal
		else {
			yield return new WaitForSeconds(1.5f);
			GameControl.updateGameOverScreen = true;
		}
	}

	/// <summary>
	/// Rebuilds the pool of power-up names from the unlock levels, including every type at level 2
	/// or more. The names must match the case labels in OnTriggerEnter.
	/// </summary>
	void UpdatePowerUpItem() {
	    GameControl.powerUps.Clear();
	    
	    if(GameControl.powerUpShieldUnlocked >= 2) {
	        GameControl.powerUps.Add("shield");
	    }
	    
	    if(GameControl.powerUpSweetUnlocked >= 2) {
	        GameControl.powerUps.Add("sweetdreams");			
	    }
	    
	    if(GameControl.powerUpCannonUnlocked >= 2) {
	        GameControl.powerUps.Add("cannonman");			
	    }
	    
	    if(GameControl.powerUpLuckyUnlocked >= 2) {
	        GameControl.powerUps.Add("luckyclover");			
	    }
	    
	    if(GameControl.powerUpSuperUnlocked >= 2) {
	        GameControl.powerUps.Add("superpower");
	    }
	    
	    if(GameControl.powerUpMagnetUnlocked >= 2) {
	        GameControl.powerUps.Add("magnet");			
	    }
	}

	/// <summary>
	/// Calls StagesControl.ActivateObstacles with 4 after 0.1 seconds, which is after the cannon
	/// flags have been set in the trigger.
	/// </summary>
	IEnumerator StartCannonEnemies() {
		yield return new WaitForSeconds(0.1f);
		StagesControl.ActivateObstacles(4);		
	}

	/// <summary>
	/// Delays ChangeEnemy by at least one frame after the power-up flags are set.
	/// </summary>
	IEnumerator DestroyEnemies() {
		yield return new WaitForSeconds(0.01f);
		GameControl.ChangeEnemy();
	}

	/// <summary>
	/// Starts sweet in steps at least a frame apart: coins are flagged for checking, the sweet flag
	/// is set (which lets Update run the sweet setup), coins are reset, the coin mode is turned on,
	/// and then coins are started.
	/// </summary>
	IEnumerator ActivateSweet() {
		GameControl.obstaclesCheckCoins = true;
		
		yield return new WaitForSeconds(0.01f);
		GameControl.powerUpSweet = true;
		
		yield return new WaitForSeconds(0.01f);
		Coins.resetCoins = true;
		
		yield return new WaitForSeconds(0.01f);
		GameControl.powerUpSweetCoins = true;
		
		yield return new WaitForSeconds(0.01f);
		Coins.StartCoins();
	}

	// Ocean Cliff
	IEnumerator StopPowerUps() {
		// After one second, stops the loop sound, clears every power-up flag and its effects, and
		// shows the speed-up and weapon alerts again.
		yield return new WaitForSeconds(1f);
		
		audio.Stop();
		
		GameControl.powerUpShield = false;
		GameControl.powerUpSweet = false;
		GameControl.powerUpCannon = false;
		GameControl.powerUpLucky = false;
		GameControl.powerUpSuper = false;
		GameControl.powerUpMagnet = false;
		
		Player_Particles.resetParticles = true;
		Game_Alerts.resetPowerUpsAnimation = true;
		GameControl.showSpeedUpAndWeapon = true;
	}
	
	IEnumerator StartEnemiesMagnet() {
		// Resets coins, then selects a new enemy, each after a short wait.
		yield return new WaitForSeconds(0.02f);
		Coins.resetCoins = true;
		
		yield return new WaitForSeconds(0.01f);
		StagesControl.SelectEnemy();
	}
	
	IEnumerator DestroyCannon() {
		yield return new WaitForSeconds(0.01f);
		GameControl.powerUpCannonDestroy = false;
		
		yield return new WaitForSeconds(0.05f);
		GameControl.LooseItem();
		
		yield return new WaitForSeconds(0.05f);
		Coins.resetCoins = true;

		yield return new WaitForSeconds(0.05f);
        Instantiate(bonusItem, GameControl.playerPos, Quaternion.identity);

		GameControl.completeCoinsPlay = true;
		
		GameControl.velocityControl = GameControl.velocityPowerControl;
		
		yield return new WaitForSeconds(0.01f);
		GameControl.ChangeEnemy();
	}
	
	IEnumerator DestroySweet() {
		// Resets coins, then after another 0.1 s restores velocityControl to the speed saved when
		// sweet began.
		yield return new WaitForSeconds(0.1f);
		Coins.resetCoins = true;

		yield return new WaitForSeconds(0.1f);
		GameControl.velocityControl = GameControl.velocityPowerControl;	
	}

    IEnumerator HideHalo() {
        // Shows the halo for half a second, then hands it to the shrink in Update.
        JohnHalo.GetComponent<tk2dSprite>().renderer.enabled = true;
        yield return new WaitForSeconds(0.5f);
        
        johnHaloTrigger = true;
    }

	void HideHipsterAndMoustache() {
		// Hides the accessory overlay while a head start or transition clip plays. The next move
		// selection shows it again.
		if(GameControl.customMoustacheActive == 1) {
			Moustache.renderer.enabled = false;
		}
		else if(GameControl.customHipsterActive == 1) {
			Hipster.renderer.enabled = false;
		}
	}
}
