/*
 * Holds the state of a store screen as fields alone: references to scene objects grouped per item
 * (button, glow, text, price, sold-out marker, title), display strings, scroll positions, title
 * colors and coin prices. The item groups repeat one naming pattern, so an item is reached through
 * its set of same-prefixed fields rather than through a collection. Instance fields hold
 * per-screen object references and movement state, and they start at their initializers or at C#
 * defaults. Static fields hold prices, messages and paired Pressed/Unpressed flags. They belong to
 * the type, so every instance and any other class reads and writes the same values, and those
 * values outlive any single instance.
 */
using UnityEngine;

using System.Collections.Generic;

public partial class StoreControl : MonoBehaviour
{
    //Main Variables
	private GameObject[] TitleTextObjects;
	/// <summary>
	/// Arrays start as null. Unity does not serialize private MonoBehaviour fields that lack
	/// [SerializeField], so none of the private references in this class can be set in the
	/// Inspector and all of them must be assigned at runtime.
	/// </summary>
	private GameObject[] TextObjects;
	private GameObject[] NumberText;
    private Transform StoreBackground;
	private Transform Barbas;
	private Transform ButtonBack;
	private Transform RestoreButton;
    private Transform FlagTitle;
    private Transform TotalCoins;
    private Transform TotalCoinsArea;
    /// <summary>
    /// Starts false, the C# default for an unassigned bool field.
    /// </summary>
    private bool updateStore;
	
	/// <summary>
	/// These public fields are serialized by Unity, so the two clips are set in the Inspector; a
	/// clip left unassigned stays null.
	/// </summary>
	public AudioClip RoyaCastlelSound;
	public AudioClip DragonsTempleSound;
	
    private Transform Shortcuts;
    /// <summary>
    /// These are composite format strings for string.Format: formatting unlockText with 5000 yields
    /// "Unlock 5000", and buyText with 500 yields "Buy 500". soldOutText has no placeholder.
    /// </summary>
    private string unlockText = "Unlock {0}";
    private string soldOutText = "Sold Out";
    private string buyText = "Buy {0}";

    //Back Button
    public static bool buttonBackPressed = false;

    //Closets
    private GameObject iOSCloset;
    /// <summary>
    /// These platform-named objects and ActiveCloset are plain GameObject references, and they are
    /// null until assigned.
    /// </summary>
    private GameObject AndroidCloset;
    private GameObject GamestickCloset;
    private GameObject ActiveCloset;
    private string closet;
    /// <summary>
    /// All of the closet bool flags (moveCloset, closetSmooth, closetStatic,
    /// lastPositionValidation) start false.
    /// </summary>
    private bool moveCloset = false;
    /// <summary>
    /// Both bounds start at 0 until assigned.
    /// </summary>
    private float maxClosetPosition;
    private float minClosetPosition;
    /// <summary>
    /// Vector3 is a struct, so each of these fields starts at (0,0,0). Assigning one to another
    /// copies the value, so changing one field never alters another.
    /// </summary>
    private Vector3 screenPos;
    private Vector3 offset;
    private Vector3 currentPos;
    private Vector3 currentScreenPos;
    private bool closetSmooth = false;
    private bool closetStatic = false;
    private float closetSmoothMax;
    private Vector3 closetOffsetPos;
    private Vector3 target;
    /// <summary>
    /// Explicitly 0, which is the same as the default.
    /// </summary>
    private float yVelocity = 0.0F;
    private float newPosition;
    private Vector3 lastPosition;
    private bool lastPositionValidation = false;
    /// <summary>
    /// A public static string with no initializer, so it is null until assigned and shared by every
    /// instance.
    /// </summary>
    public static string valor;

    /// <summary>
    /// Starts at (0,0) because Vector2 is a struct; tap starts false.
    /// </summary>
    private Vector2 touchPosition;
    private bool tap = false;

    //Shopping List
    private Transform speedUpRescueImage;
    /// <summary>
    /// The speed-up rescue group is the only group here that includes an image reference in
    /// addition to its button, glow, text, description, price, sold-out and title references.
    /// </summary>
    private Transform speedUpRescueButton;
    private Transform speedUpRescueButtonGlow;
    private Transform speedUpRescueButtonText;
    private Transform speedUpRescueDescription;
    private Transform speedUpRescuePriceText;
    private Transform speedUpRescueSoldOut;
    private Transform speedUpRescueTitle;

