/*
 * Runs one scene's game loop from static fields shared across the class: Start keeps the screen
 * awake, sets up Facebook (except on gamestick) and Google billing, and primes the mission check.
 * Update runs each frame; it plays queued one-shot sounds, recomputes the score, moves velocity
 * through speed bands and head-start boosts, and starts coroutines for meters, missions and
 * Facebook work while their flags are set. UpdateWeathers sets the weather type, night mask and
 * particle settings for each device tier. DetermineInternetConnection and LoadStoreProducts gate
 * billing on reachability, and SaveStats folds a finished run into PlayerPrefs totals and reports
 * bucketed results through UpdateFlurry.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameControl : MonoBehaviour {

	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep; //Set Sleep Timeout Forever
		hideSplash = false; //Set Hide Splash Inactive
		// Setting this true here lets the first Update frames of an active game start
		// CheckMissions without waiting for another trigger.
		updateMissions = true; //Check Missions Once Level Starts
		// On gamestick the Facebook setup is skipped entirely, so both permission flags keep
		// whatever values they already had.
		if(!gamestickAvailable) {
			FacebookAndroid.init(true);
			// Each flag is true only if the current session's permission list contains that exact
			// permission string; the result goes to the log and is appended to MainCamera.message,
			// which builds up " / "-separated status text.
			HasFacebookPublishPermission = FacebookAndroid.getSessionPermissions().Contains("publish_stream") ? true : false;
			Debug.Log("Has Facebook Publish Permission " + HasFacebookPublishPermission);
			MainCamera.message += "Has Facebook Publish Permission " + HasFacebookPublishPermission + " / ";
			HasFacebookPublishActions = FacebookAndroid.getSessionPermissions().Contains("publish_actions") ? true : false;
			Debug.Log("Has Facebook Publish Actions " + HasFacebookPublishActions);
			MainCamera.message += "Has Facebook Publish Actions " + HasFacebookPublishActions + " / ";
		}
		// Billing is initialised on both paths, gamestick or not.
		GoogleIAB.init(androidKey);
	}

	void Update () {

		//Audio
		if(buttonSoundFxOnOff == 1) {
			if(highscorePlay == true) { //Highscore Achieved
				audio.PlayOneShot(highscoreSound);
				highscorePlay = false;
			}
			if(bossLaughPlay == true) { //Boss Laugh
				audio.PlayOneShot(BossLaughSound);
				bossLaughPlay = false;
			}
			if(completeCoinsPlay == true) { //Complete Coins Level Achieved
				audio.PlayOneShot(completeCoinsSound);
				completeCoinsPlay = false;
			}
			if(speedUpPlay == true) { //SpeedUp Achieved
				audio.PlayOneShot(SpeedUpSound);
				speedUpPlay = false;
			}
			if(multiplierSoundPlay == true) { //General Multiplier Sound
				audio.PlayOneShot(multiplierSound);
				multiplierSoundPlay = false;
			}
			if(applauseSoundPlay == true) { //General Applause Sound
				audio.PlayOneShot(applauseSound);
				applauseSoundPlay = false;
			}
			if(utilityReviveSoundPlay == true) { //Utility Revive Sound
				audio.PlayOneShot(utilityReviveSound);
				utilityReviveSoundPlay = false;
			}
			if(purchasePlay == true) { //General Purchase Function
				audio.PlayOneShot(purchaseSound);
				purchasePlay = false;
			}
			if(coinPlay == true) { //General Coin Sound
				audio.PlayOneShot(coinSound);
				coinPlay = false;
			}
			if(playerHitPlay == true) { //General Player Hit
				audio.PlayOneShot(playerHitSound);
				playerHitPlay = false;
			}
			if(generalButtonPlay == true) { //General Button
				audio.PlayOneShot(generalButtonSound);
				generalButtonPlay = false;
			}
			if(generalPausePlay == true) { //General Pause
				audio.PlayOneShot(generalPauseSound);
				generalPausePlay = false;
			}
			if(luckySoundPlay == true) { //Lucky Audio
				audio.PlayOneShot(luckySound);
				luckySoundPlay = false;
			}
			if(luckySoundEndPlay == true) { //Lucky Ending Audio
				audio.PlayOneShot(luckySoundEnd);
				luckySoundEndPlay = false;
			}
			if(superSoundPlay == true) { //Super Audio
				audio.PlayOneShot(superSound);
				superSoundPlay = false;
			}
			if(superSoundEndPlay == true) { //Super End Audio
				audio.PlayOneShot(superSoundEnd);
				superSoundEndPlay = false;
			}
			if(shieldSoundPlay == true) { //Shield Audio
				audio.PlayOneShot(shieldSound);
				shieldSoundPlay = false;
			}
			if(cannonSoundPlay == true) { //Cannon Audio
				audio.PlayOneShot(cannonSound);
				cannonSoundPlay = false;
			}
			if(cannonSoundEndPlay == true) { //Cannon End Audio
				audio.PlayOneShot(cannonSoundEnd);
				cannonSoundEndPlay = false;
			}
			if(magnetoSoundPlay == true) { //Magneto Audio
				audio.PlayOneShot(magnetoSound);
				magnetoSoundPlay = false;
			}
			if(magnetoSoundEndPlay == true) { //Magneto End Audio
				audio.PlayOneShot(magnetoSoundEnd);
				magnetoSoundEndPlay = false;
			}
			if(parachuteSoundPlay == true) { //Parachute Audio
				audio.PlayOneShot(parachuteSound);
				parachuteSoundPlay = false;
			}
		}
		
		//General Score
		if(gameStart == true && gameFinished == false && gamePaused == false) {
			score = (scoreCoins + scoreMeters + scoreBonus) * multiplier;
		}

		//Facebook Update Scores
		if(postScoreToFacebook == true && selectedStage == 0) {
			PostScoreToFacebookAndDatabase(royalHighScore, "royal");
            Debug.Log("PostScoreToFacebookAndDatabase " + royalHighScore + " in Royal Castle");
		} else if(postScoreToFacebook == true && selectedStage == 1) {
			PostScoreToFacebookAndDatabase(chinaHighScore, "dragons");
            Debug.Log("PostScoreToFacebookAndDatabase " + chinaHighScore + " in Dragon's Temple");
		}

		//Meters Increment
		if(gameStart == true && gameFinished == false && gamePaused == false && scoreMetersFlag == true) {
			StartCoroutine(IncreaseMeters());
		}

		//Speed Control Initialization
		initialMovement = Time.deltaTime * initialVelocity;
		generalSpeed = Time.deltaTime * velocity;
		
		//Speed Control General
		if(velocity < velocityLimitLevel1) { //Level 1
			generalMovement = velocity / 40;
		} else if(velocity < velocityLimitLevel2) { //Level 2
			generalMovement = velocity / 50;
		} else if(velocity < velocityLimitLevel3) { //Level 3
			generalMovement = velocity / 60;
		} else if(velocity < velocityLimitLevel4) { //Level 4
			generalMovement = velocity / 70;
		} else { //Level 5
			generalMovement = velocity / 80;
		}
		
		//Speed Control Utility
		if(gameStart == true && gamePaused == false && powerUpActivatedCelebration == false) {
			if(utilitySuperHeadStartActivate == true) { //General Super Start
				// Velocity is held at utilityVelocity until the run passes the boost distance.
				// Example: started at 100 meters with a 500-meter boost, it is held until 600 and
				// released at 601; on exactly 600 neither branch runs that frame.
				if(scoreMeters < (utilityInitialMeters + utilitySuperHeadStartMeters)) { //Set Velocity
					velocityResetUtility = 1; //Disable Velocity Calculations
					velocity = utilityVelocity; //Velocity Set 
				} else if(scoreMeters > (utilityInitialMeters + utilitySuperHeadStartMeters)) { //Increment
					//Utility Velocity Disable
					velocityResetUtility = 2; //Increment Velocity Calculations
					// On release the spin animation and explosion coroutine start, camera shake
					// stops and the activator is cleared, so this branch runs only once per boost.
					johnSpinAnimation = true;
					johnSpinAnimationOneTime = true;
					StartCoroutine(StartForceAndExplosion());
					shakeCamera = false;
					utilitySuperHeadStartActivate = false; //Disable Activator
				}
			} else if(utilityHeadStartActivate == true) { //Local Head Start
				if(scoreMeters < (utilityInitialMeters + utilityHeadStartMeters)) { //Set Velocity
					velocityResetUtility = 1; //Disable Velocity Calculations
					velocity = utilityVelocity; //Velocity Set
				} else if(scoreMeters > (utilityInitialMeters + utilityHeadStartMeters)) { //Increment
					//Utility Velocity Disable
					velocityResetUtility = 2; //Increment Velocity Calculations
					johnSpinAnimation = true;
					johnSpinAnimationOneTime = true;
					StartCoroutine(StartForceAndExplosion());
					shakeCamera = false;
					utilityHeadStartActivate = false; //Disable Activator
				}
			} else if(velocityResetUtility == 2) { //Speed Down Rules
				if(velocity < velocityLimitLevel1) { //Below Limit Return To Initial Speed
					velocity = initialVelocity;
					velocityControl = initialVelocity;
					velocityResetUtility = 0; //Enable General Velocity Calculations
				} else { //Decrease Speed
					velocity = (velocity - (velocityIncrement * 2.0f));
				}

			} else if(powerUpActivated == false) { //General Speed
				// Velocity is nudged one velocityGeneralIncrement toward velocityControl each
				// frame, so it settles by swinging back and forth around the target rather than
				// landing on it.
				if(velocity < velocityControl) {
					velocity = (velocity + velocityGeneralIncrement);
				} else {
					velocity = (velocity - velocityGeneralIncrement);
				}
			}
		}
		
		//Missions Check
		if(gameActive == true && updateMissions == true && gameFinished == false) {
			StartCoroutine(CheckMissions());
		}

		//Stats
		if(gamePaused == false && gameFinished == false && gameActive == true) {
			// Seconds elapsed since the last stats checkpoint, measured on the game clock.
			currentTime = Time.time - statsTotalTimePlayedLastUpdate;
		}

		//Facebook
		if(loginFacebook == true) {
			LoginFacebook();
		}
		if(updateFacebookId == true) {
			UpdateFacebookId();
		}
		if(loadDatabaseScores == true) {
			StartCoroutine(UpdateDatabaseScores());
		}
		if(insertFacebookUserInDatabase == true) {
			StartCoroutine(InsertFacebookUserInDatabase());
		}
	}

	void OnApplicationPause(bool pause){
	}
	
	public static void UpdateWeathers() {
		// In random mode the type steps through 0 to 5 in a cycle rather than being rolled: 2
		// becomes 3, and 5 wraps to 0.
		if(weatherRandom == true) { //Initialize Daily Weather Settings
			if(weatherType < 5) {
				weatherType++;
			} else {
				weatherType = 0;
			}
			
			if(weatherType == 0) {
				weatherName = "Clear";
			} else if(weatherType == 1) {
				weatherName = "Snowy";
			} else if(weatherType == 2) {
				weatherName = "Rainy";
			} else if(weatherType == 3) {
				weatherName = "Cloudy";
			} else if(weatherType == 4) {
				weatherName = "Stormy";
			} else if(weatherType == 5) {
				weatherName = "Windy";
			}

			if(weatherRandom == true && (menuActive == true || gameActive == true)) { //Initialize Night Masking
				// The integer overload excludes the maximum, so the roll is 0, 1 or 2 and only 1
				// turns the night mask on, about one time in three.
				int nightMaskRoll = Random.Range(0, 3);
				if(nightMaskRoll == 0) {
					weatherNightMaskActive = false;
				} else if(nightMaskRoll == 1) {
					weatherNightMaskActive = true;
				} else if(nightMaskRoll == 2) {
					weatherNightMaskActive = false;
				} else if(nightMaskRoll == 3) {
					weatherNightMaskActive = true;
				}
			}
		} else { //Read User Mode
			// In user mode the stored string is mapped through a table of "0" to "5". Any other
			// stored value leaves weatherType and weatherName unchanged from before.
			string weatherTypeSelected = PlayerPrefs.GetString("WeatherType");
			Dictionary<string,int> weatherTypes = new Dictionary<string,int>();
			weatherTypes["0"] = 0;
			weatherTypes["1"] = 1;
			weatherTypes["2"] = 2;
			weatherTypes["3"] = 3;
			weatherTypes["4"] = 4;
			weatherTypes["5"] = 5;
			int projectedWeatherType;
			if (weatherTypeSelected != null && weatherTypes.TryGetValue(weatherTypeSelected, out projectedWeatherType)) {
				switch(projectedWeatherType) {
					case 0:
					weatherType = 0;
					weatherName = "Clear";
					break;
					case 1:
					weatherType = 1;
					weatherName = "Snowy";
					break;
					case 2:
					weatherType = 2;
					weatherName = "Rainy";
					break;
					case 3:
					weatherType = 3;
					weatherName = "Cloudy";
					break;
					case 4:
					weatherType = 4;
					weatherName = "Stormy";
					break;
					case 5:
					weatherType = 5;
					weatherName = "Windy";
					break;
				}
			}
			
			// The night mask follows the local clock: hours 19 to 23 and 0 to 5 count as night.
			// 18:59 is day, while 05:30 is still night.
			if(System.DateTime.Now.Hour >= 19 || System.DateTime.Now.Hour <= 5) {
				weatherNightMaskActive = true;
			} else {
				weatherNightMaskActive = false;
			}
		}

		// Device tiers scale the effect strength. weatherVelocity doubles from tier 0 to tier 1/2
		// and again to tier 3; for rain that is 0.05, 0.1 and 0.2. Type 0 sets no particle values
		// in any tier, leaving the previous ones in place, and a deviceVersion outside 0 to 3
		// changes none of them.
		if(deviceVersion == 0) {
			if(weatherType == 1) {
				particlesDirection = Random.Range(-0.5f, 0.5f);
				particlesVelocity = Random.Range(0.25f, 0.05f);
				weatherVelocity = 0.012f;
			} else if(weatherType == 2) {
				particlesDirection = Random.Range(-1f, 1f);
				particlesVelocity = Random.Range(1.5f, 3.5f);
				weatherVelocity = 0.05f;
			} else if(weatherType == 3) {
				particlesDirection = Random.Range(-1f, 1f);
				particlesVelocity = Random.Range(0.25f, 0.5f);
				weatherVelocity = 0.012f;
			} else if(weatherType == 4) {
				particlesDirection = Random.Range(-1f, 1f);
				particlesVelocity = Random.Range(1f, 1.5f);
				weatherVelocity = 0.05f;
			} else if(weatherType == 5) {
				particlesDirection = Random.Range(-1f, 1f);
				particlesVelocity = Random.Range(1f, 2f);
				weatherVelocity = 0.006f;
			}
			particlesWindyVelocity = Random.Range(0.5f, 1.5f);
		} else if(deviceVersion == 1 || deviceVersion == 2){
			if(weatherType == 1) { //Snow
				particlesDirection = Random.Range(-1f, 1f);
				particlesVelocity = Random.Range(0.5f, 1f);
				weatherVelocity = 0.024f;
			} else if(weatherType == 2) { //Rain
				// Integer arguments select Unity's integer overload, which returns whole numbers
				// below the maximum. Here that is -2 to 1, and in the next call 5 or 6.
				particlesDirection = Random.Range(-2, 2);
				particlesVelocity = Random.Range(5, 7);
				weatherVelocity = 0.1f;
			} else if(weatherType == 3) {
				particlesDirection = Random.Range(-2, 2);
				particlesVelocity = Random.Range(0.5f, 1f);
				weatherVelocity = 0.024f;
			} else if(weatherType == 4) {
				particlesDirection = Random.Range(-2, 2);
				particlesVelocity = Random.Range(2, 3);
				weatherVelocity = 0.1f;
			} else if(weatherType == 5) {
				particlesDirection = Random.Range(-2, 2);
				particlesVelocity = Random.Range(2, 4);
				weatherVelocity = 0.012f;	
			}
			particlesWindyVelocity = Random.Range(1, 3);		
		} else if(deviceVersion == 3) {
			if(weatherType == 1) { //Snow
				particlesDirection = Random.Range(-2, 2);
				particlesVelocity = Random.Range(1, 2);
				weatherVelocity = 0.048f;
			} else if(weatherType == 2) { //Rain
				particlesDirection = Random.Range(-4, 4);
				particlesVelocity = Random.Range(10, 14);
				weatherVelocity = 0.2f;
			} else if(weatherType == 3) {
				particlesDirection = Random.Range(-4, 4);
				particlesVelocity = Random.Range(1f, 2f);
				weatherVelocity = 0.048f;
			} else if(weatherType == 4) {
				particlesDirection = Random.Range(-4, 4);
				particlesVelocity = Random.Range(4, 6);
				weatherVelocity = 0.2f;
			} else if(weatherType == 5) {
				particlesDirection = Random.Range(-4, 4);
				particlesVelocity = Random.Range(2, 8);
				weatherVelocity = 0.024f;	

			}
			particlesWindyVelocity = Random.Range(2, 6);
		}

		// Only the sign of the rolled direction is kept; zero counts as negative, so the final
		// value is always exactly 1 or -1.
		if(particlesDirection > 0) {
			particlesDirection = 1f;
		} else {
			particlesDirection = -1f;
		}
		
		// The windy gust counters restart for the new weather, and the two flags ask other code to
		// refresh the camera colour and weather effects.
		particlesWindyCounter = 0;
		particlesWindyTimer = 0;
		particlesWindyMax = 0f;
		updateCameraColor = true;
		updateWeather = true;

		UpdateFlurry("Weather",weatherName);
	}

	/// <summary>
	/// Rechecks reachability each call and stores the results in shared flags that billing and
	/// store code read.
	/// </summary>
	public static void DetermineInternetConnection() {
		if(Application.internetReachability != NetworkReachability.NotReachable) {
			Debug.Log("Internet Available");
			MainCamera.message += "Internet Available / ";
			// Android billing support is copied from GoogleIABManager only when online and not on
			// gamestick; on gamestick the flag keeps its old value.
			if(!gamestickAvailable) {
				if(GoogleIABManager.androidBillingSupported) {
					Debug.Log("Billing Supported");
					MainCamera.message += "Billing Supported / ";
					androidBillingSupported = true;
				} else {
					Debug.Log("Billing Not Supported");
					MainCamera.message += "Billing Not Supported / ";
					androidBillingSupported = false;
				}
			}
			internetAvailable = true;
		} else {
			Debug.Log("Internet Not Reachable");
			// Unlike the other messages this one uses plain assignment, which discards the status
			// text built up so far.
			MainCamera.message = "Internet Not Reachable / ";
			iosBillingSupported = false;
			androidBillingSupported = false;
			internetAvailable = false;
		}
	}

	public static void LoadStoreProducts() { //RE-LOAD STORE IF IAP LOADED = FALSE
		// LoadGoogleProducts is only called while products have not yet been received, the device
		// is online and Google billing reports support.
		if(productsSuccessfullyReceived == false && Application.internetReachability != NetworkReachability.NotReachable && GoogleIABManager.androidBillingSupported) {
			LoadGoogleProducts(); //Load Android Store 
		}
	}

	/// <summary>
	/// Called at the end of a run: it recomputes the score with the same formula as Update, then
	/// updates per-stage bests and totals, then global totals, then analytics buckets.
	/// </summary>
	public static void SaveStats() {
		score = (scoreCoins + scoreMeters + scoreBonus) * multiplier;
		//Local Highscores
		if(selectedStage == 0) { //Royal Castle Stats
            // A new best is written, then read back into the cached field. It also raises the post
            // and alert flags that Update and other code act on. The read after the if keeps the
            // cache in sync with PlayerPrefs even when no record was set.
            if(score > royalHighScore) {
				PlayerPrefs.SetInt("RoyalHighScore", score);
				royalHighScore = PlayerPrefs.GetInt("RoyalHighScore"); //Royal High Score		
				postScoreToFacebook = true; //Allow Facebook Score Post 
				alertHighScore = true; //Alert Animation
			}
			royalHighScore = PlayerPrefs.GetInt("RoyalHighScore"); //Royal High Score		

			// Most coins and longest fall keep per-stage maximums, while total meters below always
			// add up across runs.
			if(scoreCoins > PlayerPrefs.GetInt("RoyalMostCoins")) {
				PlayerPrefs.SetInt("RoyalMostCoins", scoreCoins); //Royal Most Coins		
			}
			if(scoreMeters > PlayerPrefs.GetInt("RoyalLongestFall")) {
				PlayerPrefs.SetInt("RoyalLongestFall", scoreMeters); //Royal Longest Fall	
			}

			PlayerPrefs.SetInt("RoyalTotalMeters", PlayerPrefs.GetInt("RoyalTotalMeters") + scoreMeters); //Royal Total Meters		
		} else if(selectedStage == 1) { //Dragon's Temple Stats
            if(score > chinaHighScore) {
				PlayerPrefs.SetInt("ChinaHighScore", score);
				chinaHighScore = PlayerPrefs.GetInt("ChinaHighScore"); //China High Score		
				postScoreToFacebook = true; //Allow Facebook Score Post 
				alertHighScore = true; //Alert Animation
			}
			chinaHighScore = PlayerPrefs.GetInt("ChinaHighScore"); //China High Score		

			if(scoreCoins > PlayerPrefs.GetInt("ChinaMostCoins")) {
				PlayerPrefs.SetInt("ChinaMostCoins", scoreCoins); //China Most Coins		
			}
			if(scoreMeters > PlayerPrefs.GetInt("ChinaLongestFall")) {
				PlayerPrefs.SetInt("ChinaLongestFall", scoreMeters); //China Longest Fall	
			}
			
			PlayerPrefs.SetInt("ChinaTotalMeters", PlayerPrefs.GetInt("ChinaTotalMeters") + scoreMeters); //China Total Meters	
		}
		
		// A stored value of 1 asks for the score to be posted even when this run set no new
		// record.
		if(PlayerPrefs.GetInt("UpdateFacebookScore") == 1) {
			postScoreToFacebook = true; //Allow Facebook Score Post
		}

		//Stats/Info
		PlayerPrefs.SetInt("DistanceTraveled", PlayerPrefs.GetInt("DistanceTraveled") + scoreMeters); //Stats/Info => Track Distance Traveled
		PlayerPrefs.SetInt("CoinsCollected", PlayerPrefs.GetInt("CoinsCollected") + scoreCoins); //Stats/Info =>  Track Coins Collected	
		PlayerPrefs.SetInt("LifetimeTotalCoins", PlayerPrefs.GetInt("LifetimeTotalCoins") + scoreCoins); //Stats/Info =>  Track Coins Collected	
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + scoreCoins); //Store Coins	
		totalCoins = PlayerPrefs.GetInt("TotalCoins");
		PlayerPrefs.SetInt("TotalItems", PlayerPrefs.GetInt("TotalItems") + scorePowerUps); //Stats/Info => Track Collected Power Ups	
		PlayerPrefs.SetInt("TotalHits", PlayerPrefs.GetInt("TotalHits") + scoreHits); //Stats/Info => Track Hits		
		//Reset Meter Missions
		PlayerPrefs.SetInt("TotalPlaysMissionCastle", 0); //Reset Meter Mission
		PlayerPrefs.SetInt("TotalTargetCenterCastle", 0); //Reset Target Center Mission

		//Flurry
		if(score >= 0 && score < 2000) { //#7 - Game Score
			UpdateFlurry("GameScore","0-2000");
		} else if(score >= 2000 && score < 4000) {
			UpdateFlurry("GameScore","2000-4000");
		} else if(score >= 4000 && score < 6000) {
			UpdateFlurry("GameScore","4000-6000");
		} else if(score >= 6000 && score < 8000) {
			UpdateFlurry("GameScore","6000-8000");
		} else if(score >= 8000 && score < 10000) {
			UpdateFlurry("GameScore","8000-10000");
		} else if(score >= 10000 && score < 15000) {
			UpdateFlurry("GameScore","10000-15000");
		} else if(score >= 15000 && score < 30000) {
			UpdateFlurry("GameScore","15000-30000");
		} else if(score >= 30000 && score < 60000) {
			UpdateFlurry("GameScore","30000-60000");
		} else if(score >= 60000 && score < 90000) {
			UpdateFlurry("GameScore","60000-90000");
		} else if(score >= 90000 && score < 120000) {
			UpdateFlurry("GameScore","90000-120000");
		} else if(score >= 120000 && score < 150000) {
			UpdateFlurry("GameScore","120000-150000");
		} else if(score >= 150000 && score < 180000) {
			UpdateFlurry("GameScore","150000-180000");
		} else if(score >= 180000 && score < 210000) {
			UpdateFlurry("GameScore","180000-210000");
		} else if(score >= 210000 && score < 260000) {
			UpdateFlurry("GameScore","210000-260000");
		} else if(score >= 260000 && score < 300000) {
			UpdateFlurry("GameScore","260000-300000");
		} else if(score >= 300000) {
			UpdateFlurry("GameScore","300000+");
		}
		// Coin buckets follow the same rule: 275 coins reports "250-300".
		if(scoreCoins >= 0 && scoreCoins < 50) { //#8 - Game Coins
			UpdateFlurry("GameCoins","0-50");
		} else if(scoreCoins >= 50 && scoreCoins < 100) {
			UpdateFlurry("GameCoins","50-100");
		} else if(scoreCoins >= 150 && scoreCoins < 200) {
			UpdateFlurry("GameCoins","150-200");
		} else if(scoreCoins >= 200 && scoreCoins < 250) {
			UpdateFlurry("GameCoins","200-250");
		} else if(scoreCoins >= 250 && scoreCoins < 300) {
			UpdateFlurry("GameCoins","250-300");
		} else if(scoreCoins >= 300 && scoreCoins < 400) {
			UpdateFlurry("GameCoins","300-400");
		} else if(scoreCoins >= 400 && scoreCoins < 500) {
			UpdateFlurry("GameCoins","400-500");
		} else if(scoreCoins >= 500 && scoreCoins < 750) {
			UpdateFlurry("GameCoins","500-750");
		} else if(scoreCoins >= 750 && scoreCoins < 1000) {
			UpdateFlurry("GameCoins","750-1000");
		} else if(scoreCoins >= 1000 && scoreCoins < 1250) {
			UpdateFlurry("GameCoins","1000-1250");
		} else if(scoreCoins >= 1250 && scoreCoins < 1500) {
			UpdateFlurry("GameCoins","1250-1500");
		} else if(scoreCoins >= 1500 && scoreCoins < 1750) {
			UpdateFlurry("GameCoins","1500-1750");
		} else if(scoreCoins >= 1750 && scoreCoins < 2000) {
			UpdateFlurry("GameCoins","1750-2000");
		} else if(scoreCoins >= 2000) {
			UpdateFlurry("GameCoins","2000+");
		}
		// Meter buckets also include their lower bound: 1250 meters reports "1250-1500", and
		// anything from 4500 up reports "4500+".
		if(scoreMeters >= 0 && scoreMeters < 300) { //#9 - Game Meters
			UpdateFlurry("GameMeters","0-300");
		} else if(scoreMeters >= 300 && scoreMeters < 500) {
			UpdateFlurry("GameMeters","300-500");
		} else if(scoreMeters >= 500 && scoreMeters < 750) {
			UpdateFlurry("GameMeters","500-750");
		} else if(scoreMeters >= 750 && scoreMeters < 1000) {
			UpdateFlurry("GameMeters","750-1000");
		} else if(scoreMeters >= 1000 && scoreMeters < 1250) {
			UpdateFlurry("GameMeters","1000-1250");
		} else if(scoreMeters >= 1250 && scoreMeters < 1500) {
			UpdateFlurry("GameMeters","1250-1500");
		} else if(scoreMeters >= 1500 && scoreMeters < 1750) {
			UpdateFlurry("GameMeters","1500-1750");
		} else if(scoreMeters >= 1750 && scoreMeters < 2000) {
			UpdateFlurry("GameMeters","1750-2000");
		} else if(scoreMeters >= 2000 && scoreMeters < 2500) {
			UpdateFlurry("GameMeters","2000-2500");
		} else if(scoreMeters >= 2500 && scoreMeters < 3000) {
			UpdateFlurry("GameMeters","2500-3000");
		} else if(scoreMeters >= 3000 && scoreMeters < 3500) {
			UpdateFlurry("GameMeters","3000-3500");
		} else if(scoreMeters >= 3500 && scoreMeters < 4000) {
			UpdateFlurry("GameMeters","3500-4000");
		} else if(scoreMeters >= 4000 && scoreMeters < 4500) {
			UpdateFlurry("GameMeters","4000-4500");
		} else if(scoreMeters >= 4500) {
			UpdateFlurry("GameMeters","4500+");
		}
	}
}
