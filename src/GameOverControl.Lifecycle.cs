/*
 * Drives the game-over screen. It parks the screen one camera height below view, and when
 * GameControl.updateGameOverScreen is raised it fills the texts and results once, slides the
 * screen up and starts mission validation. Each frame it also reacts to shared flags for the
 * multiplier tag, meters bar, price tag and Facebook answers, and turns touch hits into pressed
 * flags. These are then handled one per frame in a fixed priority.
 */
using UnityEngine;
using System.Collections;

public partial class GameOverControl : MonoBehaviour {

	// Results
	private Transform Score;
	private Transform Coins;
	private Transform Distance;
	private Transform HighScore;

	// Screen
	private float upPosition;
	private float downPosition;
	private bool gameOverScreenOneTime = true;
	private RaycastHit hit;

	void Awake () {
		TotalCoins = transform.FindChild("TotalCoins").gameObject;
		Score = transform.FindChild("Score");
		Coins = transform.FindChild("Coins");
		Distance = transform.FindChild("Distance");
		HighScore = transform.FindChild("HighScore");
	}

	void Start () {
		GameControl.updateGameOverScreen = false;
		buttonsAreaActive = false;
		tagActive = false;

		//The screen waits under the camera until the run ends
		upPosition = Camera.main.transform.position.y;
		// An orthographic camera shows 2 * orthographicSize world units of height, so this sits
		// exactly one screen lower; for example, camera y 0 and size 5 give y -10.
		downPosition = upPosition - 2 * Camera.main.orthographicSize;
		transform.position = new Vector3(transform.position.x, downPosition, transform.position.z);
	}