    //Powers Buttons
    private Transform powersTitle;
    private Transform powersShortcut;
    /// <summary>
    /// The position floats in this class all start at 0 until assigned.
    /// </summary>
    private float powersPos;
    /// <summary>
    /// Formatting upgradeLevel2Text with 1000 gives "Upgrade Lv2 for 1000"; the Lv3 and Lv4 strings
    /// work the same way. upgradedText has no placeholder.
    /// </summary>
    private string upgradeLevel2Text = "Upgrade Lv2 for {0}";
    private string upgradeLevel3Text = "Upgrade Lv3 for {0}";
    private string upgradeLevel4Text = "Upgrade Lv4 for {0}";
    private string upgradedText = "Upgraded";
    /// <summary>
    /// These descriptions come in pairs per power and have no placeholders. Figures written inside
    /// them, such as "2.5s to 4.0s" or "45 to 60m", are literal text and do not follow any numeric
    /// field.
    /// </summary>
    private string shieldDescriptionText1 = "Absorb one hit";
    private string shieldDescriptionText2 = "Absorb two hits";
    private string sweetDescriptionText1 = "Increase sweet power";
    private string sweetDescriptionText2 = "Duration from 2.5s to 4.0s";
    private string cannonDescriptionText1 = "Increase bullet power";
    private string cannonDescriptionText2 = "Super Power 20% faster";
    private string luckyDescriptionText1 = "Increase lucky power";
    private string luckyDescriptionText2 = "5% more chance of items";
    private string superDescriptionText1 = "Faster Speed";
    private string superDescriptionText2 = "Double Meter Score";
    private string magnetDescriptionText1 = "Increase magnet power";
    private string magnetDescriptionText2 = "Coins attracted from 45 to 60m";
    
    /// <summary>
    /// The shield group holds eleven references: bubble, title, four level markers, button text,
    /// price, sold-out marker, button and glow. The sweet, cannon, lucky, super and magnet groups
    /// repeat the same eleven fields, so adding a power means declaring all eleven again.
    /// </summary>
    private Transform shieldBubble;
    private Transform shieldTitle;
    private Transform shieldLevel1;
    private Transform shieldLevel2;
    private Transform shieldLevel3;
    private Transform shieldLevel4;
    private Transform shieldButtonText;
    private Transform shieldPriceText;
    private Transform shieldSoldOut;
    private Transform shieldButton;
    private Transform shieldButtonGlow;
    
    private Transform sweetBubble;
    private Transform sweetTitle;
    private Transform sweetLevel1;
    private Transform sweetLevel2;
    private Transform sweetLevel3;
    private Transform sweetLevel4;
    private Transform sweetButtonText;
    private Transform sweetPriceText;
    private Transform sweetSoldOut;
    private Transform sweetButton;
    private Transform sweetButtonGlow;
    
    private Transform cannonBubble;
    private Transform cannonTitle;
    private Transform cannonLevel1;
    private Transform cannonLevel2;
    private Transform cannonLevel3;
    private Transform cannonLevel4;
    private Transform cannonButtonText;
    private Transform cannonPriceText;
    private Transform cannonSoldOut;
    private Transform cannonButton;
    private Transform cannonButtonGlow;
    
    private Transform luckyBubble;
    private Transform luckyTitle;
    private Transform luckyLevel1;
    private Transform luckyLevel2;
    private Transform luckyLevel3;
    private Transform luckyLevel4;
    private Transform luckyButtonText;
    private Transform luckyPriceText;
    private Transform luckySoldOut;
    private Transform luckyButton;
    private Transform luckyButtonGlow;
    
    private Transform superBubble;
    private Transform superTitle;
    private Transform superLevel1;
    private Transform superLevel2;
    private Transform superLevel3;
    private Transform superLevel4;
    private Transform superButtonText;
    private Transform superPriceText;
    private Transform superSoldOut;
    private Transform superButton;
    private Transform superButtonGlow;
    
    private Transform magnetBubble;
    private Transform magnetTitle;
    private Transform magnetLevel1;
    private Transform magnetLevel2;
    private Transform magnetLevel3;
    private Transform magnetLevel4;
    private Transform magnetButtonText;
    private Transform magnetPriceText;
    private Transform magnetSoldOut;
    private Transform magnetButton;
    private Transform magnetButtonGlow;

