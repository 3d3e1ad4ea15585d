/*
 * Runs a two-screen main menu. The home screen has play, store, achievements, extras and options
 * buttons. On the stage-select screen, the Dragons Temple and Sacred Ruins cards are dragged
 * sideways over the Royal Castle card to pick a stage. Awake caches scene objects by hierarchy
 * path, and Start lays them out from GameControl.deviceVersion and GameControl.selectedStage. Each
 * Update turns touches into static pressed or move flags, then calls a handler per flag that
 * clears its own flag, so each press acts once. Most transitions clear
 * GameControl.menuStopAnimations while an iTween runs, and the tween's onComplete callback sets it
 * again, which gates touch handling.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// The public static flags and references are shared with any script that reads or writes them.
/// Inside this class, the pressed and move flags are set by Update's touch handling and cleared
/// only by the handler that each one triggers.
/// </summary>
public class MenuControl : MonoBehaviour {
	
	/// <summary>
	/// Cached in Start. Start places the menu at x 0 for the home screen, or at selectStagePosition
	/// when GameControl.chinaUnlockAnimation is 1. Update tweens this same object between those two
	/// x values.
	/// </summary>
	private Transform Menu;
	/// <summary>
	/// Bound to Background/SelectStageTitle in Awake. UpdateMenuTexts writes the localized screen
	/// title and its scale into this object's text mesh.
	/// </summary>
	private Transform SelectStage;
	
	private GameObject Hand;
	/// <summary>
	/// Shared by every single-ray check in Update. Each Physics.Raycast overwrites it, so it only
	/// holds the result of the latest raycast inside the loop that made it.
	/// </summary>
	private RaycastHit hit;
	private bool updateSelectStagePlay;
	
	// alert number over the + sign
	private GameObject ButtonStoreAlert; 
	/// <summary>
	/// Text mesh drawn over the store alert badge. ActivateButtonsMenu fills it with the number of
	/// products the coin total can buy, and hides nothing if that number is zero.
	/// </summary>
	private Transform ButtonStoreAlertNumber;
	
	// Background elements
	private Transform Background_HomeFloorDown;
	private Transform Background_HomeFloorUp;
	private Transform Background_HomeFloorExtra;
	private Transform Background_SelectStage;
	private Transform Background_SelectStageExtra;
	private Transform Background_SelectStageBarbas;
	private Transform Background_EnemiesUp;
	private Transform Background_EnemiesDown;
	
	
	// This is only for Chinese Login purpose
	public static bool unlockStage;
	
	// Home Screen Texts
	private GameObject Home_ButtonsArea;
	private GameObject Home_John;
	private GameObject Home_Logo;
	private GameObject Home_Logo_Title;
	
	// Home Screen Buttons
	private Transform Home_StoreButton;
	private Transform Home_StoreButtonGlossy;
	private Transform Home_StoreButtonGlow;
	/// <summary>
	/// The five home flags, the back flag and the stats flag are consumed by one else-if chain in
	/// Update. Only one of them is handled per frame; the rest stay set for later frames.
	/// </summary>
	public static bool storeButtonPressed;
	
	private Transform Home_AchievementsButton;
	private Transform Home_AchievementsButtonGlossy;
	private Transform Home_AchievementsButtonGlow;
	public static bool achievementsButtonPressed;
	
	private Transform Home_ExtrasButton;
	private Transform Home_ExtrasButtonGlossy;
	public static bool extrasButtonsPressed;
	
	private Transform Home_OptionsButton;
	private Transform Home_OptionsButtonGlossy;
	public static bool optionsButtonPressed;
	
	private Transform Home_PlayButton;
	private Transform Home_PlayButtonGlossy;
	private Transform Home_PlayButtonGlow;
	private Transform Home_PlayButtonTitle;
	public static bool playButtonPressed;
	
	
	// Select Stage Buttons
	private Transform SelectStage_BackButtonBackground1;
	private Transform SelectStage_BackButtonBackground2;
	private Transform SelectStage_BackButton;
	private Transform SelectStage_BackButtonGlossy;
	private Transform SelectStage_BackButtonIcon;
	public static bool selectStageBackButtonPressed;
	
	// select stage next and prev images in select stage
	private Transform SelectStage_NextImage;
	private Transform SelectStage_PrevImage;
	
	// Select Stage Buttons (1o1.1)
	private Transform SelectStage_LeaderboardsBackground;
	private Transform SelectStage_LeaderboardsButton;
	private Transform SelectStage_LeaderboardsButtonGlossy;
	private Transform SelectStage_LeaderboardsIcon;
	
	private Transform SelectStage_StatsBackground;
	private Transform SelectStage_StatsButton;
	private Transform SelectStage_StatsButtonGlossy;
	private Transform SelectStage_StatsButtonIcon;
	public static bool statsButtonPressed;
	
	
	// Select Stage Buttons (Royal Castle)
	public static bool royalCastleButtonPressed;
	/// <summary>
	/// Static scene references reassigned in every Awake. They point at whatever the most recent
	/// Awake found, and they are null for any path that matched nothing.
	/// </summary>
	public static Transform SelectStage_RoyalCastlePlayButton;
	public static GameObject SelectStage_RoyalCastleTitle;
	public static GameObject SelectStage_RoyalCastleTitleLanguage;
	
	// Select Stage Buttons (Dragons Temple)
	public static bool dragonsTempleButtonPressed;
	public static GameObject DragonsTemplePostal;
	public static Transform SelectStage_DragonsTemplePlayButton;
	public static GameObject SelectStage_DragonsTempleTitle;
	public static GameObject SelectStage_DragonsTempleTitleLanguage;
	public static Transform SelectStage_DragonsTempleMetersToUnlock;
	private static Transform SelectStage_DragonsTempleLockLeft;
	private static Transform SelectStage_DragonsTempleLockRight;
	/// <summary>
	/// Alpha of the Dragons Temple lock halves. Update lowers it by 0.01 per frame while the
	/// UnlockedAnimation preference is 1, which takes about 100 frames to go from 1 to 0. It is
	/// static and initialized only at its declaration, so Awake and Start do not reset it when the
	/// menu loads again.
	/// </summary>
	private static float dragonsTempleAlpha = 1;
	
	// Select Stage Buttons (Sacred Ruins)
	public static bool sacredRuinsButtonPressed;
	public static GameObject SacredRuinsPostal;
	public static Transform SelectStage_SacredRuinsPlayButton;
	public static GameObject SelectStage_SacredRuinsTitle;
	public static GameObject SelectStage_SacredRuinsTitleLanguage;
	public static Transform SelectStage_SacredRuinsMetersToUnlock;
	
	// Select Stage Postal Movement
	public static float postal;
	public static float postalPositionMaxValidation;
	public static float postalPositionMinValidation;
	/// <summary>
	/// Local x that the whole menu tweens to for the stage-select screen; the home screen sits at x
	/// 0. Start sets it per device, for example -3.2 on deviceVersion 1 or 2, and -3.78 when
	/// deviceVersion5 is also true.
	/// </summary>
	private float selectStagePosition;
	/// <summary>
	/// Local y values for the three stage titles. The selected stage's title moves to the up value
	/// and the other two move to the down value, for example -0.6 and -1.5 on deviceVersion 1 or 2.
	/// </summary>
	private static float stageTitlesUpPosition;
	private static float stageTitlesDownPosition;
	private Vector2 touchPosition;
	private Vector3 offsetDragons;
	private Vector3 offsetRuins;
	/// <summary>
	/// Resting local x values for the draggable cards. rightFinalPos parks a card to the side, and
	/// leftFinalPos slides it over the card beneath. Swipe decisions compare a released card's x
	/// against these. On deviceVersion 1 or 2 they are 2.35 and 0.7, so Dragons released at 1.9 in
	/// the Royal Castle state is left of 2.35 and tweens to 0.7.
	/// </summary>
	private float rightFinalPos;
	private float leftFinalPos;
	/// <summary>
	/// Set in Start to -0.74, and to 0.04 less (-0.78) for Sacred Ruins.
	/// </summary>
	private float dragonsPostalPosZ;
	private float ruinsPostalPosZ;
	/// <summary>
	/// True from a touch's Began phase until a Moved or Canceled phase. At Ended, a tap that is
	/// still true means the finger never moved, so the release counts as a play-button press rather
	/// than a swipe.
	/// </summary>
	private bool tap;
	private Vector3 screenPos;
	/// <summary>
	/// Text trace holding either the last touch phase with the card x positions, or the name of the
	/// Activate callback most recently handed to a tween. This class only writes it.
	/// </summary>
	public static string status;
	private Vector3 currentScreenPos;
	private Vector3 currentPos;
	private Vector3 offset;
	/// <summary>
	/// Prefab that StartStarsCoroutine spawns repeatedly at (starPosX, starPosY, -0.65) during the
	/// Dragons Temple unlock.
	/// </summary>
	public GameObject Star;
	private float starPosX;
	private float starPosY;
	
	// Dragons Temple Text
	private int dragonsMeters;
	
	// Select Stage Move positions
	public static bool moveRoyalToDragons;
	public static bool moveDragonsToSacred;
	public static bool moveSacredToDragons;
	public static bool moveDragonsToRoyal;
	public static bool dragonsPostalActive;
	public static bool sacredPostalActive;
	private bool updatePostals;	
	
	// Hand Animation
	private float showHandCounter;
	/// <summary>
	/// showHand fades the hint hand in: showHandCounter rises by 0.05 per frame, about 20 frames to
	/// full alpha. hideHand fades it out by 0.02 per frame, about 50 frames. Only one of the two
	/// runs in a given frame.
	/// </summary>
	private bool showHand;
	private bool hideHand;
	/// <summary>
	/// Captured in Start before any tween moves the hand; ResetHand puts the hand back here.
	/// </summary>
	private Vector3 handInitialPos;
	/// <summary>
	/// Local x that the hand tweens toward in StartHandMovement while it fades out.
	/// </summary>
	private float hideHandPos;
	
	// Gamestick Buttons
	private GameObject GamestickButtonsHome;
	/// <summary>
	/// The gamestick containers and their labels are found only when GameControl.deviceVersion5 is
	/// true; on other devices they stay null.
	/// </summary>
	private Transform GamestickButtonsHomeA;
	private Transform GamestickButtonsHomeB;
	
	private GameObject GamestickButtonsSelectStage;
	private Transform GamestickButtonsSelectStageA;
	private Transform GamestickButtonsSelectStageB;
	private Transform GamestickButtonsSelectStageY;
	
	// Achievements alert message
	private string achievementsTitle;
	/// <summary>
	/// Title and message for the alert that OpenAchievements shows. Only UpdateMenuTexts sets them,
	/// and only while GameControl.gamestickAvailable is true.
	/// </summary>
	private string achievementsMessage;
	
	// Array with color swipe text objects
	private GameObject[] MenuTextObjects;
	
	// Awake()
	void Awake()
	{
		// Get Background Elements
		Background_HomeFloorDown = transform.Find("Background/HomeFloorDown");
		// transform.Find resolves paths below this object. GameObject.Find searches the whole
		// scene and returns only active objects. A path that matches nothing leaves its field
		// null, and the first later use of that field throws a NullReferenceException.
		Background_HomeFloorUp = transform.Find("Background/HomeFloorUp");
		Background_HomeFloorExtra = transform.Find("Background/HomeFloorExtra");
		Background_SelectStage = transform.Find("Background/SelectStage");
		Background_SelectStageExtra = transform.Find("Background/SelectStageExtra");
		Background_SelectStageBarbas = transform.Find("Background/Barbas");
		Background_EnemiesUp = transform.Find("Background/EnemiesUp");
		Background_EnemiesDown = transform.Find("Background/EnemiesDown");
		
		// Get Home Screen Texts
		Home_ButtonsArea = GameObject.Find("Home/Buttons");
		Home_John = GameObject.Find("Background/John");
		Home_Logo = GameObject.Find("Background/Logo");
		Home_Logo_Title = GameObject.Find("Background/Logo/Logo_Title");
		
		// Get Home Screen Buttons
		Home_StoreButton = transform.Find("Home/Buttons/Store/StoreButton");
		Home_StoreButtonGlossy = transform.Find("Home/Buttons/Store/Glossy");
		
		Home_AchievementsButton = transform.Find("Home/Buttons/Achievements/AchievementsButton");
		Home_AchievementsButtonGlossy = transform.Find("Home/Buttons/Achievements/Glossy");
		
		Home_ExtrasButton = transform.Find("Home/Buttons/Extras/ExtrasButton");
		Home_ExtrasButtonGlossy = transform.Find("Home/Buttons/Extras/Glossy");
		
		Home_OptionsButton = transform.Find("Home/Buttons/Options/OptionsButton");
		Home_OptionsButtonGlossy = transform.Find("Home/Buttons/Options/Glossy");
		
		Home_PlayButton = transform.Find("Home/Buttons/Play/PlayButton");
		Home_PlayButtonGlossy = transform.Find("Home/Buttons/Play/Glossy");
		Home_PlayButtonTitle = transform.Find("Home/Buttons/Play/Title");
		
		ButtonStoreAlert = GameObject.Find("Home/StoreAlert");
		// FindChild resolves the path below this transform, the same way transform.Find does
		// above.
		ButtonStoreAlertNumber = transform.FindChild("Home/StoreAlert/StoreNumber");
		
		
		// Get Select Stage Buttons
		Hand = GameObject.Find("SelectStage/Hand");
		
		SelectStage = transform.Find("Background/SelectStageTitle");
		SelectStage_BackButtonBackground1 = transform.Find("SelectStage/Back/Background1");
		SelectStage_BackButtonBackground2 = transform.Find("SelectStage/Back/Background2");
		SelectStage_BackButton = transform.Find("SelectStage/Back/Button");
		SelectStage_BackButtonGlossy = transform.Find("SelectStage/Back/Glossy");
		SelectStage_BackButtonIcon = transform.Find("SelectStage/Back/Icon");
		
		// Select Stage Buttons (1o1.1)
		SelectStage_LeaderboardsBackground = transform.Find("SelectStage/Leaderboards/Background");
		SelectStage_LeaderboardsButton = transform.Find("SelectStage/Leaderboards/Button");
		SelectStage_LeaderboardsButtonGlossy = transform.Find("SelectStage/Leaderboards/Glossy");
		SelectStage_LeaderboardsIcon = transform.Find("SelectStage/Leaderboards/Icon");
		
		SelectStage_StatsBackground = transform.Find("SelectStage/Stats/Background");
		SelectStage_StatsButton = transform.Find("SelectStage/Stats/Button");
		SelectStage_StatsButtonGlossy = transform.Find("SelectStage/Stats/Glossy");
		SelectStage_StatsButtonIcon = transform.Find("SelectStage/Stats/Icon");
		
		
		// Select Stage Buttons (Royal Castle)
		SelectStage_RoyalCastlePlayButton = transform.Find("SelectStage/RoyalCastlePostal/ButtonPlay");
		SelectStage_RoyalCastleTitle = GameObject.Find("SelectStage/RoyalCastleTitle");
		SelectStage_RoyalCastleTitleLanguage = GameObject.Find("SelectStage/RoyalCastleTitle/TitleLanguage");
		
		// Select Stage Buttons (Dragons Temple)
		DragonsTemplePostal = GameObject.Find("SelectStage/DragonsTemplePostal");
		SelectStage_DragonsTemplePlayButton = transform.Find("SelectStage/DragonsTemplePostal/ButtonPlay");
		SelectStage_DragonsTempleTitle = GameObject.Find("SelectStage/DragonsTempleTitle");
		SelectStage_DragonsTempleTitleLanguage = GameObject.Find("SelectStage/DragonsTempleTitle/TitleLanguage");
		SelectStage_DragonsTempleMetersToUnlock = transform.Find("SelectStage/DragonsTemplePostal/MetersToUnlock");
		SelectStage_DragonsTempleLockLeft = transform.Find("SelectStage/DragonsTemplePostal/LeftLock");
		SelectStage_DragonsTempleLockRight = transform.Find("SelectStage/DragonsTemplePostal/RightLock");
		
		// Select Stage Buttons (Sacred Ruins)
		SacredRuinsPostal = GameObject.Find("SelectStage/SacredRuinsPostal");
		SelectStage_SacredRuinsPlayButton = transform.Find("SelectStage/SacredRuinsPostal/ButtonPlay");
		SelectStage_SacredRuinsTitle = GameObject.Find("SelectStage/SacredRuinsTitle");
		SelectStage_SacredRuinsTitleLanguage = GameObject.Find("SelectStage/SacredRuinsTitle/TitleLanguage");
		SelectStage_SacredRuinsMetersToUnlock = transform.Find("SelectStage/SacredRuinsPostal/MetersToUnlock");
		
		
		// deviceVersion5 references
		if(GameControl.deviceVersion5)
		{
			// The glow sprites, gamestick containers and next/previous icons are resolved only
			// here. Start's gamestick branches, Update's glow block and the gamestick parts of the
			// button handlers all use them, so they depend on deviceVersion5 having been true at
			// Awake.
			Home_StoreButtonGlow = transform.Find("Home/Buttons/Store/Glow");
			Home_AchievementsButtonGlow = transform.Find("Home/Buttons/Achievements/Glow");
			Home_PlayButtonGlow = transform.Find("Home/Buttons/Play/Glow");
			
			// Home Screen Buttonss
			GamestickButtonsHome = GameObject.Find("Home/GameStick");
			GamestickButtonsHomeA = transform.Find("Home/GameStick/A/Select");
			GamestickButtonsHomeB = transform.Find("Home/GameStick/B/Back");
			
			// Select Stage's Gamestick Buttons
			GamestickButtonsSelectStage = GameObject.Find("SelectStage/GameStick");
			GamestickButtonsSelectStageA = transform.Find("SelectStage/GameStick/A/Start");
			GamestickButtonsSelectStageB = transform.Find("SelectStage/GameStick/B/Back");
			GamestickButtonsSelectStageY = transform.Find("SelectStage/GameStick/Y/Stats");
			SelectStage_NextImage = transform.Find("SelectStage/GameStick/NextIcon");
			SelectStage_PrevImage = transform.Find("SelectStage/GameStick/PrevIcon");
			
			// Find array of tag buttons
			MenuTextObjects = GameObject.FindGameObjectsWithTag("TitleTextObject");
		}
	}
	
	
	
	
	
	
	// Use this for initialization
	void Start () 
	{
		// Marks the menu as the active scene; Load flips both flags back before it leaves. Start
		// also resets Time.timeScale to 1. The WaitForSeconds delays in the coroutines below run
		// on scaled time, so they would never finish if a previous scene left time stopped.
		GameControl.loaderActive = false;
		GameControl.menuActive = true;
		
		// Set default TimeScale
		Time.timeScale = 1f;
		
		// Save Transform
		Menu = transform;
		
		// Menu Scroll Location
		GameControl.menuSection = 0;
		
		// Stop animations before enter the game
		GameControl.menuStopAnimations = false;
		
		// Turn off store alert
		ButtonStoreAlert.GetComponent<tk2dSprite>().renderer.enabled = false;
		// Both parts of the store alert stay hidden until ActivateButtonsMenu finds that at least
		// one product is affordable.
		ButtonStoreAlertNumber.GetComponent<tk2dTextMesh>().renderer.enabled = false;
		
		// Necessary to ensure we've no splash and we can move the menu
		GameControl.hideSplash = true;
		
		// Update Hand data
		Hand.GetComponent<tk2dAnimatedSprite>().color = new Color(1,1,1,0);
		// The hand starts fully transparent. Its resting position is captured before any tween can
		// move it, so ResetHand has a fixed point to return to.
		handInitialPos = Hand.transform.localPosition;
		
		// Scroll to the right is variable for device version
		if(GameControl.deviceVersion == 0){ // Device Version 1.0 = Low resolution (320x480) - Not Enough Space, we need to move the whole menu
			// deviceVersion 0 uses half of the deviceVersion 1 and 2 offsets; for example,
			// rightFinalPos is 1.175 against 2.35. deviceVersion 3 has no branch here, so these
			// fields keep their default of 0 on that device.
			selectStagePosition = -1.6f;
			stageTitlesUpPosition =  -0.35f;
			stageTitlesDownPosition = -0.75f;
			rightFinalPos = 1.175f;
			leftFinalPos = 0.35f;
			hideHandPos = 0.3f;
			starPosX = 0.225f;
			starPosY = 0.125f;
		}else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){ // Device Version 2.0 = Medium resolution (480x800 + 480x854) - Enough space
			selectStagePosition = -3.2f;
			stageTitlesUpPosition =  -0.6f;
			stageTitlesDownPosition = -1.5f;
			rightFinalPos = 2.35f;
			leftFinalPos = 0.7f;
			hideHandPos = 0.6f;
			starPosX = 0.45f;
			starPosY = 0.25f;
			
			// iPhone 4, 4S, 5 and GalaxyS/S2/S3 - Least space in x
			if(GameControl.deviceVersion5){
				// With deviceVersion5, the select-stage x and both card resting positions move
				// further out, and the Barbas background is shifted to local x 2.6.
				selectStagePosition = -3.78f;
				rightFinalPos = 3.0f;
				leftFinalPos = 1.25f;
				Background_SelectStageBarbas.localPosition = new Vector3(2.6f, Background_SelectStageBarbas.localPosition.y, Background_SelectStageBarbas.localPosition.z);
			}
		}
		
		
		// Set Home Screen position when chinava is available to Select Stage
		if(GameControl.chinaUnlockAnimation == 1){
			// When the unlock animation is pending, the menu starts already scrolled to the
			// stage-select screen, where MoveChinaPostal later slides the Dragons card.
			Menu.position = new Vector3(selectStagePosition, 0, Menu.position.z);
		}else{
			Menu.position = new Vector3(0, 0, Menu.position.z);
		}
		
		
		// Move Buttons Home
		if(GameControl.deviceVersion == 0){ // Device Version 1.0 = Low resolution (320x480) - Not Enough Space, we need to move the whole menu, y = -0.5
			// The buttons area starts below its place (-0.5, -1 or -2, doubling with resolution)
			// and eases up to y 0. Its onComplete, ActivateButtonsMenu, is what first enables home
			// input. A deviceVersion outside 0 to 3 starts no tween, so menuStopAnimations stays
			// false.
			Home_ButtonsArea.transform.localPosition = new Vector3(0, -0.5f, Home_ButtonsArea.transform.localPosition.z);
			iTween.MoveTo(Home_ButtonsArea, iTween.Hash("y", 0, "easeType", "easeOutBack", "onComplete", "ActivateButtonsMenu", "onCompleteTarget", gameObject));
			
		}else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){ // Device Version 2.0 = Medium resolution (480x800 + 480x854) - Enough space, y = -1
			Home_ButtonsArea.transform.localPosition = new Vector3(0, -1.0f, Home_ButtonsArea.transform.localPosition.z);
			iTween.MoveTo(Home_ButtonsArea, iTween.Hash("y", 0, "easeType", "easeOutBack", "onComplete", "ActivateButtonsMenu", "onCompleteTarget", gameObject));
			
		}else if(GameControl.deviceVersion == 3){ // Device Version 3.0 = High resolution (640x960 + 640x1136 + 800x1280 + 1200*1920) - x2 of Device Version 2.0, y = -2
			Home_ButtonsArea.transform.localPosition = new Vector3(0, -2f, Home_ButtonsArea.transform.localPosition.z);
			iTween.MoveTo(Home_ButtonsArea, iTween.Hash("y", 0, "easeType", "easeOutBack", "onComplete", "ActivateButtonsMenu", "onCompleteTarget", gameObject));
		}
		
		
		
		// Move Home Personalization Elements according to the version
		// This was created only for Chinava login screen animation
		if(GameControl.chinaUnlockAnimation != 1){
			// John and the logo slide in from opposite sides to their resting x. This is skipped
			// when GameControl.chinaUnlockAnimation is 1, the case in which the menu opens on the
			// stage-select screen.
			if(GameControl.deviceVersion == 0) // // Device Version 1.0 = Low resolution (320x480) - Not Enough Space, we need to move the whole menu
			{
				Home_John.transform.localPosition = new Vector3(1.25f, 0.175f, Home_John.transform.localPosition.z);
				iTween.MoveTo(Home_John, iTween.Hash("x", 0.3725, "easeType", "easeOutBack" ));
				
				Home_Logo.transform.localPosition = new Vector3(-1.25f, 0.255f, Home_Logo.transform.localPosition.z);
				iTween.MoveTo(Home_Logo, iTween.Hash("x", -0.2875, "easeType", "easeOutBack" ));
			}
			else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) // Device Version 2.0 = Medium resolution (480x800 + 480x854) - Enough space
			{
				Home_John.transform.localPosition = new Vector3(2.5f, 0.35f, Home_John.transform.localPosition.z);
				iTween.MoveTo(Home_John, iTween.Hash("x", 0.745, "easeType", "easeOutBack" ));
				
				Home_Logo.transform.localPosition = new Vector3(-2.5f, 0.51f, Home_Logo.transform.localPosition.z);
				iTween.MoveTo(Home_Logo, iTween.Hash("x", -0.575, "easeType", "easeOutBack" ));
			}
			else if(GameControl.deviceVersion == 3) // Device Version 3.0 = High resolution (640x960 + 640x1136 + 800x1280 + 1200*1920) - x2 of Device Version 2.0
			{
				Home_John.transform.localPosition = new Vector3(5f, 0.7f, Home_John.transform.localPosition.z);
				iTween.MoveTo(Home_John, iTween.Hash("x", 1.49, "easeType", "easeOutBack" ));
				
				Home_Logo.transform.localPosition = new Vector3(-5f, 1.02f, Home_Logo.transform.localPosition.z);
				iTween.MoveTo(Home_Logo, iTween.Hash("x", -1.15, "easeType", "easeOutBack" ));
			}
		}
		
		
		
		
		// Set select stage scenarios
		if(GameControl.selectedStage == 0 || GameControl.chinaAvailable != 2)
		{
			// Background Elements
			Background_HomeFloorDown.GetComponent<tk2dAnimatedSprite>().Play("RoyalFloorDown");
			Background_HomeFloorUp.GetComponent<tk2dAnimatedSprite>().Play("RoyalFloorUp");
			Background_HomeFloorExtra.GetComponent<tk2dAnimatedSprite>().Play("RoyalFloorDown");
			Background_SelectStage.GetComponent<tk2dAnimatedSprite>().Play("RoyalSelectStage");
			Background_SelectStageExtra.GetComponent<tk2dAnimatedSprite>().Play("RoyalSelectStage");
			Background_EnemiesUp.GetComponent<tk2dAnimatedSprite>().Play("RoyalEnemiesUp");
			Background_EnemiesDown.GetComponent<tk2dAnimatedSprite>().Play("RoyalEnemiesDown");
		}else if(GameControl.selectedStage == 1 && GameControl.chinaAvailable == 2){
			// Background Elements
			Background_HomeFloorDown.GetComponent<tk2dAnimatedSprite>().Play("DragonsFloorDown");
			// Dragons artwork is used only when the selected stage is 1 and
			// GameControl.chinaAvailable is 2. Every other stage from 0 to 2 falls into one of the
			// Royal branches, including stage 1 while Dragons is still locked.
			Background_HomeFloorUp.GetComponent<tk2dAnimatedSprite>().Play("DragonsFloorUp");
			Background_HomeFloorExtra.GetComponent<tk2dAnimatedSprite>().Play("DragonsFloorDown");
			Background_SelectStage.GetComponent<tk2dAnimatedSprite>().Play("DragonsSelectStage");
			Background_SelectStageExtra.GetComponent<tk2dAnimatedSprite>().Play("DragonsSelectStage");
			Background_EnemiesUp.GetComponent<tk2dAnimatedSprite>().Play("DragonsEnemiesUp");
			Background_EnemiesDown.GetComponent<tk2dAnimatedSprite>().Play("DragonsEnemiesDown");
		}else if(GameControl.selectedStage == 2){
			// Background Elements
			Background_HomeFloorDown.GetComponent<tk2dAnimatedSprite>().Play("RoyalFloorDown");
			Background_HomeFloorUp.GetComponent<tk2dAnimatedSprite>().Play("RoyalFloorUp");
			Background_HomeFloorExtra.GetComponent<tk2dAnimatedSprite>().Play("RoyalFloorDown");
			Background_SelectStage.GetComponent<tk2dAnimatedSprite>().Play("RoyalSelectStage");
			Background_SelectStageExtra.GetComponent<tk2dAnimatedSprite>().Play("RoyalSelectStage");
			Background_EnemiesUp.GetComponent<tk2dAnimatedSprite>().Play("RoyalEnemiesUp");
			Background_EnemiesDown.GetComponent<tk2dAnimatedSprite>().Play("RoyalEnemiesDown");
		}
		
		
		
		
		
		
		
		// State of the drag variables
		dragonsPostalPosZ = -0.74f;
		// Sacred Ruins gets a z 0.04 lower than Dragons Temple.
		ruinsPostalPosZ = dragonsPostalPosZ - 0.04f;
		
		
		// Set moved positions
		// This is because stage order in beta version was:
		// - old royalcastle (now ruins)
		// - dragonstemple
		// - sacredruins
		if(GameControl.selectedStage == 0) {
			// Card layout per saved stage. Stage 0 parks both cards at rightFinalPos. Stage 1
			// slides Dragons to leftFinalPos and parks Sacred Ruins. Stage 2 slides both to
			// leftFinalPos. Sacred Ruins is then layered above Dragons by Update's z rule.
			DragonsTemplePostal.transform.localPosition = new Vector3(rightFinalPos, DragonsTemplePostal.transform.localPosition.y, DragonsTemplePostal.transform.localPosition.z);
			SacredRuinsPostal.transform.localPosition = new Vector3(rightFinalPos, SacredRuinsPostal.transform.localPosition.y, SacredRuinsPostal.transform.localPosition.z);
			
			// The Activate methods are called directly here. GameControl.menuSection was set to 0
			// above, so they save the stage and move the titles without re-enabling input ahead of
			// the intro tween.
			ActivateRoyalCastle();
		}else if(GameControl.selectedStage == 1){
			DragonsTemplePostal.transform.localPosition = new Vector3(leftFinalPos, DragonsTemplePostal.transform.localPosition.y, DragonsTemplePostal.transform.localPosition.z);
			SacredRuinsPostal.transform.localPosition = new Vector3(rightFinalPos, SacredRuinsPostal.transform.localPosition.y, SacredRuinsPostal.transform.localPosition.z);
			
			ActivateDragonsTemple();
		}else if(GameControl.selectedStage == 2){
			DragonsTemplePostal.transform.localPosition = new Vector3(leftFinalPos, DragonsTemplePostal.transform.localPosition.y, DragonsTemplePostal.transform.localPosition.z);
			SacredRuinsPostal.transform.localPosition = new Vector3(leftFinalPos, SacredRuinsPostal.transform.localPosition.y, SacredRuinsPostal.transform.localPosition.z);
			
			ActivateSacredRuins();
		}
		
		
		
		
		
		// menu postals variables
		if(GameControl.chinaAvailable != 2){
			// Meters still needed to unlock Dragons Temple: element 13 of GameControl.pricesLimits
			// minus the RoyalTotalMeters preference. A missing preference reads as 0. For example,
			// 5000 minus 1200 gives 3800, shown by UpdateMenuTexts as "3,800" under an English
			// number format. In the unlocked branch below, dragonsMeters stays 0.
			dragonsMeters = GameControl.pricesLimits[13] - PlayerPrefs.GetInt("RoyalTotalMeters");
		}else{ // enable if dragons is unlocked at start
			// Disable Meters To Unlock Text
			SelectStage_DragonsTempleMetersToUnlock.renderer.enabled = false;
			// Dragons is already unlocked: the meters text is hidden and the play button is
			// centred on the card, just slightly in front of it.
			SelectStage_DragonsTemplePlayButton.localPosition = new Vector3(0, 0, -0.001f);
			// Picked up by the next Update, which starts MoveChinaPostal only when
			// GameControl.chinaUnlockAnimation is 1, then clears the flag.
			unlockStage = true;
		}
		
		// Disable Sacred Ruins play button and its collider
		SelectStage_SacredRuinsPlayButton.renderer.enabled = false;
		// With its collider off, raycasts never return this button, so the Sacred Ruins
		// play-button branches in Update cannot fire while it stays disabled.
		SelectStage_SacredRuinsPlayButton.collider.enabled = false;
		
		// Disable Leaderboards Buttons (1o1.1)
		SelectStage_LeaderboardsBackground.renderer.enabled = false;
		// Both the renderers and the collider of the leaderboards button are turned off, so it is
		// neither drawn nor hit by raycasts.
		SelectStage_LeaderboardsButton.renderer.enabled = false;
		SelectStage_LeaderboardsButtonGlossy.renderer.enabled = false;
		SelectStage_LeaderboardsIcon.renderer.enabled = false;
		SelectStage_LeaderboardsButton.collider.enabled = false;
		
		
		
		
		// Hide buttons for low quality devices using gamestick, show gamestick buttons for high quality devices
		if(GameControl.deviceVersion5 && GameControl.gamestickAvailable){
			// Home, achievements button without glossy
			Home_AchievementsButton.GetComponent<tk2dSprite>().renderer.enabled = true;
			Home_AchievementsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
			
			// SelectStage, disable all buttons but MetersToUnlock, Different for SelectStage screen
			SelectStage_LeaderboardsBackground.renderer.enabled = false;
			// On gamestick devices, every touch button of the select-stage screen is hidden and
			// its collider disabled. Only the card drag remains touch-driven.
			SelectStage_LeaderboardsButton.renderer.enabled = false;
			SelectStage_LeaderboardsButton.collider.enabled = false;
			SelectStage_LeaderboardsButtonGlossy.renderer.enabled = false;
			SelectStage_LeaderboardsIcon.renderer.enabled = false;
			SelectStage_StatsBackground.renderer.enabled = false;
			SelectStage_StatsButton.renderer.enabled = false;
			SelectStage_StatsButton.collider.enabled = false;
			SelectStage_StatsButtonGlossy.renderer.enabled = false;
			SelectStage_StatsButtonIcon.renderer.enabled = false;
			SelectStage_BackButtonBackground1.renderer.enabled = false;
			SelectStage_BackButtonBackground2.renderer.enabled = false;
			SelectStage_BackButton.renderer.enabled = false;
			SelectStage_BackButton.collider.enabled = false;
			SelectStage_BackButtonGlossy.renderer.enabled = false;
			SelectStage_BackButtonIcon.renderer.enabled = false;
			
			// Buttons selection control
			// Home
			GameStick.controlSelection = 5;
			// controlSelection 5 maps to the Play glow in Update's home glow block. Setting
			// updateGamestickGlow makes the next Update apply that glow once.
			GameControl.updateGamestickGlow = true;
			
		}else if(GameControl.deviceVersion5 && !GameControl.gamestickAvailable){
			// Home and SelectStage, Disable Gamestick
			Transform[] allHomeGamestickChildren = GamestickButtonsHome.GetComponentsInChildren<Transform>();
			// GetComponentsInChildren<Transform> also returns the container itself, so the
			// container's own renderer is disabled along with every descendant's.
			foreach (Transform child in allHomeGamestickChildren)
			{
				child.renderer.enabled = false;
			}
			
			Transform[] allSelectStageGamestickChildren = GamestickButtonsSelectStage.GetComponentsInChildren<Transform>();
			foreach (Transform child in allSelectStageGamestickChildren)
			{
				child.renderer.enabled = false;
			}
			
			// SelectStage, disable next and prev images
			SelectStage_NextImage.renderer.enabled = false;
			// The next and previous icons are hidden because they are only needed for gamestick
			// navigation.
			SelectStage_PrevImage.renderer.enabled = false;
			
			// Hide all glowing elements
			Home_AchievementsButtonGlow.renderer.enabled = false;
			// Every home glow is switched off, and the gamestick selection is reset to 0.
			Home_PlayButtonGlow.renderer.enabled = false;
			Home_StoreButtonGlow.renderer.enabled = false;
			
			// Buttons selection control
			GameStick.controlSelection = 0;
		}
		
		
		
	}
	
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {
		
		// unlockStage is a one-shot request from Start. It is cleared in the same frame whether or
		// not the unlock animation starts.
		if(unlockStage){
			// menuSection 1 marks the stage-select screen as current. menuStopAnimations is
			// cleared until the Dragons card finishes its slide; later, the unlock sets
			// chinaUnlockAnimationButton to 2 so Update stops forcing it off.
			if(GameControl.chinaUnlockAnimation == 1){
				// This makes yoduole controller allow change selections
				// This is important to prevent turn interactive buttons off
				GameControl.menuSection = 1;
				GameControl.menuStopAnimations = false;
				StartCoroutine(MoveChinaPostal());
			}
			
			unlockStage = false;
		}
		
		
		if(GameControl.menuPlayOneTime)
		{
			GameControl.menuStopAnimations = false;
			// No onCompleteTarget is given, so iTween calls ActivateButtons on the tweened object,
			// which is this gameObject.
			iTween.MoveTo(gameObject, iTween.Hash("x", selectStagePosition, "easeType", "easeOutBack", "onComplete", "ActivateButtons"));
			
			// Show hand if player choose a stage different to sacred ruins
			if(GameControl.selectedStage != 2 && !GameControl.gamestickAvailable){
				// Started by name so that ResetHand can cancel it with StopCoroutine(string),
				// which only stops coroutines started through the string overload.
				StartCoroutine("StartHandAnimation");
			}
			
			// set this to false always to prevent trigger again
			GameControl.menuPlayOneTime = false;
		}
		
		
		
		if(GameControl.menuSelectOneTime)
		{
			GameControl.menuStopAnimations = false;
			
			// GameControl.menuSelectOneTime is set by SelectStageBackButtonPressed. Here the menu
			// tweens back to x 0, and ActivateButtonsSelectStage runs when the tween ends.
			iTween.MoveTo(gameObject, iTween.Hash("x", 0, "easeType", "easeOutBack", "onComplete", "ActivateButtonsSelectStage"));
			
			// set this to false always to prevent trigger again
			GameControl.menuSelectOneTime = false;
		}
		
		
		
		
		
		// Touch
		for (var i = 0; i < Input.touchCount; ++i) {
			// Each home-button loop raycasts every touch that began this frame, up to 300 units. A
			// touch counts only while credits are closed and menuStopAnimations is true. That flag
			// is false during the intro and screen-change tweens, so taps made during a transition
			// are dropped.
			if (Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position );
				if(Physics.Raycast(ray, out hit, 300.0f)){
					if(hit.collider.transform == Home_PlayButton){
						// Only the flag is set here; the else-if dispatch further down acts on it
						// later in the same Update.
						playButtonPressed = true;	
					}
				}
			}
		}
		
		for (var i = 0; i < Input.touchCount; ++i) {
			if (Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position );
				if(Physics.Raycast(ray, out hit, 300.0f)){
					if(hit.collider.transform == Home_StoreButton){
						storeButtonPressed = true;	
					}
				}
			}
		}
		
		for (var i = 0; i < Input.touchCount; ++i) {
			if (Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position );
				if(Physics.Raycast(ray, out hit, 300.0f)){
					if(hit.collider.transform == Home_AchievementsButton){
						achievementsButtonPressed = true;	
					}
				}
			}
		}
		
		for (var i = 0; i < Input.touchCount; ++i) {
			if (Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position );
				if(Physics.Raycast(ray, out hit, 300.0f)){
					if(hit.collider.transform == Home_ExtrasButton){
						extrasButtonsPressed = true;	
					}
				}
			}
		}
		
		if(GameControl.menuExtrasActive){
			// Re-applied every frame: the extras button sprites are hidden while the extras panel
			// is open. Only the renderers change, so the collider still takes taps, and a second
			// tap closes the panel through ExtrasButtonsPressed.
			Home_ExtrasButton.GetComponent<tk2dSprite>().renderer.enabled = false;
			Home_ExtrasButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
		}else{
			Home_ExtrasButton.GetComponent<tk2dSprite>().renderer.enabled = true;
			Home_ExtrasButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
		}
		
		
		for (var i = 0; i < Input.touchCount; ++i) {
			if (Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position );
				if(Physics.Raycast(ray, out hit, 300.0f)){
					if(hit.collider.transform == Home_OptionsButton){
						optionsButtonPressed = true;	
					}
				}
			}
		}
		
		if(GameControl.menuOptionsActive){
			// Same rule as the extras button: hidden while the options panel is open, yet still
			// tappable through its collider so the panel can be closed.
			Home_OptionsButton.GetComponent<tk2dSprite>().renderer.enabled = false;
			Home_OptionsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
		}else{
			Home_OptionsButton.GetComponent<tk2dSprite>().renderer.enabled = true;
			Home_OptionsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
		}
		
		for (var i = 0; i < Input.touchCount; ++i) {
			// The ray is built for every touch before the phase check. The back button is gated by
			// GameControl.menuSelectStage rather than by the credits flag.
			Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position );
			if (Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.menuSelectStage && GameControl.menuStopAnimations) {
				if(Physics.Raycast(ray, out hit, 300.0f)){
					if(hit.collider.transform == SelectStage_BackButton){
						selectStageBackButtonPressed = true;
					}
				}
			
			}
		}
		
		// Touch on the stats button is read only without a gamestick, because on gamestick devices
		// Start disables this button's collider.
		if(!GameControl.gamestickAvailable){
			for (var i = 0; i < Input.touchCount; ++i) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position );
				if (Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.gameStatsActive && GameControl.menuStopAnimations) {
					if(Physics.Raycast(ray, out hit, 300.0f)){
						if(hit.collider.transform == SelectStage_StatsButton){
							statsButtonPressed = true;
						}
					}
				}
			}
					
			// While the stats panel is open, the plain sprite shows and the glossy one hides; when
			// it closes, they swap back. StatsButtonPressed hides both for the frame in which it
			// runs.
			if(GameControl.gameStatsActive){
				SelectStage_StatsButton.GetComponent<tk2dSprite>().renderer.enabled = true;
				SelectStage_StatsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
			}else{
				SelectStage_StatsButton.GetComponent<tk2dSprite>().renderer.enabled = false;
				SelectStage_StatsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
			}
		}
		
		
		// Home Buttons Control
		if(playButtonPressed){
			// Priority order: play, store, achievements, extras, options, back, stats. For
			// example, if play and store are both flagged in one frame, play runs now and store
			// runs on the next frame, because each handler clears only its own flag.
			PlayButtonPressed();
		}else if(storeButtonPressed){
			StoreButtonPressed();
		}else if(achievementsButtonPressed){
			AchievementsButtonPressed();
		}else if(extrasButtonsPressed){
			ExtrasButtonsPressed();
		}else if(optionsButtonPressed){
			OptionsButtonPressed();
		}else if(selectStageBackButtonPressed){
			SelectStageBackButtonPressed();
		}else if(statsButtonPressed){
			StatsButtonPressed();
		}
		
		
		// While the unlock button state is 1, input that requires menuStopAnimations stays
		// blocked, because this block clears the flag every frame.
		if(GameControl.chinaUnlockAnimationButton == 1){
			GameControl.menuStopAnimations = false;
		}
		
		
		// for fade effect on the lock, only when it's normal console (not chinava)
		// chinava but with unlocked dragons or normal console with locked dragons
		if(GameControl.chinaAvailable != 2 || PlayerPrefs.GetInt("UnlockChinaAnimation") != 2 || GameControl.chinaUnlockAnimationButton != 2 || PlayerPrefs.GetInt("UnlockedAnimation") == 0){
			// Reached unless all four conditions hold: chinaAvailable is 2, the
			// UnlockChinaAnimation preference is 2, chinaUnlockAnimationButton is 2, and
			// UnlockedAnimation is nonzero. A missing UnlockedAnimation key reads as 0, so a fresh
			// install lands here. The play sprite is hidden, but its collider stays on so taps
			// reach the LockPressed and purchase branches.
			SelectStage_DragonsTempleLockLeft.renderer.enabled = true;
			SelectStage_DragonsTempleLockRight.renderer.enabled = true;
			SelectStage_DragonsTemplePlayButton.renderer.enabled = false;
			SelectStage_DragonsTemplePlayButton.collider.enabled = true;
			
		}else if(PlayerPrefs.GetInt("UnlockedAnimation") == 1){ // animation playing
			// UnlockedAnimation 1 is written by UnlockDragonsTemple. Both lock halves fade by 0.01
			// alpha per frame until dragonsTempleAlpha reaches 0.
			if(dragonsTempleAlpha > 0){
				dragonsTempleAlpha -= 0.01f;
				SelectStage_DragonsTempleLockLeft.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, dragonsTempleAlpha);
				SelectStage_DragonsTempleLockRight.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, dragonsTempleAlpha);
			}
			// The collider is off during the fade, so a tap on the card can start neither a load
			// nor a purchase mid-animation.
			SelectStage_DragonsTemplePlayButton.collider.enabled = false;
		}
		
		// must remove dragons lock and show play button 
		if(GameControl.chinaAvailable == 2 && PlayerPrefs.GetInt("UnlockedAnimation") == 2){
			// This runs after the lock block in the same frame, so when both match, the last write
			// wins: the locks end hidden and the play button ends shown and tappable.
			SelectStage_DragonsTempleLockLeft.renderer.enabled = false;
			SelectStage_DragonsTempleLockRight.renderer.enabled = false;
			SelectStage_DragonsTemplePlayButton.GetComponent<tk2dAnimatedSprite>().Play("PlayButton");
			SelectStage_DragonsTemplePlayButton.renderer.enabled = true;
			SelectStage_DragonsTemplePlayButton.collider.enabled = true;
		}
		
		
		// Main Postal Control
		
		// When Dragons Postal is at left, Sacred Ruins goes in front of it
		if(DragonsTemplePostal.transform.localPosition.x <= leftFinalPos)
		{
			// Sacred Ruins is given a z 0.1 below Dragons Temple's when the Dragons card rests at
			// or left of leftFinalPos, and 0.1 above it otherwise. Its layer therefore follows the
			// Dragons card every frame.
			SacredRuinsPostal.transform.localPosition = new Vector3(SacredRuinsPostal.transform.localPosition.x, SacredRuinsPostal.transform.localPosition.y, DragonsTemplePostal.transform.localPosition.z - 0.1f);
			
		// Otherwise Sacred Ruins is behind Dragons Temple
		}else{
			SacredRuinsPostal.transform.localPosition = new Vector3(SacredRuinsPostal.transform.localPosition.x, SacredRuinsPostal.transform.localPosition.y, DragonsTemplePostal.transform.localPosition.z + 0.1f);
		}
		
		
		
		// Postal Drag
		if (Input.touchCount > 0 && !GameControl.menuSelectStage && !GameControl.gameStatsActive) {
			// Only the first touch drives card dragging. The whole block is skipped while the
			// stage-select flag or the stats panel is active.
			touchPosition = Input.GetTouch(0).position;
			Ray ray = Camera.main.ScreenPointToRay (touchPosition );
			
			RaycastHit[] hits;
			// RaycastAll returns every collider on the ray, in no guaranteed order. Each phase
			// block below runs once per hit, so a touch on both a card and its play button runs
			// the Began logic twice.
			hits = Physics.RaycastAll (ray);
			
			for (int i = 0; i < hits.Length; i++) {
				
				// This is when user is touching the screen for the first time
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
				
					
					// Any Began phase with at least one hit arms a tap and sets updatePostals.
					// Because of that, the no-touch snap below also runs once after the finger
					// lifts.
					tap = true;
					
					// Use Dragons Temple's collider when it is ZPosition is 0 
					if(hits[i].collider.gameObject == DragonsTemplePostal){
						
						dragonsPostalActive = true;
						// The offset is the gap between the card's local position and the touch's
						// world point. Moved frames add it back, so the card keeps the same grab
						// point instead of jumping under the finger.
						offsetDragons = DragonsTemplePostal.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, DragonsTemplePostal.transform.localPosition.y, DragonsTemplePostal.transform.localPosition.z));
						
						// Grabbing either card cancels and hides the hint hand.
						ResetHand();
						
					// Use Sacred Ruins's collider when it is ZPosition is 0 
					}else if(hits[i].collider.gameObject == SacredRuinsPostal){
						
						sacredPostalActive = true;
						offsetRuins = SacredRuinsPostal.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, SacredRuinsPostal.transform.localPosition.y, SacredRuinsPostal.transform.localPosition.z));
						
						ResetHand();
						
					// Royal Castle Play Button Pressed
					}else if (hits[i].collider.transform == SelectStage_RoyalCastlePlayButton && GameControl.selectedStage == 0 && GameControl.menuStopAnimations){
						
						// This gives only the visual feedback for a press. Whether the play button
						// was pressed is decided at Ended, from the tap flag.
						SelectStage_RoyalCastlePlayButton.GetComponent<tk2dAnimatedSprite>().Play("PlayButton");
						
					// Dragons Temple Play Button Pressed
					}else if (hits[i].collider.transform == SelectStage_DragonsTemplePlayButton && GameControl.selectedStage == 1 && GameControl.chinaAvailable == 2 && GameControl.menuStopAnimations){
						
						SelectStage_DragonsTemplePlayButton.GetComponent<tk2dAnimatedSprite>().Play("PlayButton");
						
					}else if (hits[i].collider.transform == SelectStage_DragonsTemplePlayButton && GameControl.selectedStage == 1 && GameControl.chinaAvailable != 2 && GameControl.menuStopAnimations){
						
						// A tap on the locked Dragons play button plays LockPressed on both lock
						// halves. Moved and Canceled return them to Lock.
						SelectStage_DragonsTempleLockLeft.GetComponent<tk2dAnimatedSprite>().Play("LockPressed");
						SelectStage_DragonsTempleLockRight.GetComponent<tk2dAnimatedSprite>().Play("LockPressed");
						
					// Sacred Ruins Play Button Pressed
					}else if (hits[i].collider.transform == SelectStage_SacredRuinsPlayButton && GameControl.selectedStage == 2 && PlayerPrefs.GetInt("UnlockRuins") == 2 && GameControl.menuStopAnimations){
						
						SelectStage_SacredRuinsPlayButton.GetComponent<tk2dAnimatedSprite>().Play("PlayButton");
					}
					
					
					// Set on every hit, so the first frame without touches runs the snap logic.
					updatePostals = true;
				}
			
				if (Input.GetTouch(0).phase == TouchPhase.Canceled) {
					
					// A canceled touch drops the tap and both drag flags and restores the lock
					// animation. updatePostals is not cleared, so the cards still snap once the
					// touches end.
					tap = false;
					dragonsPostalActive = false;
					sacredPostalActive = false;
					
					status = "Canceled";
					
					SelectStage_DragonsTempleLockLeft.GetComponent<tk2dAnimatedSprite>().Play("Lock");
					SelectStage_DragonsTempleLockRight.GetComponent<tk2dAnimatedSprite>().Play("Lock");
				}
				
				// Touch Moved
				if (Input.GetTouch(0).phase == TouchPhase.Moved) {
					
					// Any movement turns the touch into a drag. From here on, its release is read
					// as a swipe, not a press.
					tap = false;
					if(GameControl.selectedStage == 0){ // for royal castle
						// use dragons temple collider
						if(hits[i].collider.gameObject == DragonsTemplePostal) {
							// The first Moved frame on a card that was not grabbed at Began only
							// records the offset. Movement starts on the next Moved frame.
							if(dragonsPostalActive == false){
								offsetDragons = DragonsTemplePostal.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, DragonsTemplePostal.transform.localPosition.y, DragonsTemplePostal.transform.localPosition.z));
								dragonsPostalActive = true;
							}else{
								currentScreenPos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, DragonsTemplePostal.transform.localPosition.z);
								// Only x is applied. For example, with an offsetDragons x of -0.2
								// and a touch world x of 1.5, the card moves to local x 1.3 while
								// its y and z stay put.
								currentPos = Camera.main.ScreenToWorldPoint(currentScreenPos) + offsetDragons;
								DragonsTemplePostal.transform.localPosition = new Vector3(currentPos.x, DragonsTemplePostal.transform.localPosition.y, DragonsTemplePostal.transform.localPosition.z);
							}
							
						}else{
							// A drag over anything other than the active card sets updatePostals,
							// so the cards snap when all touches end.
							updatePostals = true;
						}
					}else if(GameControl.selectedStage == 1){ // for dragons temple
						// use dragons temple collider only when sacred ruins is not on front
						if(hits[i].collider.gameObject == DragonsTemplePostal && sacredPostalActive == false) {
							// In the Dragons state, both cards are draggable, but each check
							// requires the other card's flag to be false, so only one card moves
							// per drag.
							if(dragonsPostalActive == false){
								offsetDragons = DragonsTemplePostal.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, DragonsTemplePostal.transform.localPosition.y, DragonsTemplePostal.transform.localPosition.z));
								dragonsPostalActive = true;
							}else{
								currentScreenPos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, DragonsTemplePostal.transform.localPosition.z);
								currentPos = Camera.main.ScreenToWorldPoint(currentScreenPos) + offsetDragons;
								DragonsTemplePostal.transform.localPosition = new Vector3(currentPos.x, DragonsTemplePostal.transform.localPosition.y, DragonsTemplePostal.transform.localPosition.z);
							}
							
						}else if(hits[i].collider.gameObject == SacredRuinsPostal && dragonsPostalActive == false) {
							if(sacredPostalActive == false){
								offsetRuins = SacredRuinsPostal.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, SacredRuinsPostal.transform.localPosition.y, SacredRuinsPostal.transform.localPosition.z));
								sacredPostalActive = true;
							}else{
								currentScreenPos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, SacredRuinsPostal.transform.localPosition.z);
								currentPos = Camera.main.ScreenToWorldPoint(currentScreenPos) + offsetRuins;
								SacredRuinsPostal.transform.localPosition = new Vector3(currentPos.x, SacredRuinsPostal.transform.localPosition.y, SacredRuinsPostal.transform.localPosition.z);
							}
							
						}else{
							updatePostals = true;
						}
					}else if(GameControl.selectedStage == 2){ // for sacred ruins
						// use sacred ruins collider
						if(hits[i].collider.gameObject == SacredRuinsPostal) {
							if(sacredPostalActive == false){
								offsetRuins = SacredRuinsPostal.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, SacredRuinsPostal.transform.localPosition.y, SacredRuinsPostal.transform.localPosition.z));
								sacredPostalActive = true;
							}else{
								currentScreenPos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, SacredRuinsPostal.transform.localPosition.z);
								currentPos = Camera.main.ScreenToWorldPoint(currentScreenPos) + offsetRuins;
								SacredRuinsPostal.transform.localPosition = new Vector3(currentPos.x, SacredRuinsPostal.transform.localPosition.y, SacredRuinsPostal.transform.localPosition.z);
							}
							
						}else{
							updatePostals = true;
						}
					}
					
					// Debug trace of the current phase and both card x positions.
					status = "Phase " + Input.GetTouch(0).phase + "\nPos " + Input.GetTouch(0).position.x + "\nDragons " + DragonsTemplePostal.transform.localPosition.x + "\nRuins " + SacredRuinsPostal.transform.localPosition.x;
					
					// Moving a finger also resets the lock halves to their idle Lock animation.
					SelectStage_DragonsTempleLockLeft.GetComponent<tk2dAnimatedSprite>().Play("Lock");
					SelectStage_DragonsTempleLockRight.GetComponent<tk2dAnimatedSprite>().Play("Lock");
				}
				
				
				
				// Touch Ended!
				if (Input.GetTouch(0).phase == TouchPhase.Ended) {
					// A release with the tap still armed counts as a press, but only while
					// menuStopAnimations allows input.
					if(tap && GameControl.menuStopAnimations)
					{
						// A play flag is raised only for the play button of the stage currently
						// selected. A visible button belonging to another stage does nothing here.
						if(hits[i].collider.transform == SelectStage_RoyalCastlePlayButton && GameControl.selectedStage == 0)
						{
							royalCastleButtonPressed = true;
						}else if(hits[i].collider.transform == SelectStage_DragonsTemplePlayButton && GameControl.selectedStage == 1)
						{
							dragonsTempleButtonPressed = true;
						}else if(hits[i].collider.transform == SelectStage_SacredRuinsPlayButton && GameControl.selectedStage == 2)
						{
							sacredRuinsButtonPressed = true;
						}
						
					}else{
						// Swipe rules in the Royal Castle state compare Dragons' x with
						// rightFinalPos. Left of it, the card moves to leftFinalPos and selects
						// Dragons. Right of it, the card snaps back and reselects Royal. Exactly
						// equal does nothing.
						if(GameControl.selectedStage == 0){ // for royal castle
							if(hits[i].collider.gameObject == DragonsTemplePostal) {
								// From right to left
								if(DragonsTemplePostal.transform.localPosition.x < rightFinalPos){
									// The move itself happens later in this Update, through
									// MoveRoyalToDragons.
									moveRoyalToDragons = true;
									
								// From left to right
								}else if(DragonsTemplePostal.transform.localPosition.x > rightFinalPos){
									// Input is blocked until the snap-back tween calls
									// ActivateRoyalCastle, which re-enables input only on the
									// stage-select screen.
									GameControl.menuStopAnimations = false;
									iTween.MoveTo(DragonsTemplePostal, iTween.Hash("x", rightFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateRoyalCastle", "onCompleteTarget", gameObject));
									
									status = "ActivateRoyalCastle";
								}
							}
						}else if(GameControl.selectedStage == 1) // for dragons temple
						{
							// Dragons Temple
							if(hits[i].collider.gameObject == DragonsTemplePostal && sacredPostalActive == false) {
								// From right to left
								if(DragonsTemplePostal.transform.localPosition.x < leftFinalPos){
									// In the Dragons state, a Dragons card left of leftFinalPos
									// eases back to it. A card released to the right of it goes
									// back to Royal through moveDragonsToRoyal.
									GameControl.menuStopAnimations = false;
									iTween.MoveTo(DragonsTemplePostal, iTween.Hash("x", leftFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateDragonsTemple", "onCompleteTarget", gameObject));
									
									status = "ActivateDragonsTemple";
									
								// From left to right
								}else if(DragonsTemplePostal.transform.localPosition.x > leftFinalPos && sacredPostalActive == false){
									moveDragonsToRoyal = true;
								}
								
							}
							
							// Sacred Ruins
							if(hits[i].collider.gameObject == SacredRuinsPostal && dragonsPostalActive == false) {
								// From left to right
								if(SacredRuinsPostal.transform.localPosition.x < rightFinalPos){
									// Sacred Ruins released left of rightFinalPos is carried over
									// the Dragons card and selected. Released right of it, the
									// card snaps back and Dragons stays selected.
									moveDragonsToSacred = true;
									
								// From right to left
								}else if(SacredRuinsPostal.transform.localPosition.x > rightFinalPos){
									GameControl.menuStopAnimations = false;
									iTween.MoveTo(SacredRuinsPostal, iTween.Hash("x", rightFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateDragonsTemple", "onCompleteTarget", gameObject));
									
									status = "ActivateDragonsTemple";
								}
								
							}
						}else if(GameControl.selectedStage == 2) // for sacred ruins
						{
							// Sacred Ruins
							if(hits[i].collider.gameObject == SacredRuinsPostal) {
								// From left to right
								if(SacredRuinsPostal.transform.localPosition.x < leftFinalPos){
									// In the Sacred Ruins state, a card left of leftFinalPos eases
									// back. Released to the right, it returns to the parked
									// position and Dragons becomes selected.
									GameControl.menuStopAnimations = false;
									iTween.MoveTo(SacredRuinsPostal, iTween.Hash("x", leftFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateSacredRuins", "onCompleteTarget", gameObject));
									
									status = "ActivateSacredRuins";
									
								// From right to left
								}else if(SacredRuinsPostal.transform.localPosition.x > leftFinalPos){
									moveSacredToDragons = true;
								}
							}
						}else{
							// For any selectedStage outside 0 to 2, a swipe only requests the
							// no-touch snap below.
							updatePostals = true;
						}
					}
				}	
			}
		}else if(Input.touchCount == 0 && updatePostals){
			
			// Runs on the first frame with no touches after a Began that hit something, even if
			// Ended already started a tween. It uses the same thresholds as the swipe rules, but
			// picks the target from the card position alone.
			if(GameControl.selectedStage == 0){
				// From right to left
				if(DragonsTemplePostal.transform.localPosition.x < rightFinalPos){
					// For example, Dragons at 1.9 on deviceVersion 1 or 2 is below 2.35, so it
					// tweens to 0.7, and ActivateDragonsTemple selects stage 1 when the tween
					// ends.
					GameControl.menuStopAnimations = false;
					iTween.MoveTo(DragonsTemplePostal, iTween.Hash("x", leftFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateDragonsTemple", "onCompleteTarget", gameObject));
					
					status = "ActivateDragonsTemple";
					
				// From left to right
				}else if(DragonsTemplePostal.transform.localPosition.x > rightFinalPos){
					GameControl.menuStopAnimations = false;
					iTween.MoveTo(DragonsTemplePostal, iTween.Hash("x", rightFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateRoyalCastle", "onCompleteTarget", gameObject));
					
					status = "ActivateRoyalCastle";
				}
			}else if(GameControl.selectedStage == 1){
				// From right to left
				if(DragonsTemplePostal.transform.localPosition.x < leftFinalPos && sacredPostalActive == false){
					// The two Dragons checks skip while Sacred Ruins is being dragged. They also
					// do not match when Dragons rests exactly at leftFinalPos.
					GameControl.menuStopAnimations = false;
					iTween.MoveTo(DragonsTemplePostal, iTween.Hash("x", leftFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateDragonsTemple", "onCompleteTarget", gameObject));
					
					status = "ActivateDragonsTemple";
				
				// From left to right
				}else if(DragonsTemplePostal.transform.localPosition.x > leftFinalPos && sacredPostalActive == false){
					GameControl.menuStopAnimations = false;
					iTween.MoveTo(DragonsTemplePostal, iTween.Hash("x", rightFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateRoyalCastle", "onCompleteTarget", gameObject));
					
					status = "ActivateRoyalCastle";
				}else
				
				
				// From left to right
				if(SacredRuinsPostal.transform.localPosition.x < rightFinalPos && dragonsPostalActive == false){
					// This if is the body of the preceding else. The Sacred Ruins checks therefore
					// run only when neither Dragons condition matched, for example with Dragons
					// resting exactly at leftFinalPos.
					GameControl.menuStopAnimations = false;
					iTween.MoveTo(SacredRuinsPostal, iTween.Hash("x", leftFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateSacredRuins", "onCompleteTarget", gameObject));
					
					status = "ActivateSacredRuins";
					
				// From right to left
				}else if(SacredRuinsPostal.transform.localPosition.x > rightFinalPos && dragonsPostalActive == false){
					GameControl.menuStopAnimations = false;
					iTween.MoveTo(SacredRuinsPostal, iTween.Hash("x", rightFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateDragonsTemple", "onCompleteTarget", gameObject));
					
					status = "ActivateDragonsTemple";
				}
				
				
			}else if(GameControl.selectedStage == 2){
				// Sacred ruins
				if(SacredRuinsPostal.transform.localPosition.x < leftFinalPos){
					// In the Sacred Ruins state, a card left of leftFinalPos eases back to it, and
					// a card right of it returns to rightFinalPos, selecting Dragons.
					GameControl.menuStopAnimations = false;
					iTween.MoveTo(SacredRuinsPostal, iTween.Hash("x", leftFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateSacredRuins", "onCompleteTarget", gameObject));
					
					status = "ActivateSacredRuins";
					
				// From right to left
				}else if(SacredRuinsPostal.transform.localPosition.x > leftFinalPos){
					GameControl.menuStopAnimations = false;
					iTween.MoveTo(SacredRuinsPostal, iTween.Hash("x", rightFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateDragonsTemple", "onCompleteTarget", gameObject));
					
					status = "ActivateDragonsTemple";
				}
			}
			
			
			// Reset Drag Variables
			dragonsPostalActive = false;
			// The drag flags and updatePostals are cleared together, so this snap runs once per
			// finished touch sequence.
			sacredPostalActive = false;
			updatePostals = false;
		}
		
		
		
		
		
		
		// Stage Title and Lock Control
		if(royalCastleButtonPressed){
			// These are independent ifs, not an else-if chain, so stage presses and card moves
			// raised in the same frame all run.
			RoyalCastleButtonPressed();
		}
		if(dragonsTempleButtonPressed){
			DragonsTempleButtonPressed();
		}
		if(sacredRuinsButtonPressed){
			SacredRuinsButtonPressed();
		}
		
		if(moveRoyalToDragons){
			// Each Move method starts its tween and clears its own flag, so a move requested by
			// Ended runs once, later in this Update.
			MoveRoyalToDragons();
		}
		if(moveDragonsToSacred){
			MoveDragonsToSacred();
		}
		if(moveSacredToDragons){
			MoveSacredToDragons();
		}
		if(moveDragonsToRoyal){
			MoveDragonsToRoyal();
		}
		
		
		// if language is updated
		if(GameControl.languageUpdate){
			// UpdateMenuTexts is called every frame while GameControl.languageUpdate stays true;
			// this class never clears it.
			UpdateMenuTexts();
		}
		

		// Show and hide hand control
		if(showHand){
			// Fade-in: about 20 frames at +0.05 each. Once the alpha is no longer below 1,
			// StartHandMovement is started by name, so ResetHand can stop it.
			if(showHandCounter < 1){
				showHandCounter += 0.05f;
				Hand.GetComponent<tk2dSprite>().color = new Color(1,1,1,showHandCounter);
			}else{
				// The hand is shown only once per StartHandAnimation, because showHand is cleared
				// as soon as the movement starts.
				StartCoroutine("StartHandMovement");
				showHand = false;
			}
		}else if(hideHand){
			if(showHandCounter > 0){
				// Fade-out: about 50 frames at -0.02 each, after which ResetHand restores
				// position, rotation and zero alpha.
				showHandCounter -= 0.02f;
				Hand.GetComponent<tk2dSprite>().color = new Color(1,1,1,showHandCounter);
			}else{
				ResetHand();
				hideHand = false;
			}
		}



		// Gamestick buttons actions //
		
		// Home Gamestick Buttons actions
		if(GameControl.updateGamestickGlow && GameControl.menuSection == 0){
			
			// disable buttons at the right
			// disable buttons
			if(GameStick.controlSelection == 3){
				// Home glow map for GameStick.controlSelection: 4 lights achievements, 5 play and
				// 6 store, while 3 and 7 light none. The glow is updated once per request, because
				// updateGamestickGlow is cleared below.
				Home_AchievementsButtonGlow.renderer.enabled = false;
				Home_PlayButtonGlow.renderer.enabled = false;
				Home_StoreButtonGlow.renderer.enabled = false;
			}else if(GameStick.controlSelection == 4){ // achievements
				Home_AchievementsButtonGlow.renderer.enabled = true;
				Home_PlayButtonGlow.renderer.enabled = false;
				Home_StoreButtonGlow.renderer.enabled = false;
			}else if(GameStick.controlSelection == 5){ // play
				Home_AchievementsButtonGlow.renderer.enabled = false;
				Home_PlayButtonGlow.renderer.enabled = true;
				Home_StoreButtonGlow.renderer.enabled = false;
			}else if(GameStick.controlSelection == 6){ // store
				Home_AchievementsButtonGlow.renderer.enabled = false;
				Home_PlayButtonGlow.renderer.enabled = false;
				Home_StoreButtonGlow.renderer.enabled = true;
			}else if(GameStick.controlSelection == 7){ // options/extras
				Home_AchievementsButtonGlow.renderer.enabled = false;
				Home_PlayButtonGlow.renderer.enabled = false;
				Home_StoreButtonGlow.renderer.enabled = false;
			}
			
			// stop update
			GameControl.updateGamestickGlow = false;
			
		// SelectStage Gamestick Buttons actions
		}else if(GameControl.updateGamestickGlow && GameControl.menuSection == 1){
			// disable buttons at the right
			// disable buttons
			if(GameStick.controlSelection == 0){ // Back
				// On the stage-select screen, only selection 0 has an effect here: it turns off
				// every home glow.
				Home_AchievementsButtonGlow.renderer.enabled = false;
				Home_PlayButtonGlow.renderer.enabled = false;
				Home_StoreButtonGlow.renderer.enabled = false;
			}
			
			// stop update
			GameControl.updateGamestickGlow = false;
		}
		
		
	}
	
	
	
	
	
	
	
	// Royal Castle Button
	void RoyalCastleButtonPressed(){
		
		// GameControl.loader is set to 1 before Load runs, and the pressed sprite plays while the
		// "Loader" scene is loading.
		GameControl.generalButtonPlay = true;
		GameControl.loader = 1;
		
		SelectStage_RoyalCastlePlayButton.GetComponent<tk2dAnimatedSprite>().Play("PlayButtonPressed");
		StartCoroutine(Load());
		royalCastleButtonPressed = false;
	}
	
	
	// Dragons Temple Button
	void DragonsTempleButtonPressed(){
		// If the user have already unlocked Dragons Temple
		if(GameControl.chinaAvailable == 2){
			
			// An unlocked Dragons Temple loads just like Royal Castle. A locked one goes to the
			// purchase path below instead.
			GameControl.generalButtonPlay = true;
			GameControl.loader = 1;
			
			SelectStage_DragonsTemplePlayButton.GetComponent<tk2dAnimatedSprite>().Play("PlayButtonPressed");
			StartCoroutine(Load());
			
		// If is not unlocked, start the purchase
		}else if(GameControl.chinaAvailable != 2){
			// Sound for blocked postal
			GameControl.generalButtonPlay = true;
			// The inAppActive value records which stage the purchase is for before the request
			// starts.
			GameControl.inAppActive = "Dragons";
			
			// Call In App if it is not a Chinese version			
			// Start purchasing
			if(Application.internetReachability != NetworkReachability.NotReachable)
			{
				// The purchase starts only with a network connection and Google billing support,
				// and the GameControl success and failure handlers are attached to the IAB
				// manager's events. With neither, only the lock animation and the log run.
				if(GameControl.androidBillingSupported){
					GoogleIAB.purchaseProduct("sky_hero.dragonstemple");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
				}
			}
			
			// Animate lock to express the object is locked
			SelectStage_DragonsTempleLockLeft.GetComponent<tk2dAnimatedSprite>().Play("Lock");
			SelectStage_DragonsTempleLockRight.GetComponent<tk2dAnimatedSprite>().Play("Lock");
			
			Debug.Log("BUY DRAGONS TEMPLE STAGE");
		}
		
		dragonsTempleButtonPressed = false;
	}
	
	
	// Sacred Ruins Button
	void SacredRuinsButtonPressed(){
		// If the user have already unlocked Sacred Ruins
		if(PlayerPrefs.GetInt("UnlockRuins") == 2){
			
			// Sacred Ruins counts as unlocked when the UnlockRuins preference is 2; a missing key
			// reads as 0 and falls into the purchase branch.
			GameControl.generalButtonPlay = true;
			GameControl.loader = 1;
			
			StartCoroutine(Load());
			
		// If is not unlocked, start the purchase
		}else if(PlayerPrefs.GetInt("UnlockRuins") != 2){
			// Sound for blocked postal
			GameControl.generalButtonPlay = true;
			GameControl.inAppActive = "Ruins";
			
			// Start purchasing
			if(GameControl.androidBillingSupported){
				// This purchase request is guarded by billing support alone.
				GoogleIAB.purchaseProduct("sky_hero.sacredruins");
				GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
				GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
			}
			
			Debug.Log("BUY SACRED RUINS STAGE");
		}
		
		sacredRuinsButtonPressed = false;
	}
	
	// Move Postals functions //
	
	void MoveRoyalToDragons(){
		// Each Move method blocks input, tweens one card over 0.5 seconds in local space, and
		// names the Activate callback that saves the new stage when the tween lands.
		GameControl.menuStopAnimations = false;
		iTween.MoveTo(DragonsTemplePostal, iTween.Hash("x", leftFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateDragonsTemple", "onCompleteTarget", gameObject));

		status = "ActivateDragonsTemple";
		moveRoyalToDragons = false;
	}
	
	void MoveDragonsToSacred(){
		GameControl.menuStopAnimations = false;
		iTween.MoveTo(SacredRuinsPostal, iTween.Hash("x", leftFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateSacredRuins", "onCompleteTarget", gameObject));

		status = "ActivateSacredRuins";
		moveDragonsToSacred = false;
	}
	
	void MoveSacredToDragons(){
		GameControl.menuStopAnimations = false;
		iTween.MoveTo(SacredRuinsPostal, iTween.Hash("x", rightFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateDragonsTemple", "onCompleteTarget", gameObject));

		status = "ActivateDragonsTemple";
		moveSacredToDragons = false;
	}
	
	void MoveDragonsToRoyal(){
		GameControl.menuStopAnimations = false;
		iTween.MoveTo(DragonsTemplePostal, iTween.Hash("x", rightFinalPos, "easeType", "easeOutBack", "time", 0.5, "islocal", true, "onComplete", "ActivateRoyalCastle", "onCompleteTarget", gameObject));
		
		status = "ActivateRoyalCastle";
		moveDragonsToRoyal = false;
	}
	
	
	
	
	
	
	
	
	
	// Play Button
	void PlayButtonPressed(){
		// StartDragStages re-shows the Play button sprites that are hidden below, after 0.1
		// seconds.
		StartCoroutine(StartDragStages());
		
		// Read by the next Update, which tweens the menu to the stage-select screen and may
		// schedule the hand hint.
		GameControl.menuPlayOneTime = true;
		
		// Show new scenario
		GameControl.CloseGameOptions();
		GameControl.CloseGameExtras();
		
		GameControl.generalButtonPlay = true;
		GameControl.menuSection = 1;
		
		// The Play button disappears briefly as press feedback; StartDragStages restores it.
		Home_PlayButton.GetComponent<tk2dSprite>().renderer.enabled = false;
		Home_PlayButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
		
		// Gamestick Buttons Action
		if(GameControl.gamestickAvailable){
			Home_PlayButtonGlow.renderer.enabled = false;
		}
		
		playButtonPressed = false;
	}
	
	// Store Button
	void StoreButtonPressed(){
		// GameControl.loaderOld is set to 0 and GameControl.loader to 2 before Load runs, then
		// Load loads the "Loader" scene.
		GameControl.generalButtonPlay = true;

		GameControl.loaderOld = 0;
		GameControl.loader = 2;
		StartCoroutine(Load());

		Home_StoreButton.GetComponent<tk2dSprite>().renderer.enabled = false;
		Home_StoreButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
		
		// Gamestick Buttons Action
		if(GameControl.gamestickAvailable){
			Home_StoreButtonGlow.renderer.enabled = false;
		}
		
		storeButtonPressed = false;
	}
	
	// Achievements Button
	void AchievementsButtonPressed(){
		// With a gamestick, the achievements glow stays on and OpenAchievements shows an alert.
		// Without one, the button sprites hide until OpenAchievements restores them 0.01 seconds
		// later.
		if(GameControl.gamestickAvailable){
			Home_AchievementsButtonGlow.renderer.enabled = true;
			StartCoroutine(OpenAchievements());
		}else{
			GameControl.generalButtonPlay = true;
			
			StartCoroutine(OpenAchievements());
			Home_AchievementsButton.GetComponent<tk2dSprite>().renderer.enabled = false;
			Home_AchievementsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
		}
		
		achievementsButtonPressed = false;
	}
	
	// Extras Button, menu is here becasue controls work different in select stage
	void ExtrasButtonsPressed(){
		
		// Close
		if(GameControl.menuExtrasActive){
			// Closing extras clears the flag and sets the OneTime flag either way.
			GameControl.menuExtrasActive = false;
			GameControl.menuExtrasActiveOneTime = true;
			
			GameControl.CloseGameExtras();
			
		// Open
		}else{
			// Opening extras closes the options panel first, so the two panels are never marked
			// open together by this method.
			GameControl.menuExtrasActive = true;
			GameControl.menuExtrasActiveOneTime = true;
			
			GameControl.CloseGameOptions();
		}
		
		// generalButtonPlay is raised on every toggle, whether it opens or closes.
		GameControl.generalButtonPlay = true;
		
		extrasButtonsPressed = false;
	}
	
	// Options Button, menu is here becasue controls work different in select stage
	void OptionsButtonPressed(){
		
		// Close
		if(GameControl.menuOptionsActive){
			// Options follow the same toggle pattern as extras. Opening options closes extras.
			GameControl.menuOptionsActive = false;
			GameControl.menuOptionsActiveOneTime = true;
			
			GameControl.CloseGameOptions();
			
		// Open
		}else{
			GameControl.menuOptionsActive = true;
			GameControl.menuOptionsActiveOneTime = true;
			
			GameControl.CloseGameExtras();
		}
		
		GameControl.generalButtonPlay = true;
		
		optionsButtonPressed = false;
	}
	
	
	
	// Select Stage Back Button
	void SelectStageBackButtonPressed(){
		// Returns to the home section. Update consumes menuSelectOneTime on the next frame to
		// tween the menu back to x 0.
		GameControl.generalButtonPlay = true;
		GameControl.menuSection = 0;
		// menuPlaySelection is cleared here and set again by StartDragStages 1.4 seconds after
		// Play is pressed.
		GameControl.menuSelectOneTime = true;
		GameControl.menuPlaySelection = false;
		
		// Gamestick Buttons Action
		if(!GameControl.gamestickAvailable){
			SelectStage_BackButton.GetComponent<tk2dSprite>().renderer.enabled = true;
			SelectStage_BackButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
		}
		
		selectStageBackButtonPressed = false;
	}
	
	// Stats Button
	void StatsButtonPressed(){
		// Input is blocked while the stats panel opens, and the stats button sprites are hidden.
		// Update's stats block shows the plain sprite from the next frame.
		GameControl.menuStopAnimations = false;
		GameControl.generalButtonPlay = true;
		GameControl.gameStatsActive = true;
		GameControl.gameStatsActiveOneTime = true;
		GameControl.gameStatsActiveUpdate = true;
		
		SelectStage_StatsButton.GetComponent<tk2dSprite>().renderer.enabled = false;
		SelectStage_StatsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
		
		GameControl.UpdateFlurry("Stats", "True");
		
		statsButtonPressed = false;
	}
	
	
	
	
	// Activate Buttons on Home Scrollview
	void ActivateButtons(){
		// Called by iTween at the end of the tween to the stage-select screen; this is what
		// re-enables input there.
		GameControl.menuStopAnimations = true;
		
		// Update cursor glow for gamestick home screen
		if(GameControl.gamestickAvailable){
			// Gamestick selection 0 is the Back position on the stage-select screen, according to
			// Update's section-1 glow block.
			GameStick.controlSelection = 0;
			GameControl.updateGamestickGlow = true;
		}
	}
	
	void ActivateButtonsMenu(){
		// Called when the home buttons intro tween finishes; this is the first point at which home
		// input is accepted.
		GameControl.menuStopAnimations = true;
		
		// Products the player can afford with the total coins
		int coins = PlayerPrefs.GetInt("TotalCoins");
		// One product per 500 coins, rounded down and capped at 99. For example, 1730 coins gives
		// 3, and 60000 coins gives 120, which is capped to 99. A missing TotalCoins key gives 0,
		// and the alert stays hidden.
		GameControl.productsAvailable = Mathf.FloorToInt(coins / 500f);
		if(GameControl.productsAvailable > 99){
			GameControl.productsAvailable = 99;
		}
		
		// Show alert number
		if (GameControl.productsAvailable >= 1) {
			// F0 prints the count without decimals, for example "3". Commit applies the new text
			// to the tk2d mesh.
			ButtonStoreAlert.GetComponent<tk2dSprite>().renderer.enabled = true;
			ButtonStoreAlertNumber.GetComponent<tk2dTextMesh>().renderer.enabled = true;
			ButtonStoreAlertNumber.GetComponent<tk2dTextMesh>().text = GameControl.productsAvailable.ToString("F0");
			ButtonStoreAlertNumber.GetComponent<tk2dTextMesh>().Commit();
		}
		
		// The pulse starts even when the alert is hidden; its scale loops regardless of
		// visibility.
		ScaleStoreAlert();
	}
	
	
	// Activate buttons on Select Stage
	void ActivateButtonsSelectStage(){
		
		// Update cursor glow for gamestick home screen
		if(GameControl.gamestickAvailable){
			// With a gamestick, returning home lights the Play glow (selection 5) on the next
			// Update.
			GameStick.controlSelection = 5;
			GameControl.updateGamestickGlow = true;
		}else{
			SelectStage_BackButton.GetComponent<tk2dSprite>().renderer.enabled = false;
			SelectStage_BackButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
		}
		
		// Input is re-enabled only after the return tween has finished.
		GameControl.menuStopAnimations = true;
		Debug.Log("ActivateButtonsSelectStage");
	}
	
	/// <summary>
	/// An analytics event is sent first. On gamestick devices, a native Android alert shows the
	/// localized title and message, with a Close button, and the coroutine ends.
	/// </summary>
	IEnumerator OpenAchievements() {
		
		GameControl.UpdateFlurry("OpenAchievements", "True");
		
		if(GameControl.gamestickAvailable){
			EtceteraAndroid.showAlert(achievementsTitle, achievementsMessage, "Close");
			yield break;
		}
		
		// Without a gamestick, the short wait restores the achievements button sprites that
		// AchievementsButtonPressed hid, giving a brief flash.
		yield return new WaitForSeconds (0.01f);
		Home_AchievementsButton.GetComponent<tk2dSprite>().renderer.enabled = true;
		Home_AchievementsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
	}
	
	/// <summary>
	/// An analytics event is sent for stage 0 or 1; stage 2 sends none. After a short wait, the
	/// leaderboards button returns to its glossy look.
	/// </summary>
	IEnumerator OpenLeaderboards() {
		
		// custom flurry event
		if(GameControl.selectedStage == 0){
			GameControl.UpdateFlurry("OpenLeaderboards", "Royal");
		}else if(GameControl.selectedStage == 1){
			GameControl.UpdateFlurry("OpenLeaderboards", "Dragons");
		}
		
		yield return new WaitForSeconds (0.01f);
		SelectStage_LeaderboardsButton.GetComponent<tk2dSprite>().renderer.enabled = false;
		SelectStage_LeaderboardsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
	}
	
	// Start hand animation after 2 seconds
	IEnumerator StartHandAnimation() {
		// The hint hand appears two seconds after the menu heads to stage select. ResetHand
		// cancels it if a card is grabbed first.
		yield return new WaitForSeconds(2);
		showHand = true;
	}
	
	
	// Start Hand Position Animation
	IEnumerator StartHandMovement() {
		// The rotation is set back to level after half a second. Another half second later, the
		// hand fades out while it slides to hideHandPos.
		yield return new WaitForSeconds(0.5f);
		
		// New rotation
		Hand.transform.rotation = Quaternion.identity;
		yield return new WaitForSeconds(0.5f);
		hideHand = true;
		iTween.MoveTo(Hand, iTween.Hash("x", hideHandPos, "islocal", true));
	}
	
	// Hide the hand suggestion
	void ResetHand(){
		// Stops both hand coroutines by name and any running hand tween, so a hint in progress
		// cannot resume after a card is grabbed.
		showHand = false;
		hideHand = false;
		showHandCounter = 0;
		
		StopCoroutine("StartHandAnimation");
		StopCoroutine("StartHandMovement");
		iTween.Stop(Hand);
		
		// Set hand to right position
		Hand.transform.localPosition = handInitialPos;
		// The rotation is cleared, then the hand is rotated 10 degrees about z, so its resting
		// pose is always tilted by that amount.
		Hand.transform.rotation = Quaternion.identity;
		
		// Rotation fix
		Hand.transform.Rotate(0, 0, 10);
		
		// Reset alpha to invisible
		Hand.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		Debug.Log("ResetHand");
	}
	
	IEnumerator Load() {
		
		// Activate all tracking events
		if(GameControl.controlTypeSelection == 1){
			// Sends one analytics event per setting before leaving. A value outside the listed
			// cases sends nothing for that category.
			GameControl.UpdateFlurry("Controls", "Touch");
		}else if(GameControl.controlTypeSelection == 2){
			GameControl.UpdateFlurry("Controls", "Tilt");
		}
		
		if(GameControl.languageSelection == 1){
			GameControl.UpdateFlurry("Language", "English");
		}else if(GameControl.languageSelection == 2){
			GameControl.UpdateFlurry("Language", "LatinSpanish");
		}else if(GameControl.languageSelection == 3){
			GameControl.UpdateFlurry("Language", "French");
		}else if(GameControl.languageSelection == 4){
			GameControl.UpdateFlurry("Language", "German");
		}else if(GameControl.languageSelection == 5){
			GameControl.UpdateFlurry("Language", "Italian");
		}else if(GameControl.languageSelection == 6){
			GameControl.UpdateFlurry("Language", "Spanish");
		}else if(GameControl.languageSelection == 7){
			GameControl.UpdateFlurry("Language", "Portuguese");
		}else if(GameControl.languageSelection == 8){
			GameControl.UpdateFlurry("Language", "Russian");
		}else if(GameControl.languageSelection == 9){
			GameControl.UpdateFlurry("Language", "Dutch");
		}else if(GameControl.languageSelection == 10){
			GameControl.UpdateFlurry("Language", "Japanese");
		}else if(GameControl.languageSelection == 11){
			GameControl.UpdateFlurry("Language", "Korean");
		}else if(GameControl.languageSelection == 12){
			GameControl.UpdateFlurry("Language", "Chinese");
		}
		
		// The sound and sound-effect switches each send On for 1 and Off for 0.
		if(GameControl.buttonSoundOnOff == 1){
			GameControl.UpdateFlurry("Sound", "On");
		}else if(GameControl.buttonSoundOnOff == 0){
			GameControl.UpdateFlurry("Sound", "Off");
		}
		
		if(GameControl.buttonSoundFxOnOff == 1){
			GameControl.UpdateFlurry("SoundFx", "On");
		}else if(GameControl.buttonSoundFxOnOff == 0){
			GameControl.UpdateFlurry("SoundFx", "Off");
		}
		
		// A missing LocationServicesGame key reads as 0 and is reported as Off.
		if(PlayerPrefs.GetInt("LocationServicesGame") == 1){
			GameControl.UpdateFlurry("LocationServices", "On");
		}else if(PlayerPrefs.GetInt("LocationServicesGame") == 0){
			GameControl.UpdateFlurry("LocationServices", "Off");
		}
		
		// Weather data
		GameControl.UpdateFlurry("CloudyMedal", GameControl.weatherCloudyCount.ToString());
		GameControl.UpdateFlurry("DayMedal", GameControl.weatherDayCount.ToString());
		GameControl.UpdateFlurry("NightMedal", GameControl.weatherNightCount.ToString());
		GameControl.UpdateFlurry("RainyMedal", GameControl.weatherRainyCount.ToString());
		GameControl.UpdateFlurry("SnowyMedal", GameControl.weatherSnowyCount.ToString());
		GameControl.UpdateFlurry("StormyMedal", GameControl.weatherStormyCount.ToString());
		GameControl.UpdateFlurry("WindyMedal", GameControl.weatherWindyCount.ToString());

		// The flags are flipped before the load starts, so other code sees the loader as active
		// while the scene loads.
		GameControl.loaderActive = true;
		GameControl.menuActive = false;
		// The "Loader" scene loads asynchronously. Yielding the operation resumes this coroutine
		// only after the load finishes.
		AsyncOperation async = Application.LoadLevelAsync("Loader"); 
		yield return async; 
		

	}
	
	
	
	IEnumerator StartDragStages() {
		yield return new WaitForSeconds(0.1f);
		// Restores the Play button sprites 0.1 seconds after the press hid them.
		Home_PlayButton.GetComponent<tk2dSprite>().renderer.enabled = true;
		Home_PlayButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
		// menuPlaySelection is set 1.4 seconds after the press in total.
		yield return new WaitForSeconds(1.3f);
		GameControl.menuPlaySelection = true;
	}
	
	// for store alert button animation, on sight
	void ScaleStoreAlert(){
		// ScaleStoreAlert and ScaleStoreAlertBack call each other on completion. The badge pulses
		// between scale 1.2 and 0.9, half a second each way, for as long as this object lives.
		iTween.ScaleTo(ButtonStoreAlert, iTween.Hash("x", 1.2, "y", 1.2, "z", 1.2, "easeType", "easeInOutQuad", "time", 0.5f, "oncomplete", "ScaleStoreAlertBack", "onCompleteTarget", gameObject));
	}
	
	
	//  for store alert button animation, on sight
	void ScaleStoreAlertBack(){
		// The scale-down half of the pulse hands control back to ScaleStoreAlert.
		iTween.ScaleTo(ButtonStoreAlert, iTween.Hash("x", 0.9, "y", 0.9, "z", 0.9, "easeType", "easeInOutQuad", "time", 0.5f, "oncomplete", "ScaleStoreAlert", "onCompleteTarget", gameObject));
	}

	// Changes all text in the menu when changed on store
	void UpdateMenuTexts(){

		// Each languageSelection from 1 to 12 rewrites the same set of text meshes; any other
		// value leaves the texts as they are. The Dragons meters line always embeds dragonsMeters
		// formatted with "n0".
		if(GameControl.languageSelection == 1) // English
		{
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "PLAY";
			// Scale is set next to the text, so changing the text can also resize it: English uses
			// full size, most other languages 0.8.
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
			// In English the logo title is cleared; only some languages fill it.
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = string.Empty;
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "SELECT\nSTAGE";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "coming soon...";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = " ";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = " ";
			// For example, 3800 meters produces "3,800MTS TO UNLOCK" under an English number
			// format, with no space before the suffix.
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "MTS TO UNLOCK";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = string.Empty;
			
			// The gamestick labels exist only on deviceVersion5 devices, so they are written only
			// when a gamestick is reported.
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "SELECT";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "BACK";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "START GAME";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "BACK";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "STATS";
				
				// These strings become the alert title and message shown by OpenAchievements.
				achievementsTitle = "UNAVAILABLE";
				achievementsMessage = string.Empty;
			}
			
		}else if(GameControl.languageSelection == 2){ // Spanish
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "JUGAR";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			// Languages that fill the logo title also set a smaller scale, 0.4 here.
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = "Héroe del aire";
			Home_Logo_Title.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "Seleccionar\nescenario";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "próximamente";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "CASTILLO REAL";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "TEMPLO DEL DRAGÓN";
			// Spanish uses the "MTS PARA DESBLOQUEAR" suffix; the number still comes from
			// dragonsMeters.
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "MTS PARA DESBLOQUEAR";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "RUINAS SAGRADAS";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "SELECCIONAR";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "REGRESAR";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "EMPEZAR JUEGO";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "REGRESAR";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "ESTADÍSTICAS";
				
				achievementsTitle = "NO DISPONIBLE";
				achievementsMessage = string.Empty;
			}
			
		}else if(GameControl.languageSelection == 3){ // French
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "JOUER";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = string.Empty;
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "Choix du\nniveau";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "à venir";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "CHÂTEAU";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "TEMPLE DU DRAGON";
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "m POUR DÉVERROUILLER";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "RUINES SACRÉES";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "SELECT";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "RETOUR";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "DEBUT DU MATCH";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "RETOUR";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "STATISTIQUES";
				
				achievementsTitle = "INDISPONIBLE";
				achievementsMessage = string.Empty;
			}
			
		}else if(GameControl.languageSelection == 4){ // German
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "SPIELEN";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = string.Empty;
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "Level\nauswählen";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "demnächst";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "KÖNIGSPALAST";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "DRACHENTEMPEL";
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "M TO UNLOCK";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "HEILIGENR RUINEN";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "WÄHLEN";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "ZURÜCK";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "START GAME";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "ZURÜCK";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "STATISTIK";
				
				achievementsTitle = "NICHT VERFÜGBAR";
				achievementsMessage = string.Empty;
			}
			
		}else if(GameControl.languageSelection == 5){ // Italian
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "GIOCA";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = string.Empty;
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "Seleziona\nlivello";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "in arrivo";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "CASTELLO REALE";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "TEMPIO DEL DRAGO";
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "M PER SBLOCCARE";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "ROVINE SACRE";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "SELEZIONARE";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "INDIETRO";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "INIZIO GIOCO";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "INDIETRO";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "STATISTICHE";
				
				achievementsTitle = "NON DISPONIBILE";
				achievementsMessage = string.Empty;
			}
			
		}else if(GameControl.languageSelection == 6){ // Latin Spanish
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "JUGAR";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = "Héroe del cielo";
			// The same 0.4 logo scale is used in this Spanish branch.
			Home_Logo_Title.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "Seleccionar\nescenario";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "próximamente";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "PALACIO REAL";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "TEMPLO DEL DRAGÓN";
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "MTS PARA DESBLOQUEAR";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "RUINAS SAGRADAS";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "SELECCIONAR";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "REGRESAR";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "EMPEZAR JUEGO";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "REGRESAR";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "ESTADÍSTICAS";
				
				achievementsTitle = "NO DISPONIBLE";
				achievementsMessage = string.Empty;
			}
		}else if(GameControl.languageSelection == 7){ // Portuguese
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "JOGAR";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = string.Empty;
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "Selecionar\nestágio";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "em breve";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "CASTELO REAL";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "TEMPLO DO DRAGÃO";
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "M PARA DESBLOQUEAR";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "RUÍNAS SAGRADAS";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "SELECIONE";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "DE VOLTA";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "INICIAR JOGO";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "DE VOLTA";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "ESTATÍSTICAS";
				
				achievementsTitle = "INDISPONÍVEL";
				achievementsMessage = string.Empty;
			}
			
		}else if(GameControl.languageSelection == 8){ // Russian
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "ИГРАТЬ";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = string.Empty;
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "ВЫБОР\nУРОВНЯ";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "В БЛИЖАЙШЕЕ ВРЕМЯ";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "КОРОЛЕВСКИЙ ЗАМОК";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "ХРАМ ДРАКОНА";
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "M ЧТОБЫ РАЗБЛОКИРОВАТЬ";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "СВЯЩЕННЫХ РУИН";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "ВЫБОР";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "НАЗАД";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "НАЧАТЬ ИГРУ";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "НАЗАД";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "СТАТИСТИКА";
				
				achievementsTitle = "НЕДОСТУПНО";
				achievementsMessage = string.Empty;
			}
		}else if(GameControl.languageSelection == 9){ // Dutch
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "SPELEN";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = string.Empty;
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "Kies een\nlevel";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "binnenkort";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "KONINKLIJK KASTEEL";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "DRAKENTEMPEL";
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "M. TE ONTGRENDELEN";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "HEILIGE RUÏNES";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "KIEZEN";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "TERUG";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "START SPEL";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "TERUG";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "STATISTIEK";
				
				achievementsTitle = "NIET BESCHIKBAAR";
				achievementsMessage = string.Empty;
			}
		}else if(GameControl.languageSelection == 10){ // Japanese
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "プレイ";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text =  string.Empty;
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "ステージセレクト";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "すぐに来る";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "王家の城";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "竜の寺院";
			// In the Japanese and Korean branches, a newline puts the number and the unlock phrase
			// on separate lines.
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "\nロックを解除するためのメーター";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "神聖な遺跡";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "選び出す";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "禿上がる";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "ゲームをスタート";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "禿上がる";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "統計";
				
				achievementsTitle = "利用できない";
				achievementsMessage = string.Empty;
			}
		}else if(GameControl.languageSelection == 11){ // Korean
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "게임 시작";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = "스카이 히어로";
			Home_Logo_Title.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "스테이지 선택";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "곧";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "왕궁";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "용의 사원";
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "\n잠금을 해제 미터";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "신성한 유적";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "고르다";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "타다";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "게임을 시작합니다";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "타다";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "통계학";
				
				achievementsTitle = "없는";
				achievementsMessage = string.Empty;
			}
		}else if(GameControl.languageSelection == 12){ // Chinese
			// Home Screen
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().text = "玩游戏";
			Home_PlayButtonTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			// The escapes insert two U+200B zero-width spaces inside the title string.
			Home_Logo_Title.GetComponent<tk2dTextMesh>().text = "天空英\u200B\u200B雄";
			Home_Logo_Title.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 0.6f);
			
			// Select Stage Screen
			SelectStage.GetComponent<tk2dTextMesh>().text = "选择阶段";
			SelectStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// SacredRuins button text
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().text = "即将推出";
			SelectStage_SacredRuinsMetersToUnlock.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			
			// postal secondary languageSelection
			SelectStage_RoyalCastleTitleLanguage.GetComponent<tk2dTextMesh>().text = "皇家城堡";
			SelectStage_DragonsTempleTitleLanguage.GetComponent<tk2dTextMesh>().text = "龙的圣殿";
			// The Chinese text places the meter unit right after the number, then breaks the line.
			SelectStage_DragonsTempleMetersToUnlock.GetComponent<tk2dTextMesh>().text = dragonsMeters.ToString("n0") + "米\n要解锁";
			SelectStage_SacredRuinsTitleLanguage.GetComponent<tk2dTextMesh>().text = "神圣的遗址";
			
			if(GameControl.gamestickAvailable){
				// Home
				GamestickButtonsHomeA.GetComponent<tk2dTextMesh>().text = "选择";
				GamestickButtonsHomeB.GetComponent<tk2dTextMesh>().text = "支持";
				
				// SelectStage
				GamestickButtonsSelectStageA.GetComponent<tk2dTextMesh>().text = "开始游戏";
				GamestickButtonsSelectStageB.GetComponent<tk2dTextMesh>().text = "支持";
				GamestickButtonsSelectStageY.GetComponent<tk2dTextMesh>().text = "统计";
				
				achievementsTitle = "无法使用";
				achievementsMessage = string.Empty;
			}
		}
	}
	
	/// <summary>
	/// Saves stage 0 in PlayerPrefs and in GameControl, and raises the Royal title. Input is
	/// re-enabled only when the stage-select section is active, so calls from Start leave the intro
	/// in control.
	/// </summary>
	void ActivateRoyalCastle()
	{
		// Save in PlayerPrefs
		PlayerPrefs.SetInt("SelectedStage", 0);
		GameControl.selectedStage = 0;
		
		UpdateRoyalCastleTitle();
		
		// The menuSection check keeps a call made while the home screen is showing from unblocking
		// input early.
		if(GameControl.menuSection == 1){
			GameControl.menuStopAnimations = true;
		}
	}
	
	/// <summary>
	/// Same steps as ActivateRoyalCastle, for stage 1; this is also the onComplete target of most
	/// snap-back tweens.
	/// </summary>
	void ActivateDragonsTemple()
	{
		// Save in PlayerPrefs
		PlayerPrefs.SetInt("SelectedStage", 1);
		GameControl.selectedStage = 1;
		
		UpdateDragonsTempleTitle();
		
		if(GameControl.menuSection == 1){
			GameControl.menuStopAnimations = true;
		}
	}
	
	/// <summary>
	/// Same steps for stage 2.
	/// </summary>
	void ActivateSacredRuins()
	{
		// Save in PlayerPrefs
		PlayerPrefs.SetInt("SelectedStage", 2);
		GameControl.selectedStage = 2;
		
		UpdateSacredRuinsTitle();
		
		if(GameControl.menuSection == 1){
			GameControl.menuStopAnimations = true;
		}
	}
	
	void UpdateRoyalCastleTitle()
	{
		// Update title
		iTween.MoveTo(SelectStage_RoyalCastleTitle, iTween.Hash("y", stageTitlesUpPosition, "easeType", "easeOutBack", "time", 0.5, "islocal", true));
		// Exactly one title moves up while the other two move down, all over 0.5 seconds in local
		// space.
		iTween.MoveTo(SelectStage_DragonsTempleTitle, iTween.Hash("y", stageTitlesDownPosition, "easeType", "easeOutBack", "time", 0.5, "islocal", true));
		iTween.MoveTo(SelectStage_SacredRuinsTitle, iTween.Hash("y", stageTitlesDownPosition, "easeType", "easeOutBack", "time", 0.5, "islocal", true));
	}
	
	void UpdateDragonsTempleTitle()
	{
		// Update title
		iTween.MoveTo(SelectStage_RoyalCastleTitle, iTween.Hash("y", stageTitlesDownPosition, "easeType", "easeOutBack", "time", 0.5, "islocal", true));
		iTween.MoveTo(SelectStage_DragonsTempleTitle, iTween.Hash("y", stageTitlesUpPosition, "easeType", "easeOutBack", "time", 0.5, "islocal", true));
		iTween.MoveTo(SelectStage_SacredRuinsTitle, iTween.Hash("y", stageTitlesDownPosition, "easeType", "easeOutBack", "time", 0.5, "islocal", true));
	}
	
	void UpdateSacredRuinsTitle()
	{
		// Update title
		iTween.MoveTo(SelectStage_RoyalCastleTitle, iTween.Hash("y", stageTitlesDownPosition, "easeType", "easeOutBack", "time", 0.5, "islocal", true));
		iTween.MoveTo(SelectStage_DragonsTempleTitle, iTween.Hash("y", stageTitlesDownPosition, "easeType", "easeOutBack", "time", 0.5, "islocal", true));
		iTween.MoveTo(SelectStage_SacredRuinsTitle, iTween.Hash("y", stageTitlesUpPosition, "easeType", "easeOutBack", "time", 0.5, "islocal", true));
	}
	
	/// <summary>
	/// Writes the unlock state to both preferences and GameControl. That clears the pending flag
	/// that triggered it, and stops Update from forcing menuStopAnimations off.
	/// </summary>
	IEnumerator MoveChinaPostal() {
		yield return new WaitForSeconds(0.1f);
		PlayerPrefs.SetInt("UnlockChinaAnimation", 2);
		GameControl.chinaUnlockAnimation = 2;
		PlayerPrefs.SetInt("UnlockChinaAnimationButton", 2);
		GameControl.chinaUnlockAnimationButton = 2;

		yield return new WaitForSeconds(0.1f);
		// After another 0.1 seconds, the Dragons card slides to leftFinalPos, and
		// UnlockDragonsTemple runs on arrival.
		iTween.MoveTo(DragonsTemplePostal, iTween.Hash("x", leftFinalPos, "easeType", "easeOutBack", "isLocal", true, "onComplete", "UnlockDragonsTemple", "onCompleteTarget", gameObject));
	}
	
	/// <summary>
	/// UnlockedAnimation 1 starts Update's lock fade. The star burst runs at the same time.
	/// </summary>
	void UnlockDragonsTemple() {
		GameControl.multiplierSoundPlay = true;
		PlayerPrefs.SetInt("UnlockedAnimation", 1);
		StartCoroutine(StartStarsCoroutine());
	}
	
	IEnumerator StartStarsCoroutine() {
		// Each WaitForSeconds(0.001) resumes no sooner than a later frame, so the stars appear
		// roughly one per frame. There are 39 instances, all at the same point.
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		
		Instantiate(Star, new Vector3(starPosX, starPosY, -0.65f), Quaternion.identity);
		
		// Runs only after the last star has been spawned.
		FinishUnlockDragonsTemple();
	}
	
	void FinishUnlockDragonsTemple(){
		// UnlockedAnimation 2 makes Update hide the locks and show the Dragons play button from
		// the next frame on. Stage 1 is saved as the selection.
		PlayerPrefs.SetInt("UnlockedAnimation", 2);
		PlayerPrefs.SetInt("SelectedStage", 1);
		GameControl.selectedStage = 1;
		
		SelectStage_DragonsTempleMetersToUnlock.renderer.enabled = false;
		// Same centred play-button placement that Start uses when Dragons is already unlocked.
		SelectStage_DragonsTemplePlayButton.localPosition = new Vector3(0, 0, -0.001f);
		
		// Track event
		GameControl.UpdateFlurry("PlayDragon", "True");
	}
	
}
