using UnityEngine;
using System.Collections.Generic;

public partial class GameControl : MonoBehaviour {

	// Devices (compared with deviceVersion)
	public static class Devices {
		public const int Device0 = 0;
		public const int Device1 = 1;
		public const int Device2 = 2;
		public const int Device3 = 3;
	}

	// Stages (compared with selectedStage)
	public enum Stage {
		Royal = 0,
		China = 1,
		TriggerGod = 2
	}

	// Gamestick store slots (GameStick.controlSelection)
	public enum GameStickFlow {
		Utilities = 7,
		Customs = 13
	}

	// Platform and Device
	public static int deviceVersion;
	public static bool deviceVersion5;
	#if GAMESTICK
	public static bool gamestickAvailable = true;
	#else
	public static bool gamestickAvailable = false;
	#endif
	public static bool internetAvailable;
	public static bool keyControl;

	// Language
	public static int languageSelection;
	public static bool languageSelectionActive;
	public static bool languageSelectionActiveOneTime;
	public static bool languageUpdate;

	// Audio Options
	public static int buttonSoundFxOnOff;
	public static int buttonSoundOnOff;
	public static bool soundOptionsActive;
	public static bool soundOptionsActiveOneTime;

	// Control Type
	public static bool buttonDown;
	public static bool buttonLeft;
	public static bool buttonRight;
	public static bool controlTypeActive;
	public static bool controlTypeActiveOneTime;
	public static int controlTypeSelection;
	public static bool controlTypeSelectionAnimation;

	// Gamestick
	public static bool updateGamestickGlow;
	public static bool updateGamestickShortcuts;

	// Loader and Splash
	public static bool hideSplash;
	public static int loader;
	public static bool loaderActive;
	public static int loaderOld;

	// Menus
	public static bool creditsActive;
	public static bool creditsActiveOneTime;
	public static bool creditsInfoActive;
	public static bool customActive;
	public static bool gameStatsActive;
	public static bool gameStatsActiveOneTime;
	public static bool gameStatsActiveUpdate;
	public static bool helpActive;
	public static bool locationServicesActive;
	public static bool locationServicesActiveOneTime;
	public static bool menuActive;
	public static bool menuExtrasActive;
	public static bool menuExtrasActiveOneTime;
	public static bool menuOptionsActive;
	public static bool menuOptionsActiveOneTime;
	public static bool menuPlayOneTime;
	public static bool menuPlaySelection;
	public static int menuSection;
	public static bool menuSelectOneTime;
	public static bool menuSelectStage;
	public static bool menuSelectStageOneTime;
	public static bool menuStopAnimations;
	public static bool quitActive;
	public static bool showStats;
	public static bool showStatsOneTime;
	public static bool storeActive;

	// Stages
	public static bool castleChangeOneTime;
	public static bool castleChangeSecondTime;
	public static int castleFirstChangeBackground;
	public static int castleSecondChangeBackground;
	public static int chinaAvailable;
	public static int chinaRepeatBeginning;
	public static int chinaUnlockAnimation;
	public static int chinaUnlockAnimationButton;
	public static bool loadStageBackObjects;
	public static int loadStageBackObjectsCount;
	public static int loadStageBackObjectsCountInside;
	public static int loadStageBackObjectsLimit;
	public static int sacredRuinsAvailable;
	public static int sacredRuinsUnlockAnimation;
	public static int sacredRuinsUnlockAnimationButton;
	public static int selectedStage;
	public static bool selectWindowRandom;

	// Prizes and Meters Intervals
	public static int initialMeters;
	public static int maxIncrement;
	public static int minIncrement;
	public static int priceCount;
	public static List<int> pricesLimits = new List<int>();
	public static int priceUnlocked;
	public static int stageCurrentInterval;
	public static int stageLastInterval;
	public static int unlockCoinsMetersMax;
	public static int unlockCoinsMetersMin;
	public static int unlockMaxPriceMeters;

	// Game Over
	public static bool alertHighScore;
	public static bool checkForAppReview;
	public static int productsAvailable;
	public static bool updateGameOverScreen;
	public static bool updateGameOverScreenMetersBar;

	// Game State
	public static bool gameActive;
	public static bool gameBegin;
	public static bool gameFinished;
	public static bool gameOverSong;
	public static bool gameOverSound;
	public static bool gamePaused;
	public static bool gameSoundActive;
	public static bool gameStart;
	public static int life;