    //Customs Buttons
    private Transform customsTitle;
    /// <summary>
    /// customsPos follows the same pattern as the other section positions and starts at 0.
    /// </summary>
    private Transform customsShortcut;
    private float customsPos;
    /// <summary>
    /// Neither label has a placeholder, unlike the buy and unlock strings.
    /// </summary>
    private string customActive = "Active";
    private string customEquip = "Equip";

    /// <summary>
    /// Each custom item uses seven references: button, glow, button text, description, price,
    /// sold-out marker and title. The pig, frog, koala, hippo, panda, yeti, hipster and moustache
    /// groups repeat this exact set.
    /// </summary>
    private Transform squirrelButton;
    private Transform squirrelButtonGlow;
    private Transform squirrelButtonText;
    private Transform squirrelDescription;
    private Transform squirrelPriceText;
    private Transform squirrelSoldOut;
    private Transform squirrelTitle;
    
    private Transform pigButton;
    private Transform pigButtonGlow;
    private Transform pigButtonText;
    private Transform pigDescription;
    private Transform pigPriceText;
    private Transform pigSoldOut;
    private Transform pigTitle;
    
    private Transform frogButton;
    private Transform frogButtonGlow;
    private Transform frogButtonText;
    private Transform frogDescription;
    private Transform frogPriceText;
    private Transform frogSoldOut;
    private Transform frogTitle;
    
    private Transform koalaButton;
    private Transform koalaButtonGlow;
    private Transform koalaButtonText;
    private Transform koalaDescription;
    private Transform koalaPriceText;
    private Transform koalaSoldOut;
    private Transform koalaTitle;
    
    private Transform hippoButton;
    private Transform hippoButtonGlow;
    private Transform hippoButtonText;
    private Transform hippoDescription;
    private Transform hippoPriceText;
    private Transform hippoSoldOut;
    private Transform hippoTitle;
    
    private Transform pandaButton;
    private Transform pandaButtonGlow;
    private Transform pandaButtonText;
    private Transform pandaDescription;
    private Transform pandaPriceText;
    private Transform pandaSoldOut;
    private Transform pandaTitle;
    
    private Transform yetiButton;
    private Transform yetiButtonGlow;
    private Transform yetiButtonText;
    private Transform yetiDescription;
    private Transform yetiPriceText;
    private Transform yetiSoldOut;
    private Transform yetiTitle;

    private Transform hipsterButton;
    private Transform hipsterButtonGlow;
    private Transform hipsterButtonText;
    private Transform hipsterDescription;
    private Transform hipsterPriceText;
    private Transform hipsterSoldOut;
    private Transform hipsterTitle;

    private Transform moustacheButton;
    private Transform moustacheButtonGlow;
    private Transform moustacheButtonText;
    private Transform moustacheDescription;
    private Transform moustachePriceText;
    private Transform moustacheSoldOut;
    private Transform moustacheTitle;

    //Utilities Buttons
    private Transform utilitiesTitle;
    private Transform utilitiesShortcut;
    private float utilitiesPos;
    /// <summary>
    /// Formatting utilityBuyOneText with 500 gives "Buy One for 500"; utilityOutOfStock has no
    /// placeholder.
    /// </summary>
    private string utilityBuyOneText = "Buy One for {0}";
    private string utilityOutOfStock = "Out of Stock";

    /// <summary>
    /// The revive group adds a Count reference to the seven-field custom pattern. The head start,
    /// super head start and three mission groups use the same eight fields.
    /// </summary>
    private Transform reviveButton;
    private Transform reviveButtonGlow;
    private Transform reviveButtonText;
    private Transform reviveCount;
    private Transform reviveDescription;
    private Transform revivePriceText;
    private Transform reviveSoldOut;
    private Transform reviveTitle;
    
    private Transform headStartButton;
    private Transform headStartButtonGlow;
    private Transform headStartButtonText;
    private Transform headStartCount;
    private Transform headStartDescription;
    private Transform headStartPriceText;
    private Transform headStartSoldOut;
    private Transform headStartTitle;
 
    private Transform superHeadStartButton;
    private Transform superHeadStartButtonGlow;
    private Transform superHeadStartButtonText;
    private Transform superHeadStartCount;
    private Transform superHeadStartDescription;
    private Transform superHeadStartPriceText;
    private Transform superHeadStartSoldOut;
    private Transform superHeadStartTitle;

