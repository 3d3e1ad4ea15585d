/*
 * Loads saved progress from PlayerPrefs into GameControl's static fields and resets the state used
 * by the menu, each game run and the store. A Facebook login flow sits alongside, and it requests
 * read permissions and then publish permissions. Its handlers subscribe to FacebookManager events
 * and remove themselves when they run. The login saves the user id, raises
 * insertFacebookUserInDatabase and tells the active screen of the result through static flags. A
 * score upload to Facebook and the score server runs only when both publish flags are set.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.Text;

public partial class GameControl : MonoBehaviour {
	// General Values
	// ------------------------------------------------------------------
	// ------------------------------------------------------------------

	//Update memory variables
	public static void UpdateMemoryVariables(){

		// Each value is a straight read, and PlayerPrefs.GetInt returns 0 for a key never saved,
		// so a fresh install loads zeros everywhere.
		facebookUserId = PlayerPrefs.GetString("FacebookUserId");
		
		languageSelection = PlayerPrefs.GetInt("LanguageSelection");
		buttonSoundOnOff = PlayerPrefs.GetInt("SoundGeneral");
		buttonSoundFxOnOff = PlayerPrefs.GetInt("SoundFx");
		controlTypeSelection = PlayerPrefs.GetInt("ControlTypeSelection");

		selectedStage = PlayerPrefs.GetInt("SelectedStage");

		// load Stage back objects
		if(selectedStage == 0){
			
			// Only stages 0 and 1 have keys; any other selectedStage leaves these three fields as
			// they were.
			stageCurrentInterval = PlayerPrefs.GetInt("RoyalCastlePriceCount");
			stageLastInterval = PlayerPrefs.GetInt("RoyalCastleLastPriceCount");
			
			unlockMaxPriceMeters = PlayerPrefs.GetInt("RoyalUnlockMaxPriceMeters");
			
		} else if(selectedStage == 1){
			
			stageCurrentInterval = PlayerPrefs.GetInt("DragonsTemplePriceCount");
			stageLastInterval = PlayerPrefs.GetInt("DragonsTempleLastPriceCount");
			
			unlockMaxPriceMeters = PlayerPrefs.GetInt("DragonsUnlockMaxPriceMeters");

		}
		
		// load missions
		
		checkMission1 = PlayerPrefs.GetInt("CheckMission1");
		checkMission2 = PlayerPrefs.GetInt("CheckMission2");
		checkMission3 = PlayerPrefs.GetInt("CheckMission3");
		checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
		validateMission13 = PlayerPrefs.GetInt("ValidateMission13");

 		// RoyalCastle Stats
		
		royalHighScore = PlayerPrefs.GetInt("RoyalHighScore");
		royalLongestFall = PlayerPrefs.GetInt("RoyalLongestFall");
		royalMostCoins = PlayerPrefs.GetInt("RoyalMostCoins");
		royalTotalMeters = PlayerPrefs.GetInt("RoyalTotalMeters");
		royalMissionsCompleted = PlayerPrefs.GetInt("RoyalMissionsCompleted");
		
		// DragonsTemple Stats
		
		chinaHighScore = PlayerPrefs.GetInt("ChinaHighScore");
		chinaLongestFall = PlayerPrefs.GetInt("ChinaLongestFall");
		chinaMostCoins = PlayerPrefs.GetInt("ChinaMostCoins");
		chinaTotalMeters = PlayerPrefs.GetInt("ChinaTotalMeters");
		chinaMissionsCompleted = PlayerPrefs.GetInt("ChinaMissionsCompleted");

		distanceTraveled = PlayerPrefs.GetInt("DistanceTraveled");
		coinsCollected = PlayerPrefs.GetInt("CoinsCollected");
		statsTotalTimePlayed = PlayerPrefs.GetFloat("TimePlaying");
		totalPlays = PlayerPrefs.GetInt("TotalPlays");
		royalTotalPlays = PlayerPrefs.GetInt("RoyalTotalPlays");
		chinaTotalPlays = PlayerPrefs.GetInt("ChinaTotalPlays");

		priceUnlocked = PlayerPrefs.GetInt("PriceUnlocked");
		priceCount = PlayerPrefs.GetInt("ItemPriceCount");
		multiplier = PlayerPrefs.GetInt("Multiplier");

		totalCoins = PlayerPrefs.GetInt("TotalCoins");

		if(selectedStage == 0){
			
			// initialMeters takes the saved total meters of the selected stage, the same value
			// read into royalTotalMeters or chinaTotalMeters above.
			initialMeters = PlayerPrefs.GetInt("RoyalTotalMeters");
			
		} else if (selectedStage == 1){
			
			initialMeters = PlayerPrefs.GetInt("ChinaTotalMeters");
		}


		unlockCoinsMetersMin = PlayerPrefs.GetInt("UnlockCoinsMin");
		unlockCoinsMetersMax = PlayerPrefs.GetInt("UnlockCoinsMax");

		chinaAvailable = PlayerPrefs.GetInt("UnlockChina");
		chinaUnlockAnimation = PlayerPrefs.GetInt("UnlockChinaAnimation");
		chinaUnlockAnimationButton = PlayerPrefs.GetInt("UnlockChinaAnimationButton");

		sacredRuinsAvailable = PlayerPrefs.GetInt("UnlockSacredRuins");
		sacredRuinsUnlockAnimation = PlayerPrefs.GetInt("UnlockSacredRuinsAnimation");
		sacredRuinsUnlockAnimationButton = PlayerPrefs.GetInt("UnlockSacredRuinsAnimationButton");

		powerUpShieldUnlocked = PlayerPrefs.GetInt("UnlockShield");
		powerUpShieldLenght = PlayerPrefs.GetInt("ShieldLenght");

		powerUpSuperUnlocked = PlayerPrefs.GetInt("UnlockSuper");
		powerUpSuperLenght = PlayerPrefs.GetInt("SuperLenght");
		
		powerUpLuckyUnlocked = PlayerPrefs.GetInt("UnlockLucky");
		powerUpLuckyLenght = PlayerPrefs.GetInt("LuckyLenght");
		
		powerUpSweetUnlocked = PlayerPrefs.GetInt("UnlockSweet");
		powerUpSweetLenght = PlayerPrefs.GetInt("SweetLenght");
		
		powerUpMagnetUnlocked = PlayerPrefs.GetInt("UnlockMagnet");
		powerUpMagnetLenght = PlayerPrefs.GetInt("MagnetLenght");
		
		powerUpCannonUnlocked = PlayerPrefs.GetInt("UnlockCannon");
		powerUpCannonLenght = PlayerPrefs.GetInt("CannonLenght");


		customSquirrelActive = PlayerPrefs.GetInt("CustomSquirrelActive");
		customSquirrelUnlocked = PlayerPrefs.GetInt("CustomSquirrelUnlocked");
		
		customPigActive = PlayerPrefs.GetInt("CustomPigActive");
		customPigUnlocked = PlayerPrefs.GetInt("CustomPigUnlocked");
		
		customFrogActive = PlayerPrefs.GetInt("CustomFrogActive");
		customFrogUnlocked = PlayerPrefs.GetInt("CustomFrogUnlocked");
		
		customKoalaActive = PlayerPrefs.GetInt("CustomKoalaActive");
		customKoalaUnlocked = PlayerPrefs.GetInt("CustomKoalaUnlocked");
		
		customHippoActive = PlayerPrefs.GetInt("CustomHippoActive");
		customHippoUnlocked = PlayerPrefs.GetInt("CustomHippoUnlocked");
		
		customPandaActive = PlayerPrefs.GetInt("CustomPandaActive");
		customPandaUnlocked = PlayerPrefs.GetInt("CustomPandaUnlocked");
		
		customYetiActive = PlayerPrefs.GetInt("CustomYetiActive");
		customYetiUnlocked = PlayerPrefs.GetInt("CustomYetiUnlocked");
		
		customHipsterActive = PlayerPrefs.GetInt("CustomHipsterActive");
		customHipsterUnlocked = PlayerPrefs.GetInt("CustomHipsterUnlocked");
		
		customMoustacheActive = PlayerPrefs.GetInt("CustomMoustacheActive");
		customMoustacheUnlocked = PlayerPrefs.GetInt("CustomMoustacheUnlocked");


		speedUpRescue = PlayerPrefs.GetInt("SpeedUpRescue");
		utilityRevive = PlayerPrefs.GetInt("Revive");
		utilitySuperHeadStart = PlayerPrefs.GetInt("SuperHeadStart");
		utilityHeadStart = PlayerPrefs.GetInt("HeadStart");
		
		if(selectedStage == 0){
			
			utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
			utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
			utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
			
		} else if (selectedStage == 1){
			
			utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
			utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
			utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
		}


		freeCoinsFacebook = PlayerPrefs.GetInt("FacebookLiked");
		freeCoinsTwitter = PlayerPrefs.GetInt("TwitterLiked");


		memoriesOne = PlayerPrefs.GetInt("Memories1");
		memoriesTwo = PlayerPrefs.GetInt("Memories2");
		memoriesThree = PlayerPrefs.GetInt("Memories3");
		memoriesFour = PlayerPrefs.GetInt("Memories4");


		weatherDayCount = PlayerPrefs.GetInt("WeatherDayCount");
		weatherNightCount = PlayerPrefs.GetInt("WeatherNightCount");
		weatherSnowyCount = PlayerPrefs.GetInt("WeatherSnowyCount");
		weatherRainyCount = PlayerPrefs.GetInt("WeatherRainyCount");
		weatherCloudyCount = PlayerPrefs.GetInt("WeatherCloudyCount");
		weatherStormyCount = PlayerPrefs.GetInt("WeatherStormyCount");
		weatherWindyCount = PlayerPrefs.GetInt("WeatherWindyCount");
		
		
		// reset Facebook values
		
		facebookFriendsAvailable = 0;
		// Empties the parallel friend lists and their count, so GetFriendScores can rebuild them
		// without repeating entries.
		facebookFriendId.Clear();
		facebookFriendName.Clear();
		facebookFriendScore.Clear();
		facebookScoreToBeat = 0;
	}


	// Reset Menu values
	public static void ResetMenuValues(){
		
		// reset camera
		
		resetCamera = true;
		
		// Puts the camera, every menu panel flag and the game flags back to their idle state, and
		// sets a base speed without checking deviceVersion.
		shakeCameraEnemyHit = false;
		shakeCamera = false;
		
		
		// menus
		
		menuStopAnimations = false;
		menuSection = 0;
		
		menuPlaySelection = false;
		menuPlayOneTime = false;
		
		menuSelectStage = false;
		menuSelectStageOneTime = false;
		
		menuSelectOneTime = false;

		gameStatsActive = false;
		gameStatsActiveOneTime = false;
		gameStatsActiveUpdate = false;
		
		menuExtrasActive = false;
		menuExtrasActiveOneTime = false;
		
		creditsActive = false;
		creditsActiveOneTime = false;
		creditsInfoActive = false;
		
		menuOptionsActive = false;
		menuOptionsActiveOneTime = false;
		
		locationServicesActive = false;
		locationServicesActiveOneTime = false;

		languageUpdate = false;
		languageSelectionActive = false;
		languageSelectionActiveOneTime = false;

		soundOptionsActive = false;
		soundOptionsActiveOneTime = false;
		
		controlTypeActive = false;
		controlTypeActiveOneTime = false;
		controlTypeSelectionAnimation = false;

		helpActive = false;

		// game
		
		gameStart = false;
		gameBegin = false;
		gamePaused = false;
		gameFinished = false;
		
		gameSoundActive = false;
		gameOverSound = false;
		gameOverSong = false;
		
	
		// initialize game values
		
		life = 1;
		
		initialMovement = 0f;
		generalSpeed = 0f;
		generalMovement = 0f;
		
		// This fixed 3 matches the deviceVersion 1 and 2 speed; ResetGameValues sets the speed per
		// device when a run starts.
		velocity = 3f;

		velocityControl = 3f;

		velocityResetUtility = 0;
		
		depthZ = -0.6f;

	}
	
	




	// Reset Game values
	public static void ResetGameValues(){
		
		// game controls
		
		buttonRight = false;
		// Puts every per-run field back to its start value, and sets speeds and screen limits per
		// deviceVersion and selectedStage.
		buttonLeft = false;
		buttonDown = false;
		
		
		
		// scores
		
		score = 0;
		scoreBonus = 0;
		scoreCoins = 0;
		scorePowerUps = 0;
		scoreHits = 0;
		scoreMeters = 0;
		scoreMetersFlag = true;
		scoreMetersCounter = 0f;

		// Calling this after UpdateMemoryVariables replaces the totalCoins value loaded from
		// PlayerPrefs with 0.
		totalCoins = 0;

		alertHighScore = false;
		updateGameOverScreenMetersBar = false;

		showStats = false;
		showStatsOneTime = false;
	

		// bonus

		bonusHeart = false;
		bonusHeartOneTime = false;
		
		bonusBadge = false;
		bonusBadgeOneTime = false;
		

		
		// initialize game values
		
		life = 1;
		
		initialMovement = 0f;
		generalSpeed = 0f;
		generalMovement = 0f;
		
		// deviceVersion 0 uses half of each deviceVersion 1 and 2 value: for example a velocity of
		// 1.5 instead of 3 and level limits of 2 to 5 instead of 4 to 10.
		if(deviceVersion == 0){
			
			playerInitialPos = 0.05f;
			
			initialVelocity = 1.5f;
			velocity = 1.5f;
			velocityControl = 1.5f;
			utilityVelocity = 15f;
			
			velocityLevel1 = 0.04f;
			velocityLevel2 = 0.05f;
			velocityLevel3 = 0.06f;
			velocityLevel4 = 0.07f;
			
			velocityLimitLevel1 = 2f;
			velocityLimitLevel2 = 3f;
			velocityLimitLevel3 = 4f;
			velocityLimitLevel4 = 5f;
			
			velocityGeneralIncrement = 0.05f;
			velocityIncrement = 0.125f;
			
		} else if(deviceVersion == 1 || deviceVersion == 2) {
			
			// deviceVersion 3 matches neither branch, so its speed fields keep the values from
			// earlier calls.
			playerInitialPos = 0.1f;
			
			initialVelocity = 3f;
			velocity = 3f;
			velocityControl = 3f;
			utilityVelocity = 30f;
			
			velocityLevel1 = 0.08f;
			velocityLevel2 = 0.1f;
			velocityLevel3 = 0.12f;
			velocityLevel4 = 0.14f;
			
			velocityLimitLevel1 = 4f;
			velocityLimitLevel2 = 6f;
			velocityLimitLevel3 = 8f;
			velocityLimitLevel4 = 10f;
			
			velocityGeneralIncrement = 0.1f;
			velocityIncrement = 0.25f;
			
		}

		// Power speed and the utility reset counter are zeroed for every device, outside the
		// per-device branches.
		velocityPowerControl = 0f;

		velocityResetUtility = 0;
		
		depthZ = -0.6f;
		
		
		
		// speedUps
		
		speedUpActive = false;
		speedUpActiveOneTime = false;
		speedUpReset = false;
		
		speedUpSpawnLastUpdateCount = 0f;
		speedUpSpawnLastUpdatePaused = 0f;
		
		speedUpGameCount = 0;
		speedUpLimitCount = 0;

		speedUpStartAnimation = false;
		
		speedUpRescueAvailable = 0;

		showSpeedUpAndWeapon = false;

		speedUpsMission28 = 0;
		
		// Follows the same halving, 1 against 2, and again leaves deviceVersion 3 unchanged.
		if(deviceVersion == 0){
			
			increaseVelocity = 1f;
			
		} else if(deviceVersion == 1 || deviceVersion == 2) {

			increaseVelocity = 2f;
		}


		// Called after every speed-up field above is reset, so it starts from the cleared state.
		UpdateSpeedUpItem();
		

		//utility
		
		utilityInitialMeters = 0;
		
		// Head start distances are fixed, 1050 for the super head start and 450 for the plain one,
		// whatever the device.
		utilitySuperHeadStartMeters = 1050;
		utilitySuperHeadStartActivate = false;
		utilitySuperHeadStartActivateOneTime = false;
		
		utilityHeadStartMeters = 450;
		utilityHeadStartActivate = false;
		utilityHeadStartActivateStart = false;
		
		utilityHeadStartUsageCount = 0;

		utilityReviveActivate = false;
		utilityReviveActivateStopGameoverScreen = false;
		utilityReviveUsageCount = 0;

		
		// weapons
		
		weaponsActive = false;
		weaponsAvailable = 0; 
		
		johnAttackActive = false;
		johnSwordAttackOneTime = false;
		
		
		// power-ups
		
		powerUps.Clear();
		// The power-up list is emptied and the spawn timers zeroed, so a new run starts with no
		// carried-over power-ups.
		powerUpSpawnLastUpdateCount = 0f;
		powerUpSpawnLastUpdatePaused = 0f;
		startPowerUpsValidations = false;
		stopPowerUps = false;
		
		powerUpColor = 0;
		powerUpActive = false;
		powerUpActiveOneTime = false;
		powerUpReset = false;
		lastPowerUpTaken = 0;
		
		powerUpActivated = false;
		powerUpActivatedCelebration = false;
		powerUpActivatedTimerOneTime = false;
		powerUpActivatedBarOneTime = false;
		powerUpLastUpdate = 0f;
		
		usedPowerUpsCount = 0;
		usedDiferentPowerUpsCount = 0;
		usedPowerUpsSelfDestroyedCount = 0;

		// shield 3
		powerUpShield = false;
		// Holds the reset time rather than 0, so time for the shield is counted from this call.
		powerUpShieldLenghtTime = Time.time;

		// super 2
		powerUpSuper = false;
		superPowerDestroyEnemiesCount = 0;

		// lucky 6
		powerUpLucky = false;
		powerUpLuckyTimeCount = 0;
		powerUpLuckyAchievement = false;

		// sweet 1
		powerUpSweet = false;
		powerUpSweetDestroy = false;
		powerUpSweetCoins = false;
		
		// magneto 4
		powerUpMagnet = false;
		powerUpMagnetCoinsCount = 0;
		powerUpMagnetUsageCount = 0;
		powerUpMagnetCoinBadgesCount = 0;
		
		// cannon 5
		powerUpCannon = false;
		powerUpCannonDestroy = false;
		powerUpCannonHits = 0;
		
		// Runs after all power-up flags are cleared, so it sees the clean state.
		UpdatePowerUpItem();

		// True only when all six lengths equal powerUpLevel4; nothing here sets it back to false,
		// so once true it stays true.
		if(powerUpShieldLenght == powerUpLevel4 && powerUpSweetLenght == powerUpLevel4 && powerUpCannonLenght == powerUpLevel4 && powerUpLuckyLenght == powerUpLevel4 && powerUpSuperLenght == powerUpLevel4 && powerUpMagnetLenght == powerUpLevel4){
			
			allPowerUpsUpgraded = true;
		}
		
		// visual fx
		
		visualFXForceIn = false;
		visualFXForceOut = false;
		visualFXForceUpdate = false;
		visualFXExplosionIn = false;
		visualFXExplosionInOneTime = false;
		visualFXExplosionOut = false;
		visualFXExplosionOutOneTime = false;
		visualFXParticles = false;

		// sounds
		
		generalButtonPlay = false;
		speedUpPlay = false;
		bossLaughPlay = false;	
		completeCoinsPlay = false;
		flagsPlay = false;
		highscorePlay = false;
		generalPausePlay = false;
		playerHitPlay = false;
		coinPlay = false;
		applauseSoundPlay = false;
		multiplierSoundPlay = false;
		utilityReviveSoundPlay = false;
		utilityHeadStartSoundPlay = false;
		shieldSoundPlay = false;
		superSoundPlay = false;
		luckySoundPlay = false;
		magnetoSoundPlay = false;
		cannonSoundPlay = false;
		parachuteSoundPlay = false;

		superSoundEndPlay = false;
		luckySoundEndPlay = false;
		magnetoSoundEndPlay = false;
		cannonSoundEndPlay = false;
		
		
		// Shake Camera
		
		resetCamera = true;
		
		shakeCameraEnemyHit = false;
		shakeCamera = false;
		
		

		// select level
		
		selectWindowRandom = false;
		
		
		
		// load Stage back objects
		
		loadStageBackObjects = false;
		loadStageBackObjectsCount = 0;
		loadStageBackObjectsCountInside = 0;
		loadStageBackObjectsLimit = 0;
		
		
		// castle
		
		chinaRepeatBeginning = 0;
		// Both change flags start true and the two thresholds are 1000 and 2000 on every run.
		castleChangeOneTime = true;
		castleChangeSecondTime = true;
		castleFirstChangeBackground = 1000;
		castleSecondChangeBackground = 2000;
		
		
		
		// game
		
		gameStart = false;
		gameBegin = false;
		gamePaused = false;
		gameFinished = false;

		gameSoundActive = false;
	
		gameOverSound = false;
		gameOverSong = false;

	
		
		// John
		
		// activation
		initializeJohn = false;
		initializeJohnOneTime = false;
		
		// spin
		johnSpinAnimation = false;
		johnSpinAnimationOneTime = false;
		
		// colition
		johnDeadAnimation = false;
		johnEnemyHitAnimation = false;
		johnEnemyHitAnimationOneTime = false;
		
		// end spin and arms & legs animations
		johnLeftAnimation = false;
		johnRightAnimation = false;
		johnDownAnimation = false;
		
		
		// Enemies
		
		enemies.Clear();
		// position
		enemies.Add(0);
		// availability
		enemies.Add(0);
		// counter
		enemies.Add(0);
		// stop enemies
		enemies.Add(0);

		// enemy hit by point
		enemyHit = 0;
		
	
		
		////
		//// CANNONS
		////
		
		// Value to validate if there is a cannon already active
		cannonsAvailableCount = 0;
		
		//
		// CannonRightUp
		//
		
		// Availability
		cannon_Right_Up_Available = true;
		
		// to activate animation
		cannon_Right_Up_Active = false;
		
		// to initialize cannon
		cannon_Right_Up_Initialize = false;
		
		// to destroy clone
		cannon_Right_Up_Destroy = false;
		
		//
		// CannonRightDown
		//
		
		// Availability
		cannon_Right_Down_Available = true;
		
		// to activate animation
		cannon_Right_Down_Active = false;
		
		// to initialize cannon
		cannon_Right_Down_Initialize = false;
		
		// to destroy clone
		cannon_Right_Down_Destroy = false;
		
		//
		// CannonLeftUp
		//
		
		// Availability
		cannon_Left_Up_Available = true;
		
		// to activate animation
		cannon_Left_Up_Active = false;
		
		// to initialize cannon
		cannon_Left_Up_Initialize = false;
		
		// to destroy clone
		cannon_Left_Up_Destroy = false;
		
		//
		// CannonLeftDown
		//
		
		// Availability
		cannon_Left_Down_Available = true;
		
		// to activate animation
		cannon_Left_Down_Active = false;
		
		// to initialize cannon
		cannon_Left_Down_Initialize = false;
		
		// to destroy clone
		cannon_Left_Down_Destroy = false;


		//
		// Cannon Balls
		//

		// Right Up ball clone
		cannon_Ball_Right_Up = false;
		// Each cannon ball has three flags, the active flag, its one-time guard and its destroy
		// request, all cleared so no ball carries into the next run.
		cannon_Ball_Right_Up_OneTime = false;
		cannon_Ball_Right_Up_Destroy = false;
		
		// Left Up ball clone
		cannon_Ball_Left_Up = false;
		cannon_Ball_Left_Up_OneTime = false;
		cannon_Ball_Left_Up_Destroy = false;
		
		// Right Down ball clone
		cannon_Ball_Right_Down = false;
		cannon_Ball_Right_Down_OneTime = false;
		cannon_Ball_Right_Down_Destroy = false;

		// Left Down ball clone
		cannon_Ball_Left_Down = false;
		cannon_Ball_Left_Down_OneTime = false;
		cannon_Ball_Left_Down_Destroy = false;
		
		
		
		////
		//// OBSTACLES
		////
		
		//
		// Sawblades
		//

		// position
		obstacleSawsPosition = 0.0f;

		
		// Value to validate if there is an obstacle already active
		obstaclesAvailable = true;

		// Validate if check the availability
		obstaclesCheckAvailability = false;

		// Validate if check the coins
		obstaclesCheckCoins = true;

		// to check repetition
		obstacleRepetition = 0;

		// Lamps position
		obstacleLampsPosition = false;
		
		//
		// Obstacle1 - static
		//
		
		// availability
		obstacle1Available = true;
		
		// to activate animation
		obstacle1AvailableOneTime = false;
		
		// to initialize obstacle
		obstacle1Destroy = false;

		// to count the repetition
		obstacle1RepetitionCount = 0;
		
		//
		// Obstacle2 - rotation
		//
		
		// availability
		obstacle2Available = true;
		
		// to activate animation
		obstacle2AvailableOneTime = false;
		
		// to initialize obstacle
		obstacle2Destroy = false;

		// to count the repetition
		obstacle2RepetitionCount = 0;
		
		//
		// Obstacle3 - rotation-down
		//
		
		// availability
		obstacle3Available = true;
		
		// to activate animation
		obstacle3AvailableOneTime = false;
		
		// to initialize obstacle
		obstacle3Destroy = false;

		// to count the repetition
		obstacle3RepetitionCount = 0;
		
		
		
		////
		//// BARRILES
		////
		
		// Value to validate if there is a barril already active
		barrelsAvailableCount = 0;
		
		//
		// BarrilRTL
		//
		
		// Availability
		barril_RTL_Available = true;

		// to activate animation
		barril_RTL_Active = false;
		
		// to initialize barril
		barril_RTL_Initialize = false;
		
		// to destroy clone
		barril_RTL_Destroy = false;
		
		//
		// BarrilLTR
		//
		
		// Availability
		barril_LTR_Available = true;

		// to activate animation
		barril_LTR_Active = false;
		
		// to initialize barril
		barril_LTR_Initialize = false;
		
		// to destroy clone
		barril_LTR_Destroy = false;
		
		
		
		////
		//// Voladores
		////
		
		// Voladores position
		voladorPos = 0.0f;
		
		// Value to validate if there is a volador already active
		voladores_Available = true;

		// Validate if check the availability
		voladoresCheckAvailability = false;
		
		//
		// Volador 01
		//
		
		// Availability
		volador_01_Active = false;

		// Validate availability
		volador_01_Available = true;
		
		// to activate animation
		volador_01_Active_OneTime = false;
		
		// to destroy clone
		volador_01_Destroy = false;
		
		//
		// Volador 02
		//
		
		// Availability
		volador_02_Active = false;
		
		// Validate availability
		volador_02_Available = true;
		
		// to activate animation
		volador_02_Active_OneTime = false;
		
		// to destroy clone
		volador_02_Destroy = false;
		
		//
		// Volador 03
		//
		
		// Availability
		volador_03_Active = false;
		
		// Validate availability
		volador_03_Available = true;
		
		// to activate animation
		volador_03_Active_OneTime = false;
		
		// to destroy clone
		volador_03_Destroy = false;
		
		
		// Validation values
		
		// Voladores position
		voladorPosition01 = Vector3.zero;
		// Volador positions go back to the origin before the limits below are chosen.
		voladorPosition02 = Vector3.zero;
		voladorPosition03 = Vector3.zero;
		
		// Voladores animation and position limits
		if(deviceVersion == 0){

			// Each deviceVersion step doubles the limits: stage 0 uses 0.65, 1.3 and 2.6, and the
			// Y limits go 0.4, 0.8, 1.6.
			if(selectedStage == 0){

				voladorLimitX = 0.65f;

			} else if(selectedStage == 1){

				voladorLimitX = 0.3f;

			}

			voladorAnimationLimitY = 0.4f;
			voladorAnimationFinalLimitY = -0.7f;

		} else if(deviceVersion == 1 || deviceVersion == 2) {

			if(selectedStage == 0){

				voladorLimitX = 1.3f;

			} else if(selectedStage == 1){

				voladorLimitX = 0.6f;

			}
	
			voladorAnimationLimitY = 0.8f;
			voladorAnimationFinalLimitY = -1.4f;

		} else if (deviceVersion == 3){

			// Only this block handles deviceVersion 3; the speed blocks above do not.
			if(selectedStage == 0){
				
				voladorLimitX = 2.6f;
				
			} else if(selectedStage == 1){
				
				voladorLimitX = 1.2f;
				
			}
			
			voladorAnimationLimitY = 1.6f;
			voladorAnimationFinalLimitY = -2.8f;
		}
		
		
		
		//Missions
		missionCheck1 = false;
		// The name-update flags start true, so all three mission labels are refreshed on the next
		// run.
		missionCheck2 = false;
		missionCheck3 = false;
		updateNameMission1 = true;
		updateNameMission2 = true;
		updateNameMission3 = true;
		missionsCheckBoxEmpty = false;
		missionsHand = false;
		missionComplete = false;
		
		//Multiplier
		updateMultiplierTag = false;
		checkForMultiplier = false;
		checkForMultiplier2 = false;
		checkForMultiplierPosition = false;
		multiplierSparkles = false;
		
		// Badges
		badgeCoinsCompleteCount = 0;
		luckyBadgeCoinsCompleteCount = 0;

		skipRocketsCount = 0;

		// Game Over Screen Pop-up
		GameOverControl.gameScreenPowerUnlocked = false;
		GameOverControl.gameScreenPowerUnlockedOneTime = false;
		// Game Over Screen Reward
		checkForAppReview = false;


		// Boss Fight
		StageBossMovement.bossHitCount = 0;


	}



	// Store Reset values
	public static void ResetStoreValues(){
		
		// camera
		resetCamera = true;
		
		// Only the camera and the purchase sound are reset for the store; other game state is left
		// as it is.
		shakeCameraEnemyHit = false;
		shakeCamera = false;
		
		// sounds
		purchasePlay = false;

	}
	
	// ------------------------------------------------------------------
	// ------------------------------------------------------------------



	// Facebook
	// ------------------------------------------------------------------
	// ------------------------------------------------------------------

	public void LoginFacebook(){

		// The trigger is cleared first, so each request to log in starts exactly one attempt.
		loginFacebook = false;

		Debug.Log("Facebook Login");
		MainCamera.message += "Facebook Login / ";

		// Only read permissions are asked for here; publish permissions are asked for after login
		// succeeds.
		var permissions = new string[] { "user_games_activity","friends_games_activity","read_friendlists" };
		FacebookAndroid.loginWithReadPermissions( permissions );

		// Subscribed after the login call; each handler removes itself when it runs, so repeated
		// logins don't stack one handler per attempt.
		FacebookManager.preLoginSucceededEvent += LoginSucceeded;
		FacebookManager.loginFailedEvent += LoginFalied;
	}


	public void LoginSucceeded(){
		
		// Reads the permissions granted so far; the publish flags below decide whether scores can
		// be posted.
		sessionPermissions = FacebookAndroid.getSessionPermissions();
		Debug.Log( "Facebook Login Succeeded - Granted Permissions: " + sessionPermissions.Count );
		
		// The list is fetched again for each check, and both flags must be true before
		// UpdateFacebookId or PostScoreToFacebookAndDatabase will act.
		HasFacebookPublishPermission = FacebookAndroid.getSessionPermissions().Contains( "publish_stream" );
		Debug.Log( "Has Facebook Publish Permission " + HasFacebookPublishPermission );
		MainCamera.message += "Has Facebook Publish Permission " + HasFacebookPublishPermission + " / ";
		
		HasFacebookPublishActions = FacebookAndroid.getSessionPermissions().Contains( "publish_actions" );
		Debug.Log( "Has Facebook Publish Actions " + HasFacebookPublishActions );
		MainCamera.message += "Has Facebook Publish Actions " + HasFacebookPublishActions + " / ";

		// Gets the user's own profile; an error or a null result returns with no id saved and no
		// request for publish permissions.
		Facebook.instance.graphRequest( "me", Prime31.HTTPVerb.GET, ( error, obj ) =>
		                               {
			if( error != null )
				return;
			
			if( obj == null )
				return;
			
			var dict = obj as Dictionary<string, object>;
			PlayerPrefs.SetString("FacebookUserId", dict["id"].ToString());
			facebookUserId = PlayerPrefs.GetString("FacebookUserId");
			insertFacebookUserInDatabase = true;

			// A login that started in the store tells StoreControl through its static flag.
			if(storeActive){
				
				StoreControl.storeFacebookLoginSucceeded = true;
			}
			

			string [] permissions = new string [] {"publish_actions","publish_stream"};
			// Publish permissions are requested only after the id is stored, and the
			// reauthorization handlers are attached right after the request.
			FacebookAndroid.reauthorizeWithPublishPermissions( permissions, FacebookSessionDefaultAudience.Everyone );
		 
			FacebookManager.reauthorizationSucceededEvent += ReauthorizationSucceeded;
			FacebookManager.reauthorizationFailedEvent += ReauthorizationFailed;
			
			Debug.Log( "me Graph Request finished: " );
			MainCamera.message += "me Graph Request finished / ";
			Prime31.Utils.logObject( dict );
		});
		
		
		// Runs straight after the graph request starts, before its callback, so this handler is
		// removed even if the profile request fails.
		FacebookManager.preLoginSucceededEvent -= LoginSucceeded;
		
	}

	
	
	public void LoginFalied( P31Error error ){
		
		// Reports the failure and resets the Facebook button on the active screen.
		Debug.Log( "Facebook Login Falied " + error.message.ToString());
		MainCamera.message += "Facebook Login Falied " + error.message.ToString() + " / ";
		
		// Menu takes precedence over game; if neither screen is active, no button is reset.
		if(menuActive){
			
			GameExtras.facebookButtonUnpressed = true;
			
		} else if(gameActive){
			
			GameOverControl.facebookButtonUnpressed = true;

		}

		// Removes itself so the next LoginFacebook attempt adds a single fresh subscription.
		FacebookManager.loginFailedEvent -= LoginFalied;

	}
	
	
	
	public void ReauthorizationSucceeded(){
		
		Debug.Log( "Facebook Reauthorization Succeeded" );
		MainCamera.message += "Facebook Reauthorization Succeeded / ";
		
		// Re-reads both publish flags from the session, since the user may grant only some of the
		// requested permissions.
		HasFacebookPublishPermission = FacebookAndroid.getSessionPermissions().Contains( "publish_stream" );
		Debug.Log( "Has Facebook Publish Permission " + HasFacebookPublishPermission );
		MainCamera.message += "Has Facebook Publish Permission " + HasFacebookPublishPermission + " / ";
		
		HasFacebookPublishActions = FacebookAndroid.getSessionPermissions().Contains( "publish_actions" );
		Debug.Log( "Has Facebook Publish Actions " + HasFacebookPublishActions );
		MainCamera.message += "Has Facebook Publish Actions " + HasFacebookPublishActions + " / ";
		
		
		// The menu, the game over screen and the store each get their own flag, checked in that
		// order, so only one screen is told.
		if(menuActive){
			
			GameExtras.facebookButtonUnpressed = true;
			
		} else if(gameActive){
			
			GameOverControl.storeFacebookReauthorizationSucceeded = true;
			
		} else if(storeActive){
			
			StoreControl.storeFacebookReauthorizationSucceeded = true;
			
		}

		UpdateFlurry("FacebookAuthorization", "True");

		// Only the success subscription is removed here; the failure handler removes its own
		// subscription when it runs.
		FacebookManager.reauthorizationSucceededEvent -= ReauthorizationSucceeded;

	}
	
	
	
	public void ReauthorizationFailed( P31Error error ){
		
		// Logs the failure and resets the Facebook button on the menu or game screen only.
		Debug.Log( "Facebook Reauthorization Failed " + error.message.ToString() );
		MainCamera.message += "Facebook Reauthorization Failed " + error.message.ToString() + " / ";
		
		if(menuActive){
			
			GameExtras.facebookButtonUnpressed = true;
			
		} else if(gameActive){
			
			GameOverControl.facebookButtonUnpressed = true;
			
		}
		
		FacebookManager.reauthorizationFailedEvent -= ReauthorizationFailed;
	}




	// Post Score to Facebook
	private void PostScoreToFacebookAndDatabase(int score, string leaderboard){
		
		// Both publish flags are required; without them no request is sent.
		if( HasFacebookPublishActions && HasFacebookPublishPermission ){

			// To get the token
			string tokenUrl = "https://www.game-scores.example/facebook/request_app_token.php";
			WWW tokenRequest = new WWW(tokenUrl);

			// The token request and the score upload run as separate coroutines, so neither waits
			// for the other and they may finish in either order.
			StartCoroutine(PostScoreToFacebookWaitForRequest(tokenRequest, score));


			// To post score on database
			string scoreUrl = "https://www.game-scores.example/score/updateScores.php?facebook_id=" + facebookUserId + "&stage=" + leaderboard + "&score=" + score
				+ "&token=YOUR_DATABASE_TOKEN";

			// The score goes to the stage named by leaderboard, using the same facebook_id stored
			// at login.
			WWW scoreRequest = new WWW(scoreUrl);

			StartCoroutine(PostScoreToDatabaseWaitForRequest(scoreRequest));
		}

		// Cleared whether or not anything was sent, so an unset permission flag doesn't cause a
		// retry on the next check.
		postScoreToFacebook = false;

	}

	// ------------------------------------------------------------------
	// ------------------------------------------------------------------
	
}