	// Camera
	public static float depthZ;
	public static bool resetCamera;
	public static bool shakeCamera;
	public static bool shakeCameraEnemyHit;
	public static bool shakeCameraOneTime;
	public static bool updateCameraColor;

	// Scores
	public static int badgeCoinsCompleteCount;
	public static bool bonusBadge;
	public static bool bonusBadgeOneTime;
	public static bool bonusHeart;
	public static bool bonusHeartOneTime;
	public static bool checkForMultiplier;
	public static bool checkForMultiplier2;
	public static bool checkForMultiplierPosition;
	public static int luckyBadgeCoinsCompleteCount;
	public static int multiplier;
	public static bool multiplierSparkles;
	public static int score;
	public static int scoreBonus;
	public static int scoreCoins;
	public static int scoreHits;
	public static int scoreMeters;
	public static float scoreMetersCounter;
	public static bool scoreMetersFlag;
	public static int scorePowerUps;
	public static int totalCoins;
	public static bool updateMultiplierTag;

	// Stats
	public static int chinaHighScore;
	public static int chinaLongestFall;
	public static int chinaMissionsCompleted;
	public static int chinaMostCoins;
	public static int chinaTotalMeters;
	public static int chinaTotalPlays;
	public static int coinsCollected;
	public static float currentTime;
	public static int distanceTraveled;
	public static int memoriesFour;
	public static int memoriesOne;
	public static int memoriesThree;
	public static int memoriesTwo;
	public static int royalHighScore;
	public static int royalLongestFall;
	public static int royalMissionsCompleted;
	public static int royalMostCoins;
	public static int royalTotalMeters;
	public static int royalTotalPlays;
	public static float statsTotalTimePlayed;
	public static float statsTotalTimePlayedLastUpdate;
	public static int totalPlays;

	// Velocity and Movement
	public static float generalMovement;
	public static float generalSpeed;
	public static float increaseVelocity;
	public static float initialMovement;
	public static float initialVelocity;
	public static float playerInitialPos;
	public static Vector3 playerPos;
	public static float utilityVelocity;
	public static float velocity;
	public static float velocityControl;
	public static float velocityGeneralIncrement;
	public static float velocityIncrement;
	public static float velocityLevel1;
	public static float velocityLevel2;
	public static float velocityLevel3;
	public static float velocityLevel4;
	public static float velocityLimitLevel1;
	public static float velocityLimitLevel2;
	public static float velocityLimitLevel3;
	public static float velocityLimitLevel4;
	public static int velocityMeters;
	public static float velocityPowerControl;
	public static int velocityResetUtility;

	// Missions
	public static int checkMission1;
	public static int checkMission2;
	public static int checkMission3;
	public static int checkNextMission;
	public static bool missionCheck1;
	public static bool missionCheck2;
	public static bool missionCheck3;
	public static bool missionComplete;
	public static int missionOneActive;
	public static List<int> missions = new List<int>();
	public static bool missionsCheckBoxEmpty;
	public static bool missionsHand;
	public static int missionThreeActive;
	public static int missionTwoActive;
	public static int skipRocketsCount;
	public static int speedUpsMission28;
	public static bool updateMissions;
	public static bool updateNameMission1;
	public static bool updateNameMission2;
	public static bool updateNameMission3;
	public static int validateMission13;

