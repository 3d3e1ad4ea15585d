/*
 * Declares the shared state of the game-over screen. Public static flags let any script signal
 * button presses and Facebook results, and Update turns them into actions. Inspector-assigned
 * objects cover the buttons, titles, price tag and meters bar, and strings hold the texts per
 * weather and per prize. The weather groups follow the Day, Night, Snowy, Rainy, Cloudy, Stormy,
 * Windy order that SelectWeatherMedal and SelectSharingText use.
 */
using UnityEngine;
using System.Collections;

public partial class GameOverControl : MonoBehaviour {

	// Screen State
	public static bool buttonsAreaActive;
	/// <summary>
	/// Update opens the price tag only while both this and gameScreenPowerUnlockedOneTime are true,
	/// then clears the latter, so each unlock shows the tag once until the one-time flag is raised
	/// again.
	/// </summary>
	public static bool gameScreenPowerUnlocked;
	public static bool gameScreenPowerUnlockedOneTime;
	/// <summary>
	/// Works as a one-shot signal: when Update sees it true, it opens the Facebook composer and
	/// clears it in the same frame.
	/// </summary>
	public static bool storeFacebookReauthorizationSucceeded;
	/// <summary>
	/// While true, touches are tested only against ButtonCloseTag, so the other buttons cannot be
	/// pressed under the open tag.
	/// </summary>
	public static bool tagActive;

	// Buttons State
	public static bool facebookButtonUnpressed;
	/// <summary>
	/// Raised by touches in Update or by outside code. Update handles only one per frame, in the
	/// order tag, restart, home, store, Facebook, Twitter.
	/// </summary>
	public static bool homeButtonPressed;
	public static bool restartButtonPressed;
	public static bool storeButtonPressed;
	public static bool tagButtonPressed;
	/// <summary>
	/// Update ANDs this with GameControl.internetAvailable and passes the result to
	/// TweetSheetCompleted right after each Twitter press.
	/// </summary>
	public bool canUseTweetSheet = true; //Android has no tweet-sheet check: the composer is always there
	public bool facebookButtonPressed;
	public bool twitterButtonPressed;

	// Buttons
	public GameObject ButtonCloseTag;
	public GameObject ButtonCloseTagGlossy;
	public GameObject ButtonCloseTagGlow;
	public GameObject ButtonCloseTagText;
	public GameObject ButtonFacebook;
	public GameObject ButtonFacebookBackground;
	public GameObject ButtonFacebookGlossy;
	public GameObject ButtonFacebookOver;
	public GameObject ButtonFacebookPlus;
	public GameObject ButtonHome;
	public GameObject ButtonHomeGlossy;
	public GameObject ButtonHomeText;
	public GameObject ButtonRestart;
	public GameObject ButtonRestartGlossy;
	public GameObject ButtonRestartText;
	public Transform ButtonsArea;
	public GameObject ButtonStore;
	public GameObject ButtonStoreAlert;
	public GameObject ButtonStoreAlertNumber;
	public GameObject ButtonStoreGlossy;
	public GameObject ButtonStoreText;
	public GameObject ButtonTwitter;
	public GameObject ButtonTwitterBackground;
	public GameObject ButtonTwitterGlossy;
	public GameObject ButtonTwitterOver;
	public GameObject ButtonTwitterPlus;

	// Titles
	public static GameObject TotalCoins; //Static: read by the static GiveSocialCoins, so it is set in code, not in the Inspector
	public GameObject CoinsTitle;
	public GameObject DistanceTitle;
	public GameObject[] GameOverNumbers;
	public GameObject GameOverTitle1;
	public GameObject GameOverTitle2;
	public GameObject[] GameOverTitles;
	public GameObject HighScoreTitle;
	public GameObject John;
	public GameObject MissionsTitle;
	public GameObject ScoreTitle;
	public GameObject ScoreTitleAnimation;
	public GameObject TotalCoinsTitle;