    /// <summary>
    /// No initializer, so the value is 0 until assigned. Being public and static, it can be changed
    /// from anywhere.
    /// </summary>
    public static int missionPrice;
    private Transform missionOneButton;
    private Transform missionOneButtonGlow;
    private Transform missionOneButtonText;
    private Transform missionOneCount;
    private Transform missionOneDescription;
    private Transform missionOnePriceText;
    private Transform missionOneSoldOut;
    private Transform missionOneTitle;

    private Transform missionTwoButton;
    private Transform missionTwoButtonGlow;
    private Transform missionTwoButtonText;
    private Transform missionTwoCount;
    private Transform missionTwoDescription;
    private Transform missionTwoPriceText;
    private Transform missionTwoSoldOut;
    private Transform missionTwoTitle;

    private Transform missionThreeButton;
    private Transform missionThreeButtonGlow;
    private Transform missionThreeButtonText;
    private Transform missionThreeCount;
    private Transform missionThreeDescription;
    private Transform missionThreePriceText;
    private Transform missionThreeSoldOut;
    private Transform missionThreeTitle;

    //Free Coins
    private Transform freeCoinsTitle;
    /// <summary>
    /// Like the other section positions, this is 0 until assigned.
    /// </summary>
    private float freeCoinsPos;

    //Facebook
    private bool isLoggedIn = false;
    /// <summary>
    /// These three messages are plain strings with no placeholders.
    /// </summary>
    private string facebookMessage = "Please log in to get free coins";
    private string facebookMessageConnect =  "Connect to Facebook to Get Free Coins!";
    private string facebookThankMessage = "Thank you for connecting!";
    private Transform facebookButton;
    private Transform facebookButtonGlow;
    private Transform facebookButtonText;
    private Transform facebookPriceText;
    /// <summary>
    /// These flags are static, so a value set on one instance is seen by every instance and keeps
    /// that value after the instance is destroyed.
    /// </summary>
    public static bool storeFacebookLoginSucceeded = false;
    public static bool storeFacebookReauthorizationSucceeded = false;
    /// <summary>
    /// Null until assigned. Its elements are typed object, so a reader must cast each element to
    /// its real type.
    /// </summary>
    private List<object> sessionPermissions;

    //Twitter
    private string twitterMessage = "Please login in Twitter to get free coins";
    /// <summary>
    /// The Twitter messages have no placeholders, like the Facebook ones.
    /// </summary>
    private string twitterThankMessage = "Thanks for login!";
    private Transform twitterButton;
    private Transform twitterButtonGlow;
    private Transform twitterButtonText;
    private Transform twitterPriceText;

    //Purchase Apple or Google
    private Transform inAppTitle;
    private Transform inAppShortcut;
    private float inAppPos;
    /// <summary>
    /// These static update flags start false and are visible to any class.
    /// </summary>
    public static bool updateTotalCoins = false;
    public static bool updateInAppButtons = false;
    public static bool updateButtonTextPrices = false;
    public static bool updateButtonTextLoading = false;
    /// <summary>
    /// There is no initializer, so the value starts false, the same as the explicit false on its
    /// neighbours.
    /// </summary>
    public static bool loadingPrices;
    
    /// <summary>
    /// A plain message with no placeholder.
    /// </summary>
    private string innAppThankMessage = "Thanks for the purchase!";
    private Transform inAppOneButton;
    private Transform inAppOneButtonGlow;
    private Transform inAppOneButtonText;
    private Transform inAppOneCoinsPriceText;
    /// <summary>
    /// This Transform is static, unlike the other references in its group, so one reference is
    /// shared by all instances. It outlives the scene object it points to, and once that object is
    /// destroyed, Unity's overloaded == reports the reference as null even though it is not a C#
    /// null.
    /// </summary>
    private static Transform inAppOnePriceText;
    private Transform inAppOneTitleText;

    private Transform inAppTwoButton;
    private Transform inAppTwoButtonGlow;
    private Transform inAppTwoButtonText;
    private Transform inAppTwoCoinsPriceText;
    private static Transform inAppTwoPriceText;
    private Transform inAppTwoTitleText;

    private Transform inAppThreeButton;
    private Transform inAppThreeButtonGlow;
    private Transform inAppThreeButtonText;
    private Transform inAppThreeCoinsPriceText;
    private static Transform inAppThreePriceText;
    private Transform inAppThreeTitleText;

    private Transform inAppFourButton;
    private Transform inAppFourButtonGlow;
    private Transform inAppFourButtonText;
    private Transform inAppFourCoinsPriceText;
    private static Transform inAppFourPriceText;
    private Transform inAppFourTitleText;