	// Mission Texts
	public static string missionChina01;
	public static string missionChina02;
	public static string missionChina03;
	public static string missionChina04;
	public static string missionChina05;
	public static string missionChina06;
	public static string missionChina07;
	public static string missionChina08;
	public static string missionChina09;
	public static string missionChina10;
	public static string missionChina11;
	public static string missionChina12;
	public static string missionChina13;
	public static string missionChina14;
	public static string missionChina15;
	public static string missionChina16;
	public static string missionChina17;
	public static string missionChina18;
	public static string missionChina19;
	public static string missionChina20;
	public static string missionChina21;
	public static string missionChina22;
	public static string missionChina23;
	public static string missionChina24;
	public static string missionChina25;
	public static string missionChina26;
	public static string missionChina27;
	public static string missionChina28;
	public static string missionChina29;
	public static string missionChina30;
	public static string missionChina31;
	public static string missionChina32;
	public static string missionRoyal01;
	public static string missionRoyal02;
	public static string missionRoyal03;
	public static string missionRoyal04;
	public static string missionRoyal05;
	public static string missionRoyal06;
	public static string missionRoyal07;
	public static string missionRoyal08;
	public static string missionRoyal09;
	public static string missionRoyal10;
	public static string missionRoyal11;
	public static string missionRoyal12;
	public static string missionRoyal13;
	public static string missionRoyal14;
	public static string missionRoyal15;
	public static string missionRoyal16;
	public static string missionRoyal17;
	public static string missionRoyal18;
	public static string missionRoyal19;
	public static string missionRoyal20;
	public static string missionRoyal21;
	public static string missionRoyal22;
	public static string missionRoyal23;
	public static string missionRoyal24;
	public static string missionRoyal25;
	public static string missionRoyal26;
	public static string missionRoyal27;
	public static string missionRoyal28;
	public static string missionRoyal29;
	public static string missionRoyal30;
	public static string missionRoyal31;
	public static string missionRoyal32;

	// Customs
	public static int customFrogActive;
	public static int customFrogUnlocked;
	public static int customHippoActive;
	public static int customHippoUnlocked;
	public static int customHipsterActive;
	public static int customHipsterUnlocked;
	public static int customKoalaActive;
	public static int customKoalaUnlocked;
	public static int customMoustacheActive;
	public static int customMoustacheUnlocked;
	public static int customPandaActive;
	public static int customPandaUnlocked;
	public static int customPigActive;
	public static int customPigUnlocked;
	public static int customSquirrelActive;
	public static int customSquirrelUnlocked;
	public static int customYetiActive;
	public static int customYetiUnlocked;

	// Utilities
	public static int speedUpRescue;
	public static int speedUpRescueAvailable;
	public static int utilityHeadStart;
	public static bool utilityHeadStartActivate;
	public static bool utilityHeadStartActivateStart;
	public static int utilityHeadStartMeters;
	public static int utilityHeadStartUsageCount;
	public static int utilityInitialMeters;
	public static int utilityMisionOne;
	public static int utilityMisionThree;
	public static int utilityMisionTwo;
	public static int utilityRevive;
	public static bool utilityReviveActivate;
	public static bool utilityReviveActivateStopGameoverScreen;
	public static int utilityReviveUsageCount;
	public static int utilitySuperHeadStart;
	public static bool utilitySuperHeadStartActivate;
	public static bool utilitySuperHeadStartActivateOneTime;
	public static int utilitySuperHeadStartMeters;

	// SpeedUps
	public static bool showSpeedUpAndWeapon;
	public static bool speedUpActive;
	public static bool speedUpActiveOneTime;
	public static int speedUpGameCount;
	public static int speedUpLimitCount;
	public static bool speedUpReset;
	public static int speedUpSpawnControl;
	public static float speedUpSpawnLastUpdate;
	public static float speedUpSpawnLastUpdateCount;
	public static float speedUpSpawnLastUpdatePaused;
	public static bool speedUpStartAnimation;

	// Power-Ups
	public static bool allPowerUpsUpgraded;
	public static int lastPowerUpTaken;
	public static bool powerUpActivated;
	public static bool powerUpActivatedBarOneTime;
	public static bool powerUpActivatedCelebration;
	public static bool powerUpActivatedTimerOneTime;
	public static bool powerUpActive;
	public static bool powerUpActiveOneTime;
	public static bool powerUpCannon;
	public static bool powerUpCannonDestroy;
	public static int powerUpCannonHits;
	public static int powerUpCannonLenght;
	public static int powerUpCannonUnlocked;
	public static int powerUpColor;
	public static float powerUpLastUpdate;
	public static bool powerUpLucky;
	public static bool powerUpLuckyAchievement;
	public static int powerUpLuckyLenght;
	public static int powerUpLuckyTimeCount;
	public static int powerUpLuckyUnlocked;
	public static bool powerUpMagnet;
	public static int powerUpMagnetCoinBadgesCount;
	public static int powerUpMagnetCoinsCount;
	public static int powerUpMagnetLenght;
	public static int powerUpMagnetUnlocked;
	public static int powerUpMagnetUsageCount;
	public static bool powerUpReset;
	public static List<string> powerUps = new List<string>();
	public static bool powerUpShield;
	public static int powerUpShieldLenght;
	public static float powerUpShieldLenghtTime;
	public static int powerUpShieldUnlocked;
	public static int powerUpSpawnControl;
	public static float powerUpSpawnLastUpdate;
	public static float powerUpSpawnLastUpdateCount;
	public static float powerUpSpawnLastUpdatePaused;
	public static bool powerUpSuper;
	public static int powerUpSuperLenght;
	public static int powerUpSuperUnlocked;
	public static bool powerUpSweet;
	public static bool powerUpSweetCoins;
	public static bool powerUpSweetDestroy;
	public static int powerUpSweetLenght;
	public static int powerUpSweetUnlocked;
	public static bool startPowerUpsValidations;
	public static bool stopPowerUps;
	public static int superPowerDestroyEnemiesCount;
	public static int usedDiferentPowerUpsCount;
	public static int usedPowerUpsCount;
	public static int usedPowerUpsSelfDestroyedCount;

