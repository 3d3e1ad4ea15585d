/*
 * Drives one stage run by reading and writing static flags on GameControl. It spawns enemies,
 * obstacle waves, coins, power-ups and speed-ups. Start loads the stage prefabs, sets the lane and
 * height constants for the device setting, and builds the first obstacle and coin pattern. Each
 * frame, Update checks the spawn timer and game flags and calls one of SelectVolador,
 * SelectCannon, SelectBarril or ActivateObstacles. Each spawn marks its pieces unavailable and
 * calls UpdateEnemiesSpawnControl, which shortens the spawn interval. The checks at the end of
 * Update make a group available again once all its pieces report back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stages control.
/// La classe que controla els escenaris.
/// </summary>

public class StagesControl : MonoBehaviour {

	/// <summary>
	/// Difficulty tier from 1 to 4, set by UpdateLevel. It caps how many cannons or barrels may
	/// fire per cycle and how many fliers spawn together. Start sets it to 1, and the spawn
	/// branches in Update skip while it is 0.
	/// </summary>
	public static int level;
	/// <summary>
	/// Lets showSpeedUpAndWeapon be raised only once per run, the first time the meter threshold in
	/// Update is passed.
	/// </summary>
	bool triggerSpeedUpAndWeapon = true;
	/// <summary>
	/// Guards StartCoroutine in Update, so at most one CallAgain coroutine waits at a time.
	/// </summary>
	private bool callAgain = true;

	/// <summary>
	/// True until the first coin run starts 60 meters past initialCoinMeters.
	/// </summary>
	private bool coinsFirst;
	/// <summary>
	/// Meter offset added to every distance threshold in Update. It is 0 normally and takes
	/// GameControl.utilityInitialMeters while a head start is active, so the thresholds count from
	/// where the head start ends.
	/// </summary>
	private float initialCoinMeters;

	/// <summary>
	/// Sign, -1 or 1, applied to the horizontal spacing of the second and third fliers on stage 0,
	/// so the group extends away from the nearer edge.
	/// </summary>
	public static float voladorLimit;
	/// <summary>
	/// Current enemy type used by Update: 1 flier, 2 cannon, 3 barrel. 4 means an obstacle wave was
	/// the last choice and nothing else spawns on that tick.
	/// </summary>
	public static int randyEnemy;
	/// <summary>
	/// Cannon picked by SelectCannon: 1 right-up, 2 left-up, 3 right-down, 4 left-down, 0 none
	/// available.
	/// </summary>
	static int cannon;
	/// <summary>
	/// Enemies spawned since the last obstacle wave. When it reaches obstacleLimit, SelectEnemy
	/// starts a wave.
	/// </summary>
	public static int obstacleCount;
	static int obstacleLimit;
	/// <summary>
	/// Time.time of the last spawn. Update compares Time.time minus this against levelControl.
	/// </summary>
	public static float levelLastUpdate;
	/// <summary>
	/// Seconds between timed spawns. It starts at 3.5 and shrinks with each spawn down to 0.5.
	/// </summary>
	public static float levelControl;
	/// <summary>
	/// Horizontal lane offset for stage 0 saws and coins. The three lanes are -obstaclesPosition, 0
	/// and +obstaclesPosition.
	/// </summary>
	static float obstaclesPosition;
	/// <summary>
	/// This and the three fields below are flier heights and horizontal spacings. Each set of four
	/// values doubles from one device branch in Start to the next.
	/// </summary>
	static float voldaoresPositionUp;
	static float voldaoresPositionDown;
	static float voldaoresDistance1;
	static float voldaoresDistance2;

	public static string enemiesMessage;

	/// <summary>
	/// Runs once when the stage loads. The GameControl calls come first so that the flags and run
	/// values are reset before spawning begins.
	/// </summary>
	void Start () {

		GameControl.loaderActive = false;
		GameControl.gameActive = true;
		GameControl.UpdateWeathers ();
		GameControl.UpdateMemoryVariables ();
		GameControl.ResetGameValues ();

		// deviceVersion picks the prefab size and the matching lane constants. For a value outside
		// 0 to 3, no prefab loads and the static constants keep whatever they last held.
		if (GameControl.deviceVersion == 0) {
			if (GameControl.selectedStage == 0) {
				Instantiate (Resources.Load ("Prefabs/RoyalCastleStage480Prefab"));
				Instantiate (Resources.Load ("Prefabs/RoyalCastleEnemies480Prefab"));
			} else if (GameControl.selectedStage == 1) {
				Instantiate (Resources.Load ("Prefabs/ChinaStage480Prefab"));
				Instantiate (Resources.Load ("Prefabs/ChinaEnemies480Prefab"));
			}
			// 0.45 here, 0.9 for versions 1 and 2, 1.8 for version 3: each step doubles all five
			// distances.
			obstaclesPosition = 0.45f; 
			voldaoresPositionUp = 0.4f;
			voldaoresPositionDown = 0.25f;
			voldaoresDistance1 = 0.175f;
			voldaoresDistance2 = 0.35f;
		} else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			if (GameControl.selectedStage == 0) {
				Instantiate (Resources.Load ("Prefabs/RoyalCastleStage1024Prefab"));
				Instantiate (Resources.Load ("Prefabs/RoyalCastleEnemies1024Prefab"));
			} else if (GameControl.selectedStage == 1) {
				Instantiate (Resources.Load ("Prefabs/ChinaStage1024Prefab"));
				Instantiate (Resources.Load ("Prefabs/ChinaEnemies1024Prefab"));
			}
			obstaclesPosition = 0.9f; 
			voldaoresPositionUp = 0.8f;
			voldaoresPositionDown = 0.5f;
			voldaoresDistance1 = 0.35f;
			voldaoresDistance2 = 0.7f;
		} else if (GameControl.deviceVersion == 3) {
			if (GameControl.selectedStage == 0) {
				Instantiate (Resources.Load ("Prefabs/RoyalCastleStage2048Prefab"));
				Instantiate (Resources.Load ("Prefabs/RoyalCastleEnemies2048Prefab"));
			} else if (GameControl.selectedStage == 1) {
				Instantiate (Resources.Load ("Prefabs/ChinaStage2048Prefab"));
				Instantiate (Resources.Load ("Prefabs/ChinaEnemies2048Prefab"));
			}
			obstaclesPosition = 1.8f;
			voldaoresPositionUp = 1.6f;
			voldaoresPositionDown = 1.0f;
			voldaoresDistance1 = 0.7f;
			voldaoresDistance2 = 1.4f;
		}
			
		level=1;
		coinsFirst=true;
		initialCoinMeters = 0;
		randyEnemy = 4;
		// Random.Range with ints excludes the upper bound, so the first obstacle wave comes after
		// 1 or 2 enemies. Later waves come after 2 or 3 (see SelectEnemy).
		obstacleLimit = Random.Range (1, 3);
		levelLastUpdate = Time.time;
		// The first timed spawn waits 3.5 seconds after the start conditions hold.
		levelControl = 3.5f;

			// Appends three saw lanes to GameControl.obstacles. Each step moves
			// obstacleSawsPosition to one of the other two lanes at random, so neighbouring
			// entries always differ. The comparisons are exact float equality, so a current
			// position that matches none of the three lanes adds nothing on that pass.
			for (int a = 0; a < 3; a++) {
				if (GameControl.obstacleSawsPosition == obstaclesPosition) {
					switch (Random.Range (0, 2)) {
					case 0:
						GameControl.obstacleSawsPosition = 0;
						GameControl.obstacles.Add (0f);
						break;
					case 1:
						GameControl.obstacleSawsPosition = -obstaclesPosition;
						GameControl.obstacles.Add (-obstaclesPosition);
						break;
					}
				} else if (GameControl.obstacleSawsPosition == 0) {
					switch (Random.Range (0, 2)) {
					case 0:
						GameControl.obstacleSawsPosition = obstaclesPosition;
						GameControl.obstacles.Add (obstaclesPosition);
						break;
					case 1:
						GameControl.obstacleSawsPosition = -obstaclesPosition;
						GameControl.obstacles.Add (-obstaclesPosition);
						break;
					}
				} else if (GameControl.obstacleSawsPosition == -obstaclesPosition) {
					switch (Random.Range (0, 2)) {
					case 0:
						GameControl.obstacleSawsPosition = obstaclesPosition;
						GameControl.obstacles.Add (obstaclesPosition);
						break;
					case 1:
						GameControl.obstacleSawsPosition = 0;
						GameControl.obstacles.Add (0f);
						break;
					}
				}
			}
			// A trailing centre entry gives the last saw a successor. The coin loop below reads
			// index i+1.
			GameControl.obstacles.Add (0f);

			// Derives one coin lane per adjacent obstacle pair, always the lane that neither
			// obstacle of the pair occupies. For example, with p = 0.45, obstacles [-0.45, 0.45,
			// 0, 0] give coins [0, -0.45, and a random one of ±0.45].
			GameControl.obstaclesCoins.Clear ();
			for (int i = 0; i < 3; i++) {
				if(GameControl.obstacles[i] == -obstaclesPosition) {
					if(GameControl.obstacles[i+1] == 0) {
						GameControl.obstaclesCoins.Add (obstaclesPosition);
					}
					if(GameControl.obstacles[i+1] == obstaclesPosition) {
						GameControl.obstaclesCoins.Add (0f);
					}
				}
				else if(GameControl.obstacles[i] == 0) {
					if(GameControl.obstacles[i+1] == -obstaclesPosition) {
						GameControl.obstaclesCoins.Add (obstaclesPosition);
					}
					// Two centre entries in a row can only occur at the trailing 0, so the free
					// side is picked at random.
					if(GameControl.obstacles[i+1] == 0) {
						switch (Random.Range (0, 2)) {
						case 0:
							GameControl.obstaclesCoins.Add (-obstaclesPosition);
							break;
						case 1:
							GameControl.obstaclesCoins.Add (obstaclesPosition);
							break;
						}
					}
					if(GameControl.obstacles[i+1] == obstaclesPosition) {
						GameControl.obstaclesCoins.Add (-obstaclesPosition);
					}
				}
				else if(GameControl.obstacles[i] == obstaclesPosition) {
					if(GameControl.obstacles[i+1] == 0) {
						GameControl.obstaclesCoins.Add (-obstaclesPosition);
					}
					if(GameControl.obstacles[i+1] == -obstaclesPosition) {
						GameControl.obstaclesCoins.Add (0f);
					}
				}
			}
	}

	/// <summary>
	/// Runs every frame. Spawning, power-up and speed-up timers run only while the game has started
	/// and is not finished, paused or celebrating a power-up. The availability checks at the bottom
	/// run on every frame.
	/// </summary>
	void Update () {

		if (GameControl.utilitySuperHeadStartActivate || GameControl.utilityHeadStartActivate) {
			initialCoinMeters = GameControl.utilityInitialMeters;
		}

		if (GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused && !GameControl.powerUpActivatedCelebration) {

				// The branches are exclusive, so on the frame the first coin run starts, no enemy
				// or obstacle is spawned.
				if (coinsFirst && GameControl.scoreMeters > (initialCoinMeters + 60)) {
					Coins.StartCoins ();
					coinsFirst = false;
				}
			else if (GameControl.powerUpCannon && GameControl.obstaclesAvailable) {
					ActivateObstacles(4);
				
				} else if (GameControl.obstaclesAvailable && (Time.time - levelLastUpdate) > levelControl && level != 0 && !GameControl.powerUpCannon && !GameControl.powerUpSweet && GameControl.scoreMeters > (initialCoinMeters + 150)) {

						// UpdateLevel runs first so that SelectEnemy and the spawners use the
						// current tier. When SelectEnemy leaves randyEnemy at 4, it has already
						// launched obstacles, so no branch below matches.
						UpdateLevel ();
						SelectEnemy ();

					if (randyEnemy == 1) {												//Volador
						SelectVolador (level);
					} else if (randyEnemy == 2) { 										//Cannon
						SelectCannon ();
					} else if (randyEnemy == 3) { 										//Barril
						SelectBarril (Random.Range (1, 3));
					}

			} else if (!GameControl.obstaclesAvailable && (Time.time - levelLastUpdate) > (levelControl*2) && level != 0 && !GameControl.powerUpCannon && !GameControl.powerUpSweet) {
					// While an obstacle wave is running, an extra stage-specific enemy still
					// spawns when twice the normal interval has passed.
					if (GameControl.selectedStage == 0) {
						SelectCannon ();
					} else if (GameControl.selectedStage == 1) {
						SelectVolador (level);
					}
				}
			// Power UP
			if (GameControl.powerUpShieldUnlocked >= 2 || GameControl.powerUpSweetUnlocked >= 2 || GameControl.powerUpCannonUnlocked >= 2 || GameControl.powerUpLuckyUnlocked >= 2 || GameControl.powerUpSuperUnlocked >= 2 || GameControl.powerUpMagnetUnlocked >= 2) {

				// The spawn timer counts only during eligible frames. paused time saved in
				// powerUpSpawnLastUpdatePaused is added back, and when the count reaches
				// powerUpSpawnControl, one power-up item is raised.
				if (!GameControl.powerUpActive && !GameControl.speedUpActive && GameControl.scoreMeters > (initialCoinMeters + 150) && !GameControl.powerUpActivated) {
				GameControl.powerUpSpawnLastUpdateCount = Time.time - GameControl.powerUpSpawnLastUpdate + GameControl.powerUpSpawnLastUpdatePaused;
					if (GameControl.powerUpSpawnLastUpdateCount >= GameControl.powerUpSpawnControl && !GameControl.speedUpActive) {
					GameControl.powerUpActive = true;
					GameControl.powerUpActiveOneTime = true;
					GameControl.UpdatePowerUpItem ();
				}
			} else {
					// While a power-up is unlocked but not eligible, the start time follows
					// Time.time, so the wait restarts once the conditions hold again.
					GameControl.powerUpSpawnLastUpdate = Time.time;
				}
			}

			// Cooldown SpeedUp
			if (!GameControl.speedUpActive && !GameControl.powerUpActive && GameControl.scoreMeters > (initialCoinMeters + 150) && GameControl.speedUpLimitCount < 3 && !GameControl.powerUpActivated) {
				// Same timing scheme as the power-up above, but at most three speed-ups are
				// counted per run through speedUpLimitCount.
				GameControl.speedUpSpawnLastUpdateCount = Time.time - GameControl.speedUpSpawnLastUpdate + GameControl.speedUpSpawnLastUpdatePaused;
				if(GameControl.speedUpSpawnLastUpdateCount >= GameControl.speedUpSpawnControl && !GameControl.powerUpActive) {
				GameControl.speedUpActive = true;
				GameControl.speedUpActiveOneTime = true;
				GameControl.UpdateSpeedUpItem ();
				}
			} else {
					// Runs whenever the speed-up conditions fail, including when three have
					// already spawned, which keeps the start time current.
					GameControl.speedUpSpawnLastUpdate = Time.time;
				}

			if (callAgain) {
				StartCoroutine (CallAgain());
			}

			if (GameControl.scoreMeters > (initialCoinMeters + 130) && triggerSpeedUpAndWeapon && GameControl.velocityResetUtility == 0) {
				GameControl.showSpeedUpAndWeapon=true;
				triggerSpeedUpAndWeapon=false;
			}

	} else if (GameControl.gameFinished) {
		// Stops pending ActivateVoladores and CallAgain waits. A stopped CallAgain leaves
		// callAgain false.
		StopAllCoroutines ();
		}

		// Only when all three fliers report available, the group is reopened after a 0.1-second
		// delay. Clearing the check flag stops this from starting a second coroutine on the next
		// frame.
		if (GameControl.voladoresCheckAvailability && GameControl.volador_01_Available && GameControl.volador_02_Available && GameControl.volador_03_Available) {
			StartCoroutine (ActivateVoladores ());
			GameControl.voladoresCheckAvailability = false;
		}

		// Resetting the count here ends a cannon cycle, so SelectCannon may again fire up to
		// `level` cannons.
		if (GameControl.cannon_Left_Up_Available && GameControl.cannon_Right_Up_Available && GameControl.cannon_Left_Down_Available && GameControl.cannon_Right_Down_Available) {
			GameControl.cannonsAvailableCount = 0;
		}

		if (GameControl.barril_LTR_Available && GameControl.barril_RTL_Available) {
			GameControl.barrelsAvailableCount = 0;
		}

		// When all three obstacles have finished, obstacles can be chosen again and coins may be
		// placed for them.
		if (GameControl.obstaclesCheckAvailability && GameControl.obstacle1Available && GameControl.obstacle2Available && GameControl.obstacle3Available) {
			GameControl.obstaclesAvailable = true;
			GameControl.obstaclesCheckAvailability = false;
			GameControl.obstaclesCheckCoins = true;
		}

	}

	/// <summary>
	/// Picks a free cannon and fires it if the per-cycle cap allows. The Destroy flags are cleared
	/// first so that a fired cannon and ball are not flagged for removal at launch.
	/// </summary>
	void SelectCannon() {
	
		GameControl.cannon_Ball_Right_Down_Destroy = false;
		GameControl.cannon_Ball_Right_Up_Destroy = false;
		GameControl.cannon_Ball_Left_Down_Destroy = false;
		GameControl.cannon_Ball_Left_Up_Destroy = false;

		GameControl.cannon_Right_Down_Destroy = false;
		GameControl.cannon_Right_Up_Destroy = false;
		GameControl.cannon_Left_Down_Destroy = false;
		GameControl.cannon_Left_Up_Destroy = false;
		if (GameControl.selectedStage == 0) {
			// The random case chooses which cannon is tried first, followed by a fixed fallback
			// order. cannon becomes 0 when all four are busy.
			switch (Random.Range (0, 4)) {
			case 0:
				if (GameControl.cannon_Left_Down_Available) {
					cannon = 4;
				} else if (GameControl.cannon_Left_Up_Available) {
					cannon = 2;
				} else if (GameControl.cannon_Right_Up_Available) {
					cannon = 1;
				} else if (GameControl.cannon_Right_Down_Available) {
					cannon = 3;
				} else
					cannon = 0;
				break;
			case 1:
				if (GameControl.cannon_Left_Up_Available) {
					cannon = 2;
				} else if (GameControl.cannon_Left_Down_Available) {
					cannon = 4;
				} else if (GameControl.cannon_Right_Up_Available) {
					cannon = 1;
				} else if (GameControl.cannon_Right_Down_Available) {
					cannon = 3;
				} else
					cannon = 0;
				break; 
			case 2:
				if (GameControl.cannon_Right_Up_Available) {
					cannon = 1;
				} else if (GameControl.cannon_Left_Up_Available) {
					cannon = 2;
				} else if (GameControl.cannon_Left_Down_Available) {
					cannon = 4;
				} else if (GameControl.cannon_Right_Down_Available) {
					cannon = 3;
				} else
					cannon = 0;
				break;
			case 3:
				if (GameControl.cannon_Right_Down_Available) {
					cannon = 3;
				} else if (GameControl.cannon_Right_Up_Available) {
					cannon = 1;
				} else if (GameControl.cannon_Left_Up_Available) {
					cannon = 2;
				} else if (GameControl.cannon_Left_Down_Available) {
					cannon = 4;
				} else
					cannon = 0;
				break;
		}
		} else if (GameControl.selectedStage == 1) {
			// Stage 1 uses only the right-up cannon.
			if (GameControl.cannon_Right_Up_Available) {
				cannon = 1;
			} else cannon = 0;
		}
		// The cap compares the count in this cycle with the tier. With level 2, the counts 0 and 1
		// fire and the count 2 does not. The count still rises, and Update resets it once all four
		// cannons are available.
		if (GameControl.cannonsAvailableCount < level) {
			switch (cannon) {
			case 1:
				GameControl.cannon_Right_Up_Active = true;
				GameControl.cannon_Right_Up_Initialize = true;
				GameControl.cannon_Right_Up_Available = false;
				UpdateEnemiesSpawnControl();
				break;
			case 2:
				GameControl.cannon_Left_Up_Active = true;
				GameControl.cannon_Left_Up_Initialize = true;
				GameControl.cannon_Left_Up_Available = false;
				UpdateEnemiesSpawnControl();
				break;
			case 3:
				GameControl.cannon_Right_Down_Active = true;
				GameControl.cannon_Right_Down_Initialize = true;
				GameControl.cannon_Right_Down_Available = false;
				UpdateEnemiesSpawnControl();
				break;
			case 4:
				GameControl.cannon_Left_Down_Active = true;
				GameControl.cannon_Left_Down_Initialize = true;
				GameControl.cannon_Left_Down_Available = false;
				UpdateEnemiesSpawnControl();
				break;
			}
		}
		// Counts the attempt even when nothing fired (cannon 0 or cap reached).
		GameControl.cannonsAvailableCount++;
		if (Coins.coinsAvailable && !GameControl.obstaclesCheckAvailability) {
			Coins.StartCoins ();
		}
	}

	/// <summary>
	/// The parameter shadows the static level. It sets positions for one to three fliers from the
	/// player's x and marks them active. When the flier group is still busy, it falls back to
	/// SelectEnemy, which only rerolls the type for the next tick.
	/// </summary>
	public static void SelectVolador (int level) {

		GameControl.volador_01_Destroy = false;
		GameControl.volador_02_Destroy = false;
		GameControl.volador_03_Destroy = false;
	
		if (GameControl.voladores_Available) {
			// The player's current x becomes the column of the first flier.
			GameControl.voladorPos = GameControl.playerPos.x; // Sense detectar el marge

			if (GameControl.selectedStage == 0) {
				// For level 2, a player within voldaoresDistance1 of voladorLimitX makes the
				// second flier go left. For example, with a limit of 2 and a distance of 0.35, a
				// player at 1.8 is past 1.65 and gets -1. For level 1, voladorLimit is not changed
				// here and is not used.
				if (level == 2) { //Segon nivell = dos voladors (4 posibilitats, la resta son inversives)
					if (GameControl.voladorPos > GameControl.voladorLimitX - voldaoresDistance1) { 
						voladorLimit = -1;
					} else {
						voladorLimit = 1;
					}
				} else if (level == 3 || level == 4) { //Tercer nivell = tres voladors (2 posibilitats, la resta son inversives)
					if (GameControl.voladorPos > GameControl.voladorLimitX - voldaoresDistance2) { 
						voladorLimit = -1;
					} else {
						voladorLimit = 1;
					}
				}
				// Eight cases, two per height: the heights up, down, -up and -down each have a
				// chance of 1/4.
				if (level == 1) {
					switch (Random.Range (0, 8)) {
					case 0:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, voldaoresPositionUp, 0); //Segona i tercera posicio inversives
						break;
					case 1:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, voldaoresPositionDown, 0);
						break;
					case 2:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, voldaoresPositionUp, 0);
						break;
					case 3:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, voldaoresPositionDown, 0);
						break;
					case 4:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, -voldaoresPositionUp, 0);
						break;
					case 5:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, -voldaoresPositionDown, 0);
						break;
					case 6:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, -voldaoresPositionUp, 0);
						break;
					case 7:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, -voldaoresPositionDown, 0);
						break;
					}
					GameControl.volador_01_Active = true;
					GameControl.volador_01_Active_OneTime = true;
					GameControl.volador_01_Available = false;
				} else if (level == 2) {
					// Two fliers, one at the player's x and one offset by distance1 ×
					// voladorLimit. Their heights always have opposite signs. Which of position 01
					// or 02 takes the player column alternates by case.
					switch (Random.Range (0, 8)) {
					case 0:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, voldaoresPositionUp, 0);
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), -voldaoresPositionDown, 0);
						break;
					case 1:
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos, voldaoresPositionDown, 0);
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), -voldaoresPositionDown, 0);
						break;
					case 2:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, voldaoresPositionUp, 0);
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), -voldaoresPositionUp, 0);
						break;
					case 3:
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos, voldaoresPositionDown, 0);
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), -voldaoresPositionUp, 0);
						break;
					case 4:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, -voldaoresPositionUp, 0);
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), voldaoresPositionDown, 0);
						break;
					case 5:
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos, -voldaoresPositionDown, 0);
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), voldaoresPositionDown, 0);
						break;
					case 6:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, -voldaoresPositionUp, 0);
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), voldaoresPositionUp, 0);
						break;
					case 7:
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos, -voldaoresPositionDown, 0);
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), voldaoresPositionUp, 0);
						break;
					}
					GameControl.volador_01_Active = true;
					GameControl.volador_01_Active_OneTime = true;
					GameControl.volador_01_Available = false;
					GameControl.volador_02_Active = true;
					GameControl.volador_02_Active_OneTime = true;
					GameControl.volador_02_Available = false;
				} else if (level >= 3) {
					switch (Random.Range (0, 8)) {
					case 0:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, voldaoresPositionUp, 0);
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), -voldaoresPositionDown, 0);
						GameControl.voladorPosition03 = new Vector3 (GameControl.voladorPos + (voldaoresDistance2 * voladorLimit), voldaoresPositionDown, 0);
						break;
					case 1:
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos, voldaoresPositionDown, 0);
						GameControl.voladorPosition03 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), -voldaoresPositionDown, 0);
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos + (voldaoresDistance2 * voladorLimit), voldaoresPositionUp, 0);
						break;
					case 2:
						GameControl.voladorPosition03 = new Vector3 (GameControl.voladorPos, voldaoresPositionUp, 0);
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), -voldaoresPositionUp, 0);
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos + (voldaoresDistance2 * voladorLimit), voldaoresPositionDown, 0);
						break;
					case 3:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, voldaoresPositionDown, 0);
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), -voldaoresPositionUp, 0);
						GameControl.voladorPosition03 = new Vector3 (GameControl.voladorPos + (voldaoresDistance2 * voladorLimit), voldaoresPositionUp, 0);
						break;
					case 4:
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos, -voldaoresPositionUp, 0);
						GameControl.voladorPosition03 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), voldaoresPositionDown, 0);
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos + (voldaoresDistance2 * voladorLimit), -voldaoresPositionDown, 0);
						break;
					case 5:
						GameControl.voladorPosition03 = new Vector3 (GameControl.voladorPos, -voldaoresPositionDown, 0);
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), voldaoresPositionDown, 0);
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos + (voldaoresDistance2 * voladorLimit), -voldaoresPositionUp, 0);
						break;
					case 6:
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, -voldaoresPositionUp, 0);
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), voldaoresPositionUp, 0);
						GameControl.voladorPosition03 = new Vector3 (GameControl.voladorPos + (voldaoresDistance2 * voladorLimit), -voldaoresPositionDown, 0);
						break;
					case 7:
						GameControl.voladorPosition02 = new Vector3 (GameControl.voladorPos, -voldaoresPositionDown, 0);
						GameControl.voladorPosition03 = new Vector3 (GameControl.voladorPos + (voldaoresDistance1 * voladorLimit), voldaoresPositionUp, 0);
						GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos + (voldaoresDistance2 * voladorLimit), -voldaoresPositionUp, 0);
						break;
					}
					GameControl.volador_01_Active = true;
					GameControl.volador_01_Active_OneTime = true;
					GameControl.volador_01_Available = false;
					GameControl.volador_02_Active = true;
					GameControl.volador_02_Active_OneTime = true;
					GameControl.volador_02_Available = false;
					GameControl.volador_03_Active = true;
					GameControl.volador_03_Active_OneTime = true;
					GameControl.volador_03_Available = false;
				}
			} else if (GameControl.selectedStage == 1) {
		
				// On stage 1, only voladorPosition01 is written, at the upper height and clamped
				// to ±voladorLimitX. The level only decides how many fliers are activated.
				if (GameControl.voladorPos > GameControl.voladorLimitX){ //Limita el volador a la posicio màxima del volador quan s'escapa del marge
					GameControl.voladorPosition01 = new Vector3 (GameControl.voladorLimitX, voldaoresPositionUp, 0);
				} else if (GameControl.voladorPos < -GameControl.voladorLimitX){//Limita el volador a la posicio màxima del volador quan s'escapa del marge
					GameControl.voladorPosition01 = new Vector3 (-GameControl.voladorLimitX, voldaoresPositionUp, 0);
				} else {
					GameControl.voladorPosition01 = new Vector3 (GameControl.voladorPos, voldaoresPositionUp, 0);
				}
				if (level == 1) {
					GameControl.volador_01_Active = true;
					GameControl.volador_01_Active_OneTime = true;
					GameControl.volador_01_Available = false;
				} else if (level == 2) {
					GameControl.volador_01_Active = true;
					GameControl.volador_01_Active_OneTime = true;
					GameControl.volador_01_Available = false;
					GameControl.volador_02_Active = true;
					GameControl.volador_02_Active_OneTime = true;
					GameControl.volador_02_Available = false;
				} else if (level >= 3) {
					GameControl.volador_01_Active = true;
					GameControl.volador_01_Active_OneTime = true;
					GameControl.volador_01_Available = false;
					GameControl.volador_02_Active = true;
					GameControl.volador_02_Active_OneTime = true;
					GameControl.volador_02_Available = false;
					GameControl.volador_03_Active = true;
					GameControl.volador_03_Active_OneTime = true;
					GameControl.volador_03_Available = false;
				}
			}
			// Closes the group until Update sees all three fliers available again.
			GameControl.voladores_Available = false;
			GameControl.voladoresCheckAvailability = true;
			if (Coins.coinsAvailable && !GameControl.obstaclesCheckAvailability) {
				Coins.StartCoins ();
			}
			UpdateEnemiesSpawnControl();
		} else {
			SelectEnemy ();
		}
	}

	/// <summary>
	/// side 1 tries the right-to-left barrel first and side 2 the left-to-right one; either falls
	/// back to the other. The cap and counter work like those in SelectCannon and are reset in
	/// Update when both barrels are free.
	/// </summary>
	public static void SelectBarril (int side) {
		GameControl.barril_RTL_Destroy = false;
		GameControl.barril_LTR_Destroy = false;
		if (GameControl.barrelsAvailableCount < level) {
			switch (side) {
			case 1:
				if (GameControl.barril_RTL_Available) {
					GameControl.barril_RTL_Active = true;
					GameControl.barril_RTL_Initialize = true;
					GameControl.barril_RTL_Available = false;
					UpdateEnemiesSpawnControl ();
				} else if (GameControl.barril_LTR_Available) {
					GameControl.barril_LTR_Active = true;
					GameControl.barril_LTR_Initialize = true;
					GameControl.barril_LTR_Available = false;
					UpdateEnemiesSpawnControl();
				}
				break;
			case 2:
				if (GameControl.barril_LTR_Available) {
					GameControl.barril_LTR_Active = true;
					GameControl.barril_LTR_Initialize = true;
					GameControl.barril_LTR_Available = false;
					UpdateEnemiesSpawnControl();
				} else if (GameControl.barril_RTL_Available) {
					GameControl.barril_RTL_Active = true;
					GameControl.barril_RTL_Initialize = true;
					GameControl.barril_RTL_Available = false;
					UpdateEnemiesSpawnControl();
				}
				break;
			}
		}
		// Counts the attempt even when both barrels were busy or the cap was reached.
		GameControl.barrelsAvailableCount ++;
		if (Coins.coinsAvailable && !GameControl.obstaclesCheckAvailability) {
			Coins.StartCoins ();
		}
	}

	/// <summary>
	/// The parameter shadows the static level and sets the repetitions of the wave. It needs both
	/// free obstacles and available coins; otherwise it defers to SelectEnemy. Within SelectEnemy's
	/// wave branch, the count has just been reset, so that call cannot start another wave.
	/// </summary>
	public static void ActivateObstacles (int level) {

		GameControl.obstacle1Destroy = false;
		GameControl.obstacle2Destroy = false;
		GameControl.obstacle3Destroy = false;

		if (GameControl.obstaclesAvailable && Coins.coinsAvailable) {
				if (GameControl.selectedStage == 0) {
					// Rebuilds the pattern from scratch: level × 3 saw lanes, then a trailing 0.
					// For example, level 2 gives 7 entries and 6 coins.
					GameControl.obstacles.Clear ();
					GameControl.obstacleRepetition = level;

					for (int a = 0; a < GameControl.obstacleRepetition * 3; a++) {
						if (GameControl.obstacleSawsPosition == obstaclesPosition) {
							switch (Random.Range (0, 2)) {
							case 0:
								GameControl.obstacleSawsPosition = 0;
								GameControl.obstacles.Add (0f);
								break;
							case 1:
								GameControl.obstacleSawsPosition = -obstaclesPosition;
								GameControl.obstacles.Add (-obstaclesPosition);
								break;
							}
						} else if (GameControl.obstacleSawsPosition == 0) {
							switch (Random.Range (0, 2)) {
							case 0:
								GameControl.obstacleSawsPosition = obstaclesPosition;
								GameControl.obstacles.Add (obstaclesPosition);
								break;
							case 1:
								GameControl.obstacleSawsPosition = -obstaclesPosition;
								GameControl.obstacles.Add (-obstaclesPosition);
								break;
							}
						} else if (GameControl.obstacleSawsPosition == -obstaclesPosition) {
							switch (Random.Range (0, 2)) {
							case 0:
								GameControl.obstacleSawsPosition = obstaclesPosition;
								GameControl.obstacles.Add (obstaclesPosition);
								break;
							case 1:
								GameControl.obstacleSawsPosition = 0;
								GameControl.obstacles.Add (0f);
								break;
							}
						}
					}
					GameControl.obstacles.Add (0f);

					GameControl.obstaclesCoins.Clear ();
					// Same pair rule as in Start: each coin takes the lane neither neighbouring
					// obstacle uses.
					for (int i = 0; i < GameControl.obstacleRepetition * 3; i++) {
						if ((float)GameControl.obstacles [i] == -obstaclesPosition) {
							if ((float)GameControl.obstacles [i + 1] == 0) {
								GameControl.obstaclesCoins.Add (obstaclesPosition);
							}
							if ((float)GameControl.obstacles [i + 1] == obstaclesPosition) {
								GameControl.obstaclesCoins.Add (0f);
							}
						} else if ((float)GameControl.obstacles [i] == 0) {
							if ((float)GameControl.obstacles [i + 1] == -obstaclesPosition) {
								GameControl.obstaclesCoins.Add (obstaclesPosition);
							}
							if ((float)GameControl.obstacles [i + 1] == 0) {
								switch (Random.Range (0, 2)) {
								case 0:
									GameControl.obstaclesCoins.Add (-obstaclesPosition);
									break;
								case 1:
									GameControl.obstaclesCoins.Add (obstaclesPosition);
									break;
								}
							}
							if ((float)GameControl.obstacles [i + 1] == obstaclesPosition) {
								GameControl.obstaclesCoins.Add (-obstaclesPosition);
							}
						} else if ((float)GameControl.obstacles [i] == obstaclesPosition) {
							if ((float)GameControl.obstacles [i + 1] == 0) {
								GameControl.obstaclesCoins.Add (-obstaclesPosition);
							}
							if ((float)GameControl.obstacles [i + 1] == -obstaclesPosition) {
								GameControl.obstaclesCoins.Add (0f);
							}
						}
					}
				}
				else if (GameControl.selectedStage == 1) { // CHINA STAGE
					// Stage 1 places no saws. It picks one of two lamp layouts at random and flags
					// its sound.
					GameControl.obstacleRepetition = level;
					switch (Random.Range (1, 3)) {
					case 1:
						GameControl.obstacleLampsPosition = true;
						break;
					case 2:
						GameControl.obstacleLampsPosition = false;
						break;
					}
					StagesSounds.enemy4_SoundPlay = true;
			}
					// Marks all three obstacles busy and resets their repetition counters. Update
					// turns obstaclesAvailable back on only after all three report available.
					GameControl.obstaclesCheckCoins = false;
					GameControl.obstaclesAvailable = false;
					GameControl.obstaclesCheckAvailability = true;
					GameControl.obstacle1Available = false;
					GameControl.obstacle1AvailableOneTime = true;
					GameControl.obstacle1RepetitionCount = 0;
					GameControl.obstacle2Available = false;
					GameControl.obstacle2AvailableOneTime = true;
					GameControl.obstacle2RepetitionCount = 0;
					GameControl.obstacle3Available = false;
					GameControl.obstacle3AvailableOneTime = true;
					GameControl.obstacle3RepetitionCount = 0;
					Coins.StartCoins ();
					UpdateEnemiesSpawnControl();
		} else {
			SelectEnemy ();
		}
	}

	/// <summary>
	/// The 0.1-second wait delays reopening the flier group after the last flier returns.
	/// </summary>
	private IEnumerator ActivateVoladores() {
		yield return new WaitForSeconds (0.1f);
				GameControl.voladores_Available = true;
	}

	/// <summary>
	/// Super power-up forces 4, a head start forces 2, otherwise the tier comes from distance
	/// bands. With a second threshold of 1000, distances between 1000 and 2000 give 3 and distances
	/// beyond 2000 give 4. A distance exactly on a threshold, or 8 or less, matches no band and
	/// keeps the previous level.
	/// </summary>
	void UpdateLevel() {
		if (GameControl.powerUpSuper) {
			level = 4;
		} else if (GameControl.utilitySuperHeadStartActivate || GameControl.utilityHeadStartActivate) {
			level = 2;
		} else if (GameControl.scoreMeters > 8 && GameControl.scoreMeters < GameControl.castleFirstChangeBackground) {
			level = 1;
		} else if (GameControl.scoreMeters > GameControl.castleFirstChangeBackground && GameControl.scoreMeters < GameControl.castleSecondChangeBackground) {
			level = 2;
		} else if (GameControl.scoreMeters > GameControl.castleSecondChangeBackground && GameControl.scoreMeters < (GameControl.castleSecondChangeBackground*2)) {
			level = 3;
		} else if (GameControl.scoreMeters > (GameControl.castleSecondChangeBackground*2)) {
			level = 4;
		}
	}

	/// <summary>
	/// Before a wave is due, and without the cannon power-up, picks a type different from the last
	/// one (from 4, any of the three) and counts it.
	/// </summary>
	public static void SelectEnemy() {
		if (obstacleCount < obstacleLimit && !GameControl.powerUpCannon) {
			if (randyEnemy == 1) {
				switch (Random.Range (0, 2)) {
				case 0:
					randyEnemy = 2;
					break;
				case 1:
					randyEnemy = 3;
					break;
				}
			} else if (randyEnemy == 2) {
				switch (Random.Range (0, 2)) {
				case 0:
					randyEnemy = 1;
					break;
				case 1:
					randyEnemy = 3;
					break;
				}
			} else if (randyEnemy == 3) {
				switch (Random.Range (0, 2)) {
				case 0:
					randyEnemy = 1;
					break;
				case 1:
					randyEnemy = 2;
					break;
				}
			} else if (randyEnemy == 4) {
				switch (Random.Range (0, 3)) {
				case 0:
					randyEnemy = 1;
					break;
				case 1:
					randyEnemy = 2;
					break;
				case 2:
					randyEnemy = 3;
					break;
				}
			}
			obstacleCount ++;
		} else if (obstacleCount >= obstacleLimit && !GameControl.powerUpMagnet) {
			// Reached when the count hits the limit and the magnet power-up is off.
			// Random.Range(1, level + 1) gives a wave of 1 to level repetitions.
			randyEnemy = 4;
			obstacleCount = 0;
			obstacleLimit = Random.Range(2,4);
			// Trigger instant de Level no Obstacle
			levelLastUpdate = Time.time;
			ActivateObstacles(Random.Range(1,level+1));
		} else {	// SPAWN UN TERCI AL AZAR PER QUE UN SEGON TERCI PUGUI ESTAR ACTIU DURANT L'ACTIVACIO DE L'OBSTACLE....
			// Reached when the cannon power-up is on below the limit, or when the magnet blocks a
			// due wave. It picks any of the three types and leaves the count alone.
			switch (Random.Range(0, 3)) {
				case 0:
					randyEnemy = 1;
					break;
				case 1:
					randyEnemy = 2;
					break;
				case 2:
					randyEnemy = 3;
					break;
			}
		}
	}

	/// <summary>
	/// Shortens the spawn interval with smaller steps as it drops: 0.1 down to 2, 0.05 down to 1.5,
	/// 0.025 down to 1, 0.0125 down to 0.5. Starting at 3.5, it takes about 15, 10, 20 and 40
	/// spawns. Float rounding can shift the boundary step by one.
	/// </summary>
	public static void UpdateEnemiesSpawnControl(){
		if (levelControl>2) {
			levelControl-=0.1f;
		} else if (levelControl>1.5f && levelControl<=2) {
			levelControl-=0.05f;
		} else if (levelControl>1 && levelControl<=1.5f) {
			levelControl-=0.025f;
		} else if (levelControl>0.5f && levelControl<=1) {
			levelControl-=0.0125f;
		} else if (levelControl<=0.5f) {
			levelControl=0.5f;
		}
		// Restarts the timer so that the next timed spawn waits the new interval.
		levelLastUpdate = Time.time;
	}

	/// <summary>
	/// Clears callAgain at once and sets it back after one second.
	/// </summary>
	private IEnumerator CallAgain() {
		callAgain = false;
		yield return new WaitForSeconds(1);
		callAgain = true;
	}
}