    private Transform inAppFiveButton;
    private Transform inAppFiveButtonGlow;
    private Transform inAppFiveButtonText;
    private Transform inAppFiveCoinsPriceText;
    private static Transform inAppFivePriceText;
    private Transform inAppFiveTitleText;

    /// <summary>
    /// Coin amounts are stored as int, which holds values up to about 2.1 billion.
    /// </summary>
    public static int inAppOnePurchase = 10000;
    public static int inAppTwoPurchase = 55000;
    public static int inAppThreePurchase = 132000;
    public static int inAppFourPurchase = 528000;
    public static int inAppFivePurchase = 83800;
    
    /// <summary>
    /// Prices are stored as float. A float cannot hold 0.99 or 3.99 exactly; it keeps the nearest
    /// binary value, and default formatting prints it back as 0.99 or 3.99.
    /// </summary>
    public static float inAppOnePrice = 0.99f;
    public static float inAppTwoPrice = 1.99f;
    public static float inAppThreePrice = 3.99f;
    public static float inAppFourPrice = 3.99f;
    public static float inAppFivePrice = 3.99f;
    
    /// <summary>
    /// The \n splits the message across two lines when it is displayed.
    /// </summary>
    private string noInternetMessage = "Please connect to the\nInternet and try again.";
    /// <summary>
    /// Static, so the same string is shared by all instances.
    /// </summary>
    private static string loadingMessage = "Loading...";

    //Memories
    private Transform memoriesTitle;
    /// <summary>
    /// memoriesPos starts at 0 until assigned.
    /// </summary>
    private float memoriesPos;
    /// <summary>
    /// Formatting with 3 gives "Unlocked" on the first line and "Save: 3" on the second, because of
    /// the \n.
    /// </summary>
    private string memoriesSaveText = "Unlocked\nSave: {0}";
    private string memoriesThankMessage = "Thanks! Type a Code after unlock.";
    /// <summary>
    /// Public and static, so the price can be read or changed from any class.
    /// </summary>
    public static int memoriesPrice = 700;

    /// <summary>
    /// The memories groups use the same seven-field pattern as the custom items: button, glow,
    /// button text, description, price, sold-out marker and title.
    /// </summary>
    private Transform memoriesOneButton;
    private Transform memoriesOneButtonGlow;
    private Transform memoriesOneButtonText;
    private Transform memoriesOneDescription;
    private Transform memoriesOnePriceText;
    private Transform memoriesOneSoldOut;
    private Transform memoriesOneTitle;
    
    private Transform memoriesTwoButton;
    private Transform memoriesTwoButtonGlow;
    private Transform memoriesTwoButtonText;
    private Transform memoriesTwoDescription;
    private Transform memoriesTwoPriceText;
    private Transform memoriesTwoSoldOut;
    private Transform memoriesTwoTitle;
    
    private Transform memoriesThreeButton;
    private Transform memoriesThreeButtonGlow;
    private Transform memoriesThreeButtonText;
    private Transform memoriesThreeDescription;
    private Transform memoriesThreePriceText;
    private Transform memoriesThreeSoldOut;
    private Transform memoriesThreeTitle;
    
    private Transform memoriesFourButton;
    private Transform memoriesFourButtonGlow;
    private Transform memoriesFourButtonText;
    private Transform memoriesFourDescription;
    private Transform memoriesFourPriceText;
    private Transform memoriesFourSoldOut;
    private Transform memoriesFourTitle;

    //Pictures Paths
    private string imagePath;
	
	//Gamestick Variables
	private GameObject[] GamestickButtons;
	/// <summary>
	/// Both back-button references are null until assigned, like the other private Transforms.
	/// </summary>
	private Transform ButtonBackGamestick;
	private Transform ButtonBackGamestickB;


    //Button Positions
    private float speedUpRescuePos;
    /// <summary>
    /// One float per item and section, each starting at 0.
    /// </summary>
    private float shieldPos;
    private float sweetPos;
    private float cannonPos;
    private float luckyPos;
    private float superPos;
    private float magnetPos;
    private float revivePos;
    private float headStartPos;
    private float superHeadStartPos;
    private float mission1Pos;
    private float mission2Pos;
    private float mission3Pos;
    private float squirrelPos;
    private float pigPos;
    private float frogPos;
    private float koalaPos;
    private float hippoPos;
    private float pandaPos;
    private float yetiPos;
    private float hipsterPos;
    private float moustachePos;
    private float facebookPos;
    private float twitterPos;
    private float coins1Pos;
    private float coins2Pos;
    private float coins3Pos;
    private float coins4Pos;
    private float coins5Pos;
    private float memories1Pos;
    private float memories2Pos;
    private float memories3Pos;
    private float memories4Pos;
    private float memories5Pos;
    