	// Power-Up Levels (lengths the store sells, in seconds)
	public static int powerUpLevel1 = 6;
	public static int powerUpLevel2 = 8;
	public static int powerUpLevel3 = 10;
	public static int powerUpLevel4 = 12;

	// Power-Up Colours
	public static Color colorCannon = new Color(1f, 0.5f, 0.1f, 1f);
	public static Color colorLucky = new Color(0.35f, 0.85f, 0.25f, 1f);
	public static Color colorMagnet = new Color(0.75f, 0.35f, 1f, 1f);
	public static Color colorShield = new Color(0.25f, 0.65f, 1f, 1f);
	public static Color colorSuper = new Color(1f, 0.9f, 0.2f, 1f);
	public static Color colorSweet = new Color(1f, 0.45f, 0.75f, 1f);
	public static Color lastPowerColor;

	// Weapons
	public static bool weaponsActive;
	public static int weaponsAvailable;

	// John
	public static bool initializeJohn;
	public static bool initializeJohnOneTime;
	public static bool johnAttackActive;
	public static bool johnDeadAnimation;
	public static bool johnDownAnimation;
	public static bool johnEnemyHitAnimation;
	public static bool johnEnemyHitAnimationOneTime;
	public static bool johnLeftAnimation;
	public static bool johnRightAnimation;
	public static bool johnSpinAnimation;
	public static bool johnSpinAnimationOneTime;
	public static bool johnSwordAttackOneTime;

	// Visual FX
	public static bool visualFXExplosionIn;
	public static bool visualFXExplosionInOneTime;
	public static bool visualFXExplosionOut;
	public static bool visualFXExplosionOutOneTime;
	public static bool visualFXForceIn;
	public static bool visualFXForceOut;
	public static bool visualFXForceUpdate;
	public static bool visualFXParticles;

	// Enemies
	public static List<int> enemies = new List<int>();
	public static int enemyHit;

	// Cannons
	public static bool cannon_Ball_Left_Down;
	public static bool cannon_Ball_Left_Down_Destroy;
	public static bool cannon_Ball_Left_Down_OneTime;
	public static bool cannon_Ball_Left_Up;
	public static bool cannon_Ball_Left_Up_Destroy;
	public static bool cannon_Ball_Left_Up_OneTime;
	public static bool cannon_Ball_Right_Down;
	public static bool cannon_Ball_Right_Down_Destroy;
	public static bool cannon_Ball_Right_Down_OneTime;
	public static bool cannon_Ball_Right_Up;
	public static bool cannon_Ball_Right_Up_Destroy;
	public static bool cannon_Ball_Right_Up_OneTime;
	public static bool cannon_Left_Down_Active;
	public static bool cannon_Left_Down_Available;
	public static bool cannon_Left_Down_Destroy;
	public static bool cannon_Left_Down_Initialize;
	public static bool cannon_Left_Up_Active;
	public static bool cannon_Left_Up_Available;
	public static bool cannon_Left_Up_Destroy;
	public static bool cannon_Left_Up_Initialize;
	public static bool cannon_Right_Down_Active;
	public static bool cannon_Right_Down_Available;
	public static bool cannon_Right_Down_Destroy;
	public static bool cannon_Right_Down_Initialize;
	public static bool cannon_Right_Up_Active;
	public static bool cannon_Right_Up_Available;
	public static bool cannon_Right_Up_Destroy;
	public static bool cannon_Right_Up_Initialize;
	public static int cannonsAvailableCount;