	// Price Tag
	public GameObject bubble;
	public GameObject PriceTagBubble;
	public GameObject PriceTagCongratsTitle;
	public GameObject PriceTagDescription;
	public GameObject PriceTagTitle;
	public GameObject Star;
	public float starPosX = 0f; //Stars burst from the centre of the screen
	public float starPosY = 0f;

	// Meters Bar
	public int currentFinalIntervalMeters;
	public int currentInitialIntervalMeters;
	public int currentMetersForAnimation;
	public GameObject metersBarBottom;
	public float metersBarInit = 0f;
	public float metersBarLimit = 7.63f; //Full bar: metersBarBottom goes from 0.36969 down to -0.36969
	public float[] metersBarLongitude = new float[] {0f, 7.63f}; //Bar scale at the start and at the end of an interval
	public GameObject metersBarMiddle;
	public GameObject metersBarMiddleExtra;
	public float metersBottomBarInit = 0.36969f; //metersBarBottom height for an empty bar (-0.09689441 * 0 + 0.36969)
	public GameObject metersText;
	public int metersToGoText;
	public float metersBarScale;
	public float metersBottomBarPos;

	// Weather Celebration
	public int celebrateWeather = 0; //0 Day, 1 Night, 2 Snowy, 3 Rainy, 4 Cloudy, 5 Stormy, 6 Windy
	/// <summary>
	/// Set together with celebrateWeather when the run's weather count in PlayerPrefs reaches its
	/// limit and that weather has no celebration recorded.
	/// </summary>
	public bool celebrateWeatherMedal;
	public bool weatherCelebration;

	// Weather Medal Texts
	public string weatherCloudyMedal;
	public string weatherCloudyMedalDescription;
	public string weatherDayMedal;
	public string weatherDayMedalDescription;
	public string weatherNightMedal;
	public string weatherNightMedalDescription;
	public string weatherRainyMedal;
	public string weatherRainyMedalDescription;
	public string weatherSnowyMedal;
	public string weatherSnowyMedalDescription;
	public string weatherStormyMedal;
	public string weatherStormyMedalDescription;
	public string weatherWindyMedal;
	public string weatherWindyMedalDescription;

	// Sharing Texts
	public string facebookCloudyText;
	public string facebookDayText;
	public string facebookNightText;
	public string facebookRainyText;
	/// <summary>
	/// SelectSharingText overwrites it with one Facebook text per weather; it keeps its previous
	/// value if weatherType is outside 0 to 5.
	/// </summary>
	public string facebookSharingText = "";
	public string facebookSnowyText;
	public string facebookStormyText;
	public string facebookWindyText;
	public string twitterCloudyText;
	public string twitterDayText;
	public string twitterNightText;
	public string twitterRainyText;
	public string twitterSnowyText;
	public string twitterStormyText;
	public string twitterWindyText;

	// Prize Texts
	public string cannonPowerDescription;
	public string cannonPowerName;
	public string cannonPowerTitle;
	public string dragonsTempleDescription;
	public string dragonsTempleName;
	public string dragonsTempleTitle;
	public string headStartDescription;
	public string headStartText;
	public string luckyPowerDescription;
	public string luckyPowerName;
	public string luckyPowerTitle;
	public string magnetPowerDescription;
	public string magnetPowerName;
	public string magnetPowerTitle;
	/// <summary>
	/// Appended after the formatted distance in UpdateResults, so 1234 metres shows as "1,234"
	/// followed by this text.
	/// </summary>
	public string mtsText;
	public string nextPrizeText;
	public string packOfCoinsDescription1;
	public string packOfCoinsDescription2;
	public string packOfCoinsTitle1;
	public string packOfCoinsTitle2;
	public string prizeText;
	public string reviveDescription;
	public string reviveText;
	public string shieldPowerDescription;
	public string shieldPowerName;
	public string shieldPowerTitle;
	public string superHeadStartDescription;
	public string superHeadStartText;
	public string superPowerDescription;
	public string superPowerName;
	public string superPowerTitle;
	public string sweetPowerDescription;
	public string sweetPowerName;
	public string sweetPowerTitle;
	public string unlockText;
}