    //Title Colors
    private Color colorUtilities = new Color(0.09f,0.92f,1,1);
    /// <summary>
    /// Unity Color takes red, green, blue and alpha in the 0 to 1 range, and alpha 1 is fully
    /// opaque. colorPowers, for example, is full green with 0.75 blue and little red. These are
    /// instance initializers, so they are set each time the component is created.
    /// </summary>
    private Color colorPowers = new Color(0.09f,1,0.75f,1);
    private Color colorCustoms = new Color(1,0.52f,0.09f,1);
    private Color colorFreeCoins = new Color(0.77f,0.34f,1,1);
    private Color colorInApp = new Color(1,0.96f,0.09f,1);
    private Color colorMemories = new Color(1,0.09f,0.33f,1);

    //Shortcuts Glows
    private Transform PowersShortcutGlow;
    /// <summary>
    /// The glow references for the four shortcuts are null until assigned.
    /// </summary>
    private Transform UtilitiesShortcutGlow;
    private Transform CustomsShortcutGlow;
    private Transform InAppShortcutGlow;

    //Touching Controller
    public float smoothTime = 0.3F;
    
    //Shortcuts Pressed
    public static bool powersShortcutPressed = false;
    /// <summary>
    /// Static Pressed/Unpressed pairs start false. Because they are shared, a flag set by one
    /// instance stays set for every other instance until something clears it.
    /// </summary>
    public static bool powersShortcutUnpressed = false;
    public static bool utilitiesShortcutPressed = false;
    public static bool utilitiesShortcutUnpressed = false;
    public static bool customsShortcutPressed = false;
    public static bool customsShortcutUnpressed = false;
    public static bool inAppShortcutPressed = false;
    public static bool inAppShortcutUnpressed = false;

    //Powers Unlock
    public static int unlockShieldLevel1 = 10000;
    /// <summary>
    /// Across the six powers, level 1 is always 10000. Level 2 rises by 1000 per power in
    /// declaration order, level 3 is twice level 2, and level 4 is five times level 2. For shield,
    /// the four values sum to 10000+1000+2000+5000 = 18000, and for magnet they sum to
    /// 10000+6000+12000+30000 = 58000.
    /// </summary>
    public static int unlockShieldLevel2 = 1000;
    public static int unlockShieldLevel3 = 2000;
    public static int unlockShieldLevel4 = 5000;
    
    public static int unlockSweetLevel1 = 10000;
    public static int unlockSweetLevel2 = 2000;
    public static int unlockSweetLevel3 = 4000;
    public static int unlockSweetLevel4 = 10000;
    
    public static int unlockCannonLevel1 = 10000;
    public static int unlockCannonLevel2 = 3000;
    public static int unlockCannonLevel3 = 6000;
    public static int unlockCannonLevel4 = 15000;
    
    public static int unlockLuckyLevel1 = 10000;
    public static int unlockLuckyLevel2 = 4000;
    public static int unlockLuckyLevel3 = 8000;
    public static int unlockLuckyLevel4 = 20000;
    
    public static int unlockSuperLevel1 = 10000;
    public static int unlockSuperLevel2 = 5000;
    public static int unlockSuperLevel3 = 10000;
    public static int unlockSuperLevel4 = 25000;
    
    public static int unlockMagnetLevel1 = 10000;
    public static int unlockMagnetLevel2 = 6000;
    public static int unlockMagnetLevel3 = 12000;
    public static int unlockMagnetLevel4 = 30000;

    //Powers Pressed
	public static bool shieldButtonPressed = false;
	/// <summary>
	/// Each power has its own Pressed and Unpressed pair, and all of them start false.
	/// </summary>
	public static bool shieldButtonUnpressed = false;
	
	public static bool sweetButtonPressed = false;
	public static bool sweetButtonUnpressed = false;
	
	public static bool cannonButtonPressed = false;
	public static bool cannonButtonUnpressed = false;
	
	public static bool luckyButtonPressed = false;
	public static bool luckyButtonUnpressed = false;
	