	// Barrels
	public static int barrelsAvailableCount;
	public static bool barril_LTR_Active;
	public static bool barril_LTR_Available;
	public static bool barril_LTR_Destroy;
	public static bool barril_LTR_Initialize;
	public static bool barril_RTL_Active;
	public static bool barril_RTL_Available;
	public static bool barril_RTL_Destroy;
	public static bool barril_RTL_Initialize;

	// Voladores
	public static bool volador_01_Active;
	public static bool volador_01_Active_OneTime;
	public static bool volador_01_Available;
	public static bool volador_01_Destroy;
	public static bool volador_02_Active;
	public static bool volador_02_Active_OneTime;
	public static bool volador_02_Available;
	public static bool volador_02_Destroy;
	public static bool volador_03_Active;
	public static bool volador_03_Active_OneTime;
	public static bool volador_03_Available;
	public static bool volador_03_Destroy;
	public static float voladorAnimationFinalLimitY;
	public static float voladorAnimationLimitY;
	public static bool voladores_Available;
	public static bool voladoresCheckAvailability;
	public static float voladorLimitX;
	public static float voladorPos;
	public static Vector3 voladorPosition01;
	public static Vector3 voladorPosition02;
	public static Vector3 voladorPosition03;

	// Obstacles
	public static bool obstacle1Available;
	public static bool obstacle1AvailableOneTime;
	public static bool obstacle1Destroy;
	public static int obstacle1RepetitionCount;
	public static bool obstacle2Available;
	public static bool obstacle2AvailableOneTime;
	public static bool obstacle2Destroy;
	public static int obstacle2RepetitionCount;
	public static bool obstacle3Available;
	public static bool obstacle3AvailableOneTime;
	public static bool obstacle3Destroy;
	public static int obstacle3RepetitionCount;
	public static bool obstacleLampsPosition;
	public static int obstacleRepetition;
	public static List<float> obstacles = new List<float>();
	public static bool obstaclesAvailable;
	public static float obstacleSawsPosition;
	public static bool obstaclesCheckAvailability;
	public static bool obstaclesCheckCoins;
	public static List<float> obstaclesCoins = new List<float>();

	// Weather
	public static bool updateWeather;
	public static string weatherName;
	public static bool weatherNightMaskActive;
	public static bool weatherRandom = false;
	public static int weatherType;
	public static float weatherVelocity;

	// Weather Medals (games played in each weather to win its medal)
	public static int weatherCloudyCount;
	public static int weatherCloudyLimit = 10;
	public static int weatherDayCount;
	public static int weatherDayLimit = 10;
	public static int weatherNightCount;
	public static int weatherNightLimit = 10;
	public static int weatherRainyCount;
	public static int weatherRainyLimit = 10;
	public static int weatherSnowyCount;
	public static int weatherSnowyLimit = 10;
	public static int weatherStormyCount;
	public static int weatherStormyLimit = 10;
	public static int weatherWindyCount;
	public static int weatherWindyLimit = 10;

	// Weather Colours
	public static Color weatherCloudColor = new Color(0.85f, 0.85f, 0.9f, 1f);
	public static Color weatherCloudColor2 = new Color(0.7f, 0.7f, 0.75f, 1f);
	public static Color weatherCloudColorNight = new Color(0.35f, 0.38f, 0.5f, 1f);
	public static Color weatherCloudyCameraColor = new Color(0.62f, 0.68f, 0.75f, 1f);
	public static Color weatherCloudyMaskColor = new Color(0.6f, 0.6f, 0.65f, 0.3f);
	public static Color weatherNightCameraColor = new Color(0.05f, 0.08f, 0.2f, 1f);
	public static Color weatherNightMaskColor = new Color(0.05f, 0.05f, 0.2f, 0.5f);
	public static Color weatherNightRainyCameraColor = new Color(0.1f, 0.12f, 0.2f, 1f);
	public static Color weatherNightSnowyCameraColor = new Color(0.2f, 0.24f, 0.35f, 1f);
	public static Color weatherNightStormyCameraColor = new Color(0.08f, 0.08f, 0.12f, 1f);
	public static Color weatherRainCameraColor = new Color(0.5f, 0.58f, 0.66f, 1f);
	public static Color weatherRainMaskColor = new Color(0.4f, 0.45f, 0.55f, 0.35f);
	public static Color weatherSnowCameraColor = new Color(0.8f, 0.86f, 0.92f, 1f);
	public static Color weatherSnowMaskColor = new Color(1f, 1f, 1f, 0.35f);