	void Update () {

		//GAME OVER SCREEN
		if (GameControl.updateGameOverScreen && gameOverScreenOneTime) {
			UpdateGameoverTexts();
			UpdateSharingTexts();
			SelectSharingText();
			UpdateResults();
			UpdateFonts();
			SelectJohnImage();
			SelectWeatherMedal();

			if (GameControl.alertHighScore) {
				ScaleScore();
			}

			GameControl.menuStopAnimations = false;
			// iTween calls ActivateButtons on this object when the 0.5 second slide ends. Until
			// tagActive or buttonsAreaActive is set, the touch loop below ignores every touch.
			iTween.MoveTo(gameObject, iTween.Hash("y", upPosition, "easeType", "easeOutExpo", "time", 0.5, "onComplete", "ActivateButtons"));

			StartCoroutine(ValidateMissions());

			gameOverScreenOneTime = false;
		}

		//MISSIONS SET COMPLETED: NEW MULTIPLIER AND NEXT SET
		if (GameControl.updateMultiplierTag) {
			StartStars();
			StartCoroutine(UpdateMissions());
			// Cleared in the same frame so the stars and UpdateMissions start once per raise.
			GameControl.updateMultiplierTag = false;
		}

		//METERS BAR AND PRICES
		if (GameControl.updateGameOverScreenMetersBar) {
			UpdateInitialMetersBarSize("Before");
			UpdateFinalMetersBarSize("Before");
			GameControl.updateGameOverScreenMetersBar = false;
		}

		//PRICE TAG
		if (gameScreenPowerUnlocked && gameScreenPowerUnlockedOneTime) {
			ActivateTagScreen();
			gameScreenPowerUnlockedOneTime = false;
		}

		//TOUCHES
		for (int i = 0; i < Input.touchCount; i++) {
			// Only touch starts count, and only while the tag or the buttons area is active; the
			// ray reaches 300 units.
			if (Input.GetTouch(i).phase == TouchPhase.Began && (tagActive || buttonsAreaActive)) {
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray, out hit, 300)) {
					if (tagActive) {
						if (hit.collider.gameObject == ButtonCloseTag) {
							tagButtonPressed = true;
						}
					} else if (hit.collider.gameObject == ButtonRestart) {
						restartButtonPressed = true;
					} else if (hit.collider.gameObject == ButtonHome) {
						homeButtonPressed = true;
					} else if (hit.collider.gameObject == ButtonStore) {
						storeButtonPressed = true;
					} else if (hit.collider.gameObject == ButtonFacebook) {
						facebookButtonPressed = true;
					} else if (hit.collider.gameObject == ButtonTwitter) {
						twitterButtonPressed = true;
					}
				}
			}
		}

		//FACEBOOK ANSWERS
		if (facebookButtonUnpressed) {
			ButtonFacebook.renderer.enabled = false;
			ButtonFacebookGlossy.renderer.enabled = true;
			facebookButtonUnpressed = false;
		}

		if (storeFacebookReauthorizationSucceeded) {
			OpenFacebookComposer();
			storeFacebookReauthorizationSucceeded = false;
		}

		//BUTTONS (TOUCH AND GAMESTICK)
		if (tagButtonPressed) {
			TagButtonPressed();
		} else if (restartButtonPressed) {
			RestartButtonPressed();
		} else if (homeButtonPressed) {
			HomeButtonPressed();
		} else if (storeButtonPressed) {
			StoreButtonPressed();
		} else if (facebookButtonPressed) {
			FacebookButtonPressed();
		} else if (twitterButtonPressed) {
			TwitterButtonPressed();
			TweetSheetCompleted(GameControl.internetAvailable && canUseTweetSheet);
		}
	}

	void UpdateResults () {
		// "n0" prints thousands separators and no decimals for the current culture, e.g. 12345 as
		// "12,345".
		Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
		Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
		Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + mtsText;

		// Stages other than 0 and 1 leave the high-score text as it was.
		if (GameControl.selectedStage == 0) {
			HighScore.GetComponent<tk2dTextMesh>().text = GameControl.royalHighScore.ToString("n0");
		} else if (GameControl.selectedStage == 1) {
			HighScore.GetComponent<tk2dTextMesh>().text = GameControl.chinaHighScore.ToString("n0");
		}

		TotalCoins.GetComponent<tk2dTextMesh>().text = GameControl.totalCoins.ToString("n0");
	}

	//The run's weather earns its medal when its count reaches the limit the stats show; it is celebrated once
	void SelectWeatherMedal () {
		string[] medals = {"Day", "Night", "Snowy", "Rainy", "Cloudy", "Stormy", "Windy"};
		int[] limits = {GameControl.weatherDayLimit, GameControl.weatherNightLimit, GameControl.weatherSnowyLimit, GameControl.weatherRainyLimit,
			GameControl.weatherCloudyLimit, GameControl.weatherStormyLimit, GameControl.weatherWindyLimit};
		// weatherType must be 0 to 5 for the index to fit the seven entries; type 0 becomes 0 or 1
		// by the night mask, and type 3, for example, becomes 4, Cloudy.
		int medal = GameControl.weatherType == 0 ? (GameControl.weatherNightMaskActive ? 1 : 0) : GameControl.weatherType + 1;

		// PlayerPrefs.GetInt returns 0 for a missing key, so a weather never seen counts 0 and
		// also reads as not yet celebrated.
		if (PlayerPrefs.GetInt("Weather" + medals[medal] + "Count") >= limits[medal] && PlayerPrefs.GetInt("Weather" + medals[medal] + "Celebration") == 0) {
			celebrateWeather = medal;
			celebrateWeatherMedal = true;
		}
	}

	/// <summary>
	/// Uses the raw weatherType order, one below the medal order except that type 0 splits into Day
	/// and Night; other values keep the earlier text.
	/// </summary>
	void SelectSharingText () {
		if (GameControl.weatherType == 0 && !GameControl.weatherNightMaskActive) {
			facebookSharingText = facebookDayText;
		} else if (GameControl.weatherType == 0 && GameControl.weatherNightMaskActive) {
			facebookSharingText = facebookNightText;
		} else if (GameControl.weatherType == 1) {
			facebookSharingText = facebookSnowyText;
		} else if (GameControl.weatherType == 2) {
			facebookSharingText = facebookRainyText;
		} else if (GameControl.weatherType == 3) {
			facebookSharingText = facebookCloudyText;
		} else if (GameControl.weatherType == 4) {
			facebookSharingText = facebookStormyText;
		} else if (GameControl.weatherType == 5) {
			facebookSharingText = facebookWindyText;
		}
	}
}