	public static bool superButtonPressed = false;
	public static bool superButtonUnpressed = false;
	
	public static bool magnetButtonPressed = false;
	public static bool magnetButtonUnpressed = false;

    //customs Unlocks
    public static int squirrelPrice = 5000;
    /// <summary>
    /// Seven custom prices are 5000, and the hipster and moustache prices are 7000.
    /// </summary>
    public static int pigPrice = 5000;
    public static int frogPrice = 5000;
    public static int koalaPrice = 5000;
    public static int hippoPrice = 5000;
    public static int pandaPrice = 5000;
    public static int yetiPrice = 5000;
    public static int hipsterPrice = 7000;
    public static int moustachePrice = 7000;

    //customs Pressed
    public static bool squirrelButtonPressed = false;
	/// <summary>
	/// Each custom item has a Pressed/Unpressed pair. The speed-up rescue pair sits at the end of
	/// this block.
	/// </summary>
	public static bool squirrelButtonUnpressed = false;
	
	public static bool pigButtonPressed = false;
	public static bool pigButtonUnpressed = false;
	
	public static bool frogButtonPressed = false;
	public static bool frogButtonUnpressed = false;
	
	public static bool koalaButtonPressed = false;
	public static bool koalaButtonUnpressed = false;
	
	public static bool hippoButtonPressed = false;
	public static bool hippoButtonUnpressed = false;
	
	public static bool pandaButtonPressed = false;
	public static bool pandaButtonUnpressed = false;
	
	public static bool yetiButtonPressed = false;
	public static bool yetiButtonUnpressed = false;
	
	public static bool hipsterButtonPressed = false;
	public static bool hipsterButtonUnpressed = false;
	
	public static bool moustacheButtonPressed = false;
	public static bool moustacheButtonUnpressed = false;
	
	public static bool speedUpRescueButtonPressed = false;
	public static bool speedUpRescueButtonUnpressed = false;

    //RevivePrice
    public static int revivePrice1 = 500;
    /// <summary>
    /// The three revive prices double at each step: 500, 1000, 2000.
    /// </summary>
    public static int revivePrice2 = 1000;
    public static int revivePrice3 = 2000;

    //HeadStartPrice
    public static int headStartPrice1 = 500;
    /// <summary>
    /// The head start prices follow the same doubling as revive.
    /// </summary>
    public static int headStartPrice2 = 1000;
    public static int headStartPrice3 = 2000;

    //SuperHeadStartPrice
    public static int superHeadStartPrice1 = 900;
    /// <summary>
    /// These prices double as well, from 900 to 1800 to 3600.
    /// </summary>
    public static int superHeadStartPrice2 = 1800;
    public static int superHeadStartPrice3 = 3600;
    //End Price Constants



    //Utilities Pressed
    public static bool reviveButtonPressed = false;
	/// <summary>
	/// The utility and mission flags are static pairs that start false.
	/// </summary>
	public static bool reviveButtonUnpressed = false;
	
	public static bool headStartButtonPressed = false;
	public static bool headStartButtonUnpressed = false;
	
	public static bool superHeadStartButtonPressed = false;
	public static bool superHeadStartButtonUnpressed = false;

    public static bool missionOneButtonPressed = false;
	public static bool missionOneButtonUnpressed = false;
	
	public static bool missionTwoButtonPressed = false;
	public static bool missionTwoButtonUnpressed = false;
	
	public static bool missionThreeButtonPressed = false;
	public static bool missionThreeButtonUnpressed = false;
	
	
    //Facebook Status and Price
    public static int facebookPrice = 1500;
    
    //Twitter
    public static int twitterPrice = 1500;

    //Buttons for inAppPurchase Pressed
    public static bool inAppOneButtonPressed = false;
	/// <summary>
	/// The five purchase buttons each have a static Pressed/Unpressed pair.
	/// </summary>
	public static bool inAppOneButtonUnpressed = false;
	
	public static bool inAppTwoButtonPressed = false;
	public static bool inAppTwoButtonUnpressed = false;
	
	public static bool inAppThreeButtonPressed = false;
	public static bool inAppThreeButtonUnpressed = false;
	
	public static bool inAppFourButtonPressed = false;
	public static bool inAppFourButtonUnpressed = false;

    public static bool inAppFiveButtonPressed = false;
    /// <summary>
    /// Like the other flags, this is public, static and initially false.
    /// </summary>
    public static bool inAppFiveButtonUnpressed = false;
}