	// Weather Particles
	public static float particlesDirection;
	public static float particlesVelocity;
	public static int particlesWindyCounter;
	public static float particlesWindyMax;
	public static int particlesWindyTimer;
	public static float particlesWindyVelocity;

	// Location Services
	public static float latitude;
	public static float longitude;
	public static string token = "YOUR_WEATHER_TOKEN"; //Weather gateway token (placeholder)
	public static WWW weatherLocationSite;
	public static string weatherLocationUrl;

	// Facebook
	public static bool achievementFacebook;
	public static bool achievementTwitter;
	public static List<object> facebookFriendId = new List<object>();
	public static List<object> facebookFriendName = new List<object>();
	public static int facebookFriendsAvailable;
	public static List<int> facebookFriendScore = new List<int>();
	public static int facebookScoreToBeat;
	public static string facebookUserId;
	public static int freeCoinsFacebook;
	public static int freeCoinsTwitter;
	public static bool HasFacebookPublishActions;
	public static bool HasFacebookPublishPermission;
	public static bool loginFacebook;
	public static bool postScoreToFacebook;
	public static List<object> sessionPermissions;
	public static bool updateFacebookId;

	// Scores Database
	public static string databaseLeaderboard;
	public static bool insertFacebookUserInDatabase;
	public static bool loadDatabaseScores;

	// Rate App and Notifications
	public static string notificationAlert1;
	public static string notificationAlert2;
	public static string notificationAlert3;
	public static string notificationAlert4;
	public static string notificationAlert5;
	public static string rateMessage;
	public static string rateTitle;

	// In-App Purchases
	public static bool androidBillingSupported;
	public static string androidKey = "YOUR_ANDROID_PUBLIC_KEY"; //Google Play licence key (placeholder)
	public static string inAppActive;
	public static string inAppPrice1;
	public static string inAppPrice2;
	public static string inAppPrice3;
	public static string inAppPrice4;
	public static string inAppPrice5;
	public static string inAppPriceSpeedUp = "$0.99"; //No store answer writes it: plain price, as the store prices are written
	public static bool iosBillingSupported;
	public static bool productsSuccessfullyReceived = false;

	// Sound Triggers
	public static bool applauseSoundPlay;
	public static bool bossLaughPlay;
	public static bool cannonSoundEndPlay;
	public static bool cannonSoundPlay;
	public static bool coinPlay;
	public static bool completeCoinsPlay;
	public static bool flagsPlay;
	public static bool generalButtonPlay;
	public static bool generalPausePlay;
	public static bool highscorePlay;
	public static bool luckySoundEndPlay;
	public static bool luckySoundPlay;
	public static bool magnetoSoundEndPlay;
	public static bool magnetoSoundPlay;
	public static bool multiplierSoundPlay;
	public static bool parachuteSoundPlay;
	public static bool playerHitPlay;
	public static bool purchasePlay;
	public static bool shieldSoundPlay;
	public static bool speedUpPlay;
	public static bool superSoundEndPlay;
	public static bool superSoundPlay;
	public static bool utilityHeadStartSoundPlay;
	public static bool utilityReviveSoundPlay;

	// Sound Clips (Inspector)
	public AudioClip applauseSound;
	public AudioClip BossLaughSound;
	public AudioClip cannonSound;
	public AudioClip cannonSoundEnd;
	public AudioClip coinSound;
	public AudioClip completeCoinsSound;
	public AudioClip generalButtonSound;
	public AudioClip generalPauseSound;
	public AudioClip highscoreSound;
	public AudioClip luckySound;
	public AudioClip luckySoundEnd;
	public AudioClip magnetoSound;
	public AudioClip magnetoSoundEnd;
	public AudioClip multiplierSound;
	public AudioClip parachuteSound;
	public AudioClip playerHitSound;
	public AudioClip purchaseSound;
	public AudioClip shieldSound;
	public AudioClip SpeedUpSound;
	public AudioClip superSound;
	public AudioClip superSoundEnd;
	public AudioClip utilityReviveSound;
}
