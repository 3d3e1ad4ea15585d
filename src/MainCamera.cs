/*
 * Runs the startup splash scene and the camera's effects during play. In Awake and Start it runs
 * the terms and age-gate flow until an AgeGate value is stored, and writes PlayerPrefs defaults
 * once. It then picks a device profile from the screen width, which sets the camera size, splash
 * texture, gravity and shake strength, builds GameControl.pricesLimits, and loads fonts for the
 * stored language. Update waits four seconds and then loads the menu scene asynchronously. Each
 * frame it also polls one-shot flags on GameControl, StageBossMovement and this class to recolour
 * the background for the weather and to start or stop camera shakes. Resets and stops put the
 * camera back at x and y zero while keeping its z.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class MainCamera : MonoBehaviour {
	/// <summary>
	/// Handle of the menu scene load started in LoadMenu; the coroutine yields on it until loading
	/// completes.
	/// </summary>
	private AsyncOperation async;
	private Transform mainCamera;
	
	/// <summary>
	/// One-shot request from other scripts: Update turns it into StageBossMovement.bossShake=true
	/// and then clears it.
	/// </summary>
	public static bool startShakingCamera;
	/// <summary>
	/// One-shot request: Update stops all iTween motion on this object, recentres x and y, then
	/// clears it.
	/// </summary>
	public static bool stopShakingCamera;
	
	/// <summary>
	/// Filled by SelectLatinFonts or SelectJapKorChiRusFonts for the current language and device
	/// profile, and read statically elsewhere.
	/// </summary>
	public static tk2dFont SelectedTitleFont;
	public static tk2dFont SelectedFont;
	
	/// <summary>
	/// Makes Update disable Splash.renderer only on the first frame it sees GameControl.hideSplash,
	/// and never touch it again.
	/// </summary>
	private bool hideOneTime=true;
	private Transform Splash;
	private Transform Watermark;
	
	public static Texture2D ValmedorSplashHD;   
	public static Texture2D ValmedorSplashIpad; 
	public static Texture2D ValmedorSplashIphone;
	public static Texture2D ValmedorSplashIphone3GS; 
	
	/// <summary>
	/// True until Update starts LoadMenu, so the menu load is started only once.
	/// </summary>
	private bool readyToLoad = true;
	
	/// <summary>
	/// The boss shake runs only while the boss's y position is below this value; each device
	/// profile sets it in Start.
	/// </summary>
	float cameraShakingBossLimitUp;
	float cameraShakingBossLimitMin;
	float cameraShakingBossLimitMax;
	float cameraShakingDamageLimitMin;
	float cameraShakingDamageLimitMax;
	/// <summary>
	/// Half-range for MoveCamera's random offsets: each jitter picks x and y in
	/// [-cameraShakingLimitMax, cameraShakingLimitMax].
	/// </summary>
	float cameraShakingLimitMax;
	
	bool validateUtilityShaking;
	
	/// <summary>
	/// Time.time when Start ran; Update measures the splash delay from it.
	/// </summary>
	public static float weatherLoadingLastUpdate;
	
	/// <summary>
	/// Seconds since Start, refreshed by Update until the menu load begins and left unchanged after
	/// that.
	/// </summary>
	public static float timeSinceStart;
	
	/// <summary>
	/// Seconds the splash stays up before LoadMenu runs.
	/// </summary>
	float weatherLoadingMaxTime=4.0f;
	
	// the scene's own (day) background, for clear and windy weather
	Color dayCameraColor;
	
	private static string rateTitle;
	private static string rateMessage;
	/// <summary>
	/// Running trace of the terms and age-verification steps, each entry ending in " / ".
	/// </summary>
	public static string message;
	
	// new rules variables
	private bool useCustomSkin;
	private bool preCOPPA=true;
	/// <summary>
	/// Set by OnAgeVerificationPendingDialogDisplay; InitTerms checks it half a second after
	/// opening the session to decide whether to show the terms UI.
	/// </summary>
	private bool showTerms;
	
	void Awake(){
		// Looked up in Awake, before Start runs, because Start scales and textures it.
		Splash= transform.Find("Splash");
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so the terms coroutine starts on every
		// launch until an age-verification callback or the editor branch of InitTerms stores
		// AgeGate=1.
		if(PlayerPrefs.GetInt("AgeGate") == 0){
			StartCoroutine(InitTerms());
		}
	}
	
	// Use this for initialization
	void Start () {
		// Cached transform, moved by the reset and shake code.
		mainCamera=transform;
		// Captured before any weather recolour, so the clear-weather cases in Update can restore
		// the scene's own colour.
		dayCameraColor=camera.backgroundColor;
		
		weatherLoadingLastUpdate=	Time.time;
		timeSinceStart=Time.time;
		
		// On gamestick, key control is on. On its first launch the location and telemetry flags
		// are stored as granted, and ResetGamestick marks that step as done.
		if (GameControl.gamestickAvailable==true){	
			GameControl.keyControl=true;
			
			if (PlayerPrefs.GetInt("ResetGamestick")==0){
				
				PlayerPrefs.SetInt("LocationServices",1);
				PlayerPrefs.SetInt("LocationServicesGame",1);
				PlayerPrefs.SetInt("LocationServicesSplashFirstValidation",1);
				
				PlayerPrefs.SetInt("Telemetry",1);
				
				PlayerPrefs.SetInt("ResetGamestick",1);
			}
		}
		else{
			GameControl.keyControl=false;
			
		}
		
		// Reset is 0 only until this block has completed once, so these defaults are written a
		// single time. SelectLanguageFirstTime sits inside it so a stored language is not replaced
		// on later launches.
		if (PlayerPrefs.GetInt("Reset")==0){
			SelectLanguageFirstTime();
			
			PlayerPrefs.SetInt("SoundFx", 1);
			PlayerPrefs.SetInt("SoundGeneral", 1);
			PlayerPrefs.SetInt("ControlTypeSelection",1);
			PlayerPrefs.SetInt("LocationServices",1);
			PlayerPrefs.SetInt("LocationServicesGame",1);
			
			PlayerPrefs.SetInt("MissionsCompleted", 1);
			
			PlayerPrefs.SetString("WeatherType", "0");
			
			
			PlayerPrefs.SetInt("RoyalCastlePriceCount", 1);	
			PlayerPrefs.SetInt("RoyalCastleLastPriceCount", 1);	
			PlayerPrefs.SetInt("DragonsTemplePriceCount", 1);
			PlayerPrefs.SetInt("DragonsTempleLastPriceCount", 1);	
			PlayerPrefs.SetInt("MissionRoyalSet1",1); 
			PlayerPrefs.SetInt("MissionChinaSet1",1);
			
			PlayerPrefs.SetInt("Multiplier",1);
			PlayerPrefs.SetInt("RoyalUnlockMaxPriceMeters",2500);
			
			PlayerPrefs.SetInt("DragonsUnlockMaxPriceMeters",2500);
			
			PlayerPrefs.SetInt("RateAppCount",-1);  
			PlayerPrefs.SetInt("RateAppLimit",0);
			
			PlayerPrefs.SetInt("PushSelection",0);
			
			PlayerPrefs.SetInt("ReloadWeatherInGame", 10);
			
			PlayerPrefs.SetInt("HelpScreen",-1);
			PlayerPrefs.SetInt("HelpScreen2",-1);
			
			
			PlayerPrefs.SetInt("Reset", 1);
		}	
		
		// One-time step: copies each current price count into its "Last" key so the two match,
		// then marks Reset2 as done.
		if (PlayerPrefs.GetInt("Reset2")==0){
			
			PlayerPrefs.SetInt("RoyalCastleLastPriceCount",PlayerPrefs.GetInt("RoyalCastlePriceCount"));
			PlayerPrefs.SetInt("DragonsTempleLastPriceCount",PlayerPrefs.GetInt("DragonsTemplePriceCount"));
			
			PlayerPrefs.SetInt("Reset2", 1);
		}	
		
		// Must run before the switch, which reads the deviceVersion and deviceVersion5 values this
		// sets.
		SelectDevice();
		
		switch (GameControl.deviceVersion){
		
		// Profile 0 has half the orthographic size of profile 1 (0.532 against 1.064) and half its
		// shake limits, so shakes cover the same share of the view.
		case 0:
			GetComponent<Camera>().orthographicSize=.532f;
			Splash.localScale=new Vector3(.1605418f, .1070279f, .1070279f);
			Splash.renderer.material.mainTexture=(Texture2D)Resources.Load("Splash/Valmedor480x320",typeof(Texture2D));
			cameraShakingBossLimitUp=0.65f;
			cameraShakingBossLimitMin=0.0025f;
			cameraShakingBossLimitMax=0.0075f;
			
			cameraShakingDamageLimitMax=0.02f;
			cameraShakingDamageLimitMin=0.01f;
			cameraShakingLimitMax=0.01f;
			break;
		
		case 1:	
			GetComponent<Camera>().orthographicSize=1.064f;
			
			cameraShakingBossLimitUp=1.30f;
			cameraShakingBossLimitMin=0.005f;
			cameraShakingBossLimitMax=0.015f;
			
			cameraShakingDamageLimitMax=0.04f;
			cameraShakingDamageLimitMin=0.02f;
			cameraShakingLimitMax=0.02f;
			
			// deviceVersion5 picks the wider 1136x640 splash: x scale 0.379 against 0.3205684 with
			// y unchanged, because 0.3205684 × 1136/960 ≈ 0.379.
			if (GameControl.deviceVersion5==true){
				
				Splash.localScale=new Vector3(.379f, .2137123f, .2137123f);
				Splash.renderer.material.mainTexture=(Texture2D)Resources.Load("Splash/Valmedor1136x640",typeof(Texture2D));
			}
			else{
				Splash.localScale=new Vector3(.3205684f, .2137123f, .2137123f);
				Splash.renderer.material.mainTexture=(Texture2D)Resources.Load("Splash/Valmedor960x640",typeof(Texture2D));
			}
			break;
			
		// Profile 2 uses the 1024x768 splash; its shake limits equal those of profile 1.
		case 2:
			GetComponent<Camera>().orthographicSize=1.2f;
			Splash.localScale=new Vector3(.32f, .24f, .24f);
			Splash.renderer.material.mainTexture=(Texture2D)Resources.Load("Splash/Valmedor1024x768",typeof(Texture2D));
		
			cameraShakingBossLimitUp=1.30f;
			cameraShakingBossLimitMin=0.005f;
			cameraShakingBossLimitMax=0.015f;
			
			cameraShakingDamageLimitMax=0.04f;
			cameraShakingDamageLimitMin=0.02f;
			cameraShakingLimitMax=0.02f;
			
			break;
		}
		
		// Fixed thresholds for indices 0 to 13; pricesLimits[13] (105000) is the starting value
		// for the generated tail.
		GameControl.pricesLimits.Add(0);
		GameControl.pricesLimits.Add(500);
		GameControl.pricesLimits.Add(4000);
		GameControl.pricesLimits.Add(6000);
		GameControl.pricesLimits.Add(9000);
		GameControl.pricesLimits.Add(15000);
		GameControl.pricesLimits.Add(22000);
		GameControl.pricesLimits.Add(26000);
		GameControl.pricesLimits.Add(33000);
		GameControl.pricesLimits.Add(45000);
		GameControl.pricesLimits.Add(59000);
		GameControl.pricesLimits.Add(67000);
		GameControl.pricesLimits.Add(81000);
		GameControl.pricesLimits.Add(105000);
		
		int addNumber=GameControl.pricesLimits[13];
		
		GameControl.minIncrement=8000;
		GameControl.maxIncrement=16000;
		
		// Only i from 14 to 999 adds entries, 986 in all. Even i adds 16000 and odd i adds 8000:
		// i=14 gives 121000, i=15 gives 129000 and i=16 gives 145000, so each pair adds 24000.
		// With the 14 fixed values, each Start appends 1000 entries.
		for (int i=1;i<1000;i++){
			
			if (i>13){
				
				if (i%2!=0){ // Impares
					addNumber+=GameControl.minIncrement;
					GameControl.pricesLimits.Add(addNumber);
				}
				else{
					addNumber+=GameControl.maxIncrement;
					GameControl.pricesLimits.Add(addNumber);
				}
			}
			
		}
		
		GameControl.UpdateMemoryVariables();
		
		GameControl.UpdateLanguageMissions();
		GameControl.UpdateMissions();
		
		// Needs deviceVersion from SelectDevice and the LanguageSelection value, which may have
		// just been written by SelectLanguageFirstTime.
		LoadFonts();
	}
	
	// Update is called once per frame
	void Update () {
		// Once four seconds have passed since Start, the menu load starts and readyToLoad becomes
		// false so it never starts again; until then timeSinceStart tracks the elapsed time.
		if ((Time.time-weatherLoadingLastUpdate)>=weatherLoadingMaxTime && readyToLoad==true){
			StartCoroutine(LoadMenu());
			readyToLoad=false;
		}
		else if (readyToLoad==true){
			
			timeSinceStart=Time.time -weatherLoadingLastUpdate;
		}
		
		
		if (GameControl.resetCamera==true){
			
			// Stops any running shake tween first, so the tween cannot move the camera away again
			// after the recentre.
			iTween.Stop(gameObject);
			
			mainCamera.position=new Vector3(0,0,mainCamera.position.z);
			
			GameControl.resetCamera=false;
		}
		
		// Recolours only on request, and both branches clear the flag so each request applies
		// once. With the night mask on, weather 0 and 5 share the night colour and 2 and 3 share
		// the rainy-night colour.
		if (GameControl.updateCameraColor==true){
			if (GameControl.weatherNightMaskActive==true){
				
				if(GameControl.weatherType==0){
					camera.backgroundColor=GameControl.weatherNightCameraColor;
				}
				else if(GameControl.weatherType==1){
					camera.backgroundColor=GameControl.weatherNightSnowyCameraColor;
				}
				else if(GameControl.weatherType==2){
					camera.backgroundColor=GameControl.weatherNightRainyCameraColor;
				}
				else if(GameControl.weatherType==3){
					camera.backgroundColor=GameControl.weatherNightRainyCameraColor;	
				}
				else if(GameControl.weatherType==4){
					
					camera.backgroundColor=GameControl.weatherNightStormyCameraColor;
					
				}
				else if(GameControl.weatherType==5){
					camera.backgroundColor=GameControl.weatherNightCameraColor;
				}
				GameControl.updateCameraColor=false;
			}
			else if (GameControl.updateCameraColor==true && GameControl.weatherNightMaskActive==false){
				
				// Day colours: 0 and 5 restore the captured scene colour, 1 uses snow, 2 rain, 3
				// cloudy and 4 the stormy-night colour. Any other type leaves the colour unchanged
				// but still clears the flag.
				if(GameControl.weatherType==0 || GameControl.weatherType==5){
					camera.backgroundColor=dayCameraColor;
				}
				if(GameControl.weatherType==1){
					camera.backgroundColor=GameControl.weatherSnowCameraColor;
				}
				if(GameControl.weatherType==2){
					camera.backgroundColor=GameControl.weatherRainCameraColor;
				}
				else if(GameControl.weatherType==3){
					camera.backgroundColor=GameControl.weatherCloudyCameraColor;
				}
				else if(GameControl.weatherType==4){
					camera.backgroundColor=GameControl.weatherNightStormyCameraColor;
				}
				
				GameControl.updateCameraColor=false;
			}
		}
		
		if (GameControl.hideSplash==true && hideOneTime==true){
			
			Splash.renderer.enabled=false;
			hideOneTime=false;
		}
		
		if (startShakingCamera==true){
			
			// Passes the request to the boss shake loop further down through
			// StageBossMovement.bossShake.
			StageBossMovement.bossShake=true;
			
			startShakingCamera=false;
		}
		
		if (stopShakingCamera==true){
			
			iTween.Stop(gameObject);
			
			mainCamera.position=new Vector3(0,0,mainCamera.position.z);
			
			stopShakingCamera=false;
		}
		
		
		// The boss shake runs only during active, unpaused play while the boss is below
		// cameraShakingBossLimitUp. Its oncomplete calls MoveCameraBossAgain, which sets bossShake
		// again while the boss is still low, so shakes repeat until the boss rises or play stops.
		if (GameControl.gameStart==true ){
			
			if (GameControl.gameFinished==false && GameControl.gamePaused==false){
			
				if (StageBossMovement.boss.position.y < cameraShakingBossLimitUp){
			
					if (StageBossMovement.bossShake==true){
						if (StageBossMovement.boss.position.y < cameraShakingBossLimitUp){
						
							// The x and y amplitudes are drawn separately; on profile 1 each lies
							// between 0.005 and 0.015.
							iTween.ShakePosition(gameObject,iTween.Hash("x",UnityEngine.Random.Range(cameraShakingBossLimitMin, cameraShakingBossLimitMax), "y",UnityEngine.Random.Range(cameraShakingBossLimitMin, cameraShakingBossLimitMax),"oncomplete","MoveCameraBossAgain"));
			
							StageBossMovement.bossShake=false;
						}
					}
				}
			}
		}
		
		// A hit shake interrupts any boss shake: it stops the tween, recentres, then starts a
		// stronger one-off shake with amplitudes between the damage limits, which is 0.02 to 0.04
		// on profile 1.
		if (GameControl.shakeCameraEnemyHit==true){
			
			iTween.Stop(gameObject);
			
			mainCamera.position=new Vector3(0,0,mainCamera.position.z);
			
			iTween.ShakePosition(gameObject, iTween.Hash("x",UnityEngine.Random.Range(cameraShakingDamageLimitMin, cameraShakingDamageLimitMax),"y",UnityEngine.Random.Range(cameraShakingDamageLimitMin, cameraShakingDamageLimitMax)));
			
			GameControl.shakeCameraEnemyHit=false;
		}
		
		// shakeCameraOneTime keeps a single MoveCamera coroutine running. The coroutine sets it
		// back to true at its end while shakeCamera is still on, so the jitter repeats until
		// shakeCamera is cleared.
		if (GameControl.shakeCamera==true && GameControl.shakeCameraOneTime==true){
				
				StartCoroutine(MoveCamera());
				
				
				GameControl.shakeCameraOneTime=false;
		}
	}
	
	/// <summary>
	/// A gamestick or any width other than 480 gives profile 1 with deviceVersion5 and gravity
	/// -1.5. Width 480 gives profile 0 with half that gravity, -0.75, matching its halved camera
	/// size. This method only ever sets deviceVersion5 to true.
	/// </summary>
	void SelectDevice(){
		if (GameControl.gamestickAvailable==true){
			GameControl.deviceVersion=1;
			Physics.gravity=new Vector3(0,-1.5f,0);
			
			GameControl.deviceVersion5=true;
			
		}
		else{
			if (Screen.width==480){
				GameControl.deviceVersion=0;
				Physics.gravity=new Vector3(0,-.75f,0);
				
			}
			else{
				GameControl.deviceVersion=1;
					
				Physics.gravity=new Vector3(0,-1.5f,0);
			
				GameControl.deviceVersion5=true;
				
			}
		}
	}
	
	/// <summary>
	/// Maps Application.systemLanguage to the stored LanguageSelection code. Languages not listed
	/// fall back to 1, the same code as English, and code 6 is never produced here.
	/// </summary>
	void SelectLanguageFirstTime(){
		
		Debug.Log("SelectLanguageFirstTime");
		
		switch (Application.systemLanguage.ToString()){
			
			case "English":
				PlayerPrefs.SetInt("LanguageSelection", 1);
			break;
		
			case "Spanish":
				PlayerPrefs.SetInt("LanguageSelection", 2);
			break;
		
			case "French":
				PlayerPrefs.SetInt("LanguageSelection", 3);
			break;
		
			case "German":
				PlayerPrefs.SetInt("LanguageSelection", 4);
			break;
		
			case "Italian":
				PlayerPrefs.SetInt("LanguageSelection", 5);
			break;
		
			case "Portuguese":
				PlayerPrefs.SetInt("LanguageSelection", 7);
			break;
		
			case "Russian":
				PlayerPrefs.SetInt("LanguageSelection", 8);
			break;
		
			case "Dutch":
				PlayerPrefs.SetInt("LanguageSelection", 9);
			break;
		
			case "Japanese":
				PlayerPrefs.SetInt("LanguageSelection", 10);
			break;
		
			case "Korean":
				PlayerPrefs.SetInt("LanguageSelection", 11);
			break;
		
			case "Chinese":
				PlayerPrefs.SetInt("LanguageSelection", 12);
			break;
			
			default:
				PlayerPrefs.SetInt("LanguageSelection", 1);
			break;
		}
	}
	
	/// <summary>
	/// Codes 8, 10, 11 and 12 load the Japanese/Korean/Chinese/Russian font set, and codes 1 to 7
	/// and 9 load the Latin set. Any other value loads nothing and leaves the static fonts as they
	/// were.
	/// </summary>
	void LoadFonts(){
		
		if (PlayerPrefs.GetInt("LanguageSelection")==1){
			SelectLatinFonts();
		}			
		else if (PlayerPrefs.GetInt("LanguageSelection")==2){
			SelectLatinFonts();
		}			
		else if (PlayerPrefs.GetInt("LanguageSelection")==3){
			SelectLatinFonts();
		}			
		else if (PlayerPrefs.GetInt("LanguageSelection")==4){
			SelectLatinFonts();
		}			
		else if (PlayerPrefs.GetInt("LanguageSelection")==5){
			SelectLatinFonts();
		}
		else if (PlayerPrefs.GetInt("LanguageSelection")==6){
			SelectLatinFonts();
		}
		else if (PlayerPrefs.GetInt("LanguageSelection")==7){
			SelectLatinFonts();
		}
		else if (PlayerPrefs.GetInt("LanguageSelection")==8){
			SelectJapKorChiRusFonts();
		}
		else if (PlayerPrefs.GetInt("LanguageSelection")==9){
			SelectLatinFonts();
		}
		else if (PlayerPrefs.GetInt("LanguageSelection")==10){
			SelectJapKorChiRusFonts();
		}
		else if (PlayerPrefs.GetInt("LanguageSelection")==11){
			SelectJapKorChiRusFonts();
		}
		else if (PlayerPrefs.GetInt("LanguageSelection")==12){
			SelectJapKorChiRusFonts();
		}
	}
	
	/// <summary>
	/// Profile 0 gets the 3GS font assets and profiles 1 and 2 the SD ones; any other deviceVersion
	/// leaves the fonts unchanged. Being static, it can be called without an instance.
	/// </summary>
	public static void SelectLatinFonts(){
		
		if (GameControl.deviceVersion==0){
			
				SelectedTitleFont=(tk2dFont)Resources.Load("Fonts/LatinTitles3GS/LatinTitles3GS",typeof(tk2dFont));
				SelectedFont=(tk2dFont)Resources.Load("Fonts/LatinGeneral3GS/LatinGeneral3GS",typeof(tk2dFont));
		}
		else if (GameControl.deviceVersion==1 ||
					GameControl.deviceVersion==2){
				
				SelectedTitleFont=(tk2dFont)Resources.Load("Fonts/LatinTitlesSD/LatinTitlesSD",typeof(tk2dFont));
				
				SelectedFont=(tk2dFont)Resources.Load("Fonts/LatinGeneralSD/LatinGeneralSD",typeof(tk2dFont));
		}
	}
	
	/// <summary>
	/// Uses the same device split as SelectLatinFonts, but with the Japanese/Korean/Chinese/Russian
	/// assets.
	/// </summary>
	public static void SelectJapKorChiRusFonts(){
		
		if (GameControl.deviceVersion==0){
			
				SelectedTitleFont=(tk2dFont)Resources.Load("Fonts/JapKorChiRusTitles3GS/JapKorChiRusTitles3GS",typeof(tk2dFont));
				SelectedFont=(tk2dFont)Resources.Load("Fonts/JapKorChiRusGeneral3GS/JapKorChiRusGeneral3GS",typeof(tk2dFont));
		}
		else if (GameControl.deviceVersion==1 ||
					GameControl.deviceVersion==2){
				SelectedTitleFont=(tk2dFont)Resources.Load("Fonts/JapKorChiRusTitlesSD/JapKorChiRusTitlesSD",typeof(tk2dFont));
				SelectedFont=(tk2dFont)Resources.Load("Fonts/JapKorChiRusGeneralSD/JapKorChiRusGeneralSD",typeof(tk2dFont));
		}
	}
	
	/// <summary>
	/// Oncomplete target of the boss shake; setting bossShake again here lets Update start the next
	/// shake on a later frame.
	/// </summary>
	void MoveCameraBossAgain(){
		if (StageBossMovement.boss.position.y < cameraShakingBossLimitUp){
					StageBossMovement.bossShake=true;
		}
	}
	
	/// <summary>
	/// One jitter cycle of twelve 0.01-second waits: three random offsets within
	/// ±cameraShakingLimitMax, then a recentre, repeated three times. With a limit of 0.02, each
	/// offset lies in [-0.02, 0.02] on both axes, and z is kept at every step.
	/// </summary>
	IEnumerator MoveCamera(){
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax), UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax),mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax), UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax),mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax), UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax),mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(0,0,mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax), UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax),mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax), UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax),mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax), UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax),mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(0,0,mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax), UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax),mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax), UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax),mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax), UnityEngine.Random.Range(-cameraShakingLimitMax, cameraShakingLimitMax),mainCamera.position.z);
		
		yield return new WaitForSeconds(0.01f);
		
		mainCamera.position=new Vector3(0,0,mainCamera.position.z);
		
		// Sets the one-shot guard again only while shaking is still requested, so Update starts
		// the next cycle; otherwise the camera stays centred.
		if (GameControl.shakeCamera==true){
			GameControl.shakeCameraOneTime=true;
		}
	}
	
	// Briefly turn on location services
	private IEnumerator InitializeLocationServices() {
		
		// wait 1 second to service to be properly initialized in case the function is being called for the first time
		yield return new WaitForSeconds(1f);
		
		// Input.location is used to access location services
		// Start() turns location services on, must be called first
		Input.location.Start();
		
		// Wait 1 second for the location service to find the last known position 
		yield return new WaitForSeconds(1f);
		
		
		// turn location services off again
		Input.location.Stop();
	}
	
	/// <summary>
	/// Prepares game state through GameControl, then loads the menu scene for the device profile:
	/// Menu480 for profile 0, MenuiPhone5 when deviceVersion5 is set, and Menu1024 otherwise.
	/// </summary>
	private IEnumerator LoadMenu(){
		
		// Determine Internet Connection
		GameControl.DetermineInternetConnection();
		
		GameControl.LoadStoreProducts();
		
		GameControl.ResetGameValues();
		
		GameControl.UpdateMemoryVariables();
		GameControl.UpdateWeathers();
		
		GameControl.ResetMenuValues();
		
		GameControl.loaderActive=true;
		
		GameControl.menuActive=false;
		
		if (GameControl.deviceVersion==0){
			async=Application.LoadLevelAsync("Menu480");
			yield return async;
		}
		else if (GameControl.deviceVersion==1 || GameControl.deviceVersion==2){
			
			if (GameControl.deviceVersion5==true){
				async=Application.LoadLevelAsync("MenuiPhone5");
			}
			else{
				async=Application.LoadLevelAsync("Menu1024");
			}
			
			yield return async;
		}
	}
	
	/// <summary>
	/// Writes PlayerPrefs that unlock the second stage, each power-up with a length of 6 and every
	/// costume, and grants 500000 coins plus 3 revives and 3 of each head start.
	/// </summary>
	void UnlockGame(){
		
		PlayerPrefs.SetInt("SelectedStage", 1);
		PlayerPrefs.SetInt("TotalCoins", 500000);
		PlayerPrefs.SetInt("UnlockChina",2);
		PlayerPrefs.SetInt("UnlockChinaAnimation",2);
		PlayerPrefs.SetInt("UnlockChinaAnimationButton",2);
		
		PlayerPrefs.SetInt("UnlockedAnimation",2);
		PlayerPrefs.SetInt("UnlockShield", 2);
		PlayerPrefs.SetInt("ShieldLenght", 6);
		PlayerPrefs.SetInt("UnlockSuper", 2);
		PlayerPrefs.SetInt("SuperLenght", 6);
		PlayerPrefs.SetInt("UnlockLucky", 2);
		PlayerPrefs.SetInt("LuckyLenght", 6);
		PlayerPrefs.SetInt("UnlockSweet", 2);
		PlayerPrefs.SetInt("SweetLenght", 6);
		PlayerPrefs.SetInt("UnlockMagnet", 2);
		PlayerPrefs.SetInt("MagnetLenght", 6);
		PlayerPrefs.SetInt("UnlockCannon", 2);
		PlayerPrefs.SetInt("CannonLenght", 6);
		
		PlayerPrefs.SetInt("CustomSquirrelUnlocked",1);
		PlayerPrefs.SetInt("CustomPigUnlocked",1);
		PlayerPrefs.SetInt("CustomFrogUnlocked",1);
		PlayerPrefs.SetInt("CustomKoalaUnlocked",1);
		PlayerPrefs.SetInt("CustomHippoUnlocked",1);
		PlayerPrefs.SetInt("CustomPandaUnlocked",1);
		PlayerPrefs.SetInt("CustomYetiUnlocked",1);
		PlayerPrefs.SetInt("CustomHipsterUnlocked",1);
		PlayerPrefs.SetInt("CustomMoustacheUnlocked",1);
		
		PlayerPrefs.SetInt("Revive",3);
		PlayerPrefs.SetInt("SuperHeadStart",3);
		PlayerPrefs.SetInt("HeadStart",3);
		PlayerPrefs.SetInt("SpeedUpRescue",1);
	}
	
	/// <summary>
	/// In the OSX editor the terms UI is skipped and consent is stored as given. On other platforms
	/// the session is opened, and after 0.5 s the terms UI is shown only if the pending-dialog
	/// callback has set showTerms by then.
	/// </summary>
	private IEnumerator InitTerms(){
		
		if (Application.platform!=RuntimePlatform.OSXEditor){
		
			Debug.Log("Init Terms");
			message+="Init Terms / ";
			
			Terms.initialiseTermsSession(preCOPPA, useCustomSkin, Terms.ComplianceLevel.COPPA);
			
			yield return new WaitForSeconds (0.5f);
			
			if(showTerms){
				Debug.Log("Show Terms");
				message+="Show Terms / ";
				Terms.showTermsUI();	
			}
		}
		else{
			PlayerPrefs.SetInt("Telemetry",1);
			PlayerPrefs.SetInt("AgeGate",1);
		}
		
		yield return new WaitForSeconds (0.1f);
		
		// Telemetry & Location Services
		if (Application.platform!=RuntimePlatform.OSXEditor){
		
			// With telemetry allowed: if either first-validation flag is still 0, the splash flag
			// is set and location services are turned on briefly; otherwise
			// GameControl.UpdateLocationServices runs.
			if (PlayerPrefs.GetInt("Telemetry")==1){
				Debug.Log("Initialize Location Services");
				message+="Initialize Location Services / ";
				if (PlayerPrefs.GetInt("LocationServicesSplashFirstValidation")==0 || PlayerPrefs.GetInt("LocationServicesLoaderFirstValidation")==0){
			
					PlayerPrefs.SetInt("LocationServicesSplashFirstValidation",1);
				
					StartCoroutine(InitializeLocationServices());
				}
				else{
					
					
					StartCoroutine(GameControl.UpdateLocationServices());
				}
				
				
				
			}
			
			
		}
		
		yield return new WaitForSeconds (0.1f);
		
		if (Application.platform!=RuntimePlatform.OSXEditor){
			
			Debug.Log("Start GameCenter");
			message+="Start GameCenter / ";
		}
	}
	
	/// <summary>
	/// Age verification passed: telemetry is switched on and AgeGate is set to 1, so Awake skips
	/// InitTerms on later launches. The parameter hides the static field, which is why the code
	/// writes MainCamera.message.
	/// </summary>
	public void OnAgeVerificationCriteriaMet(string message){
		Debug.Log("[MainCamera1] OnAgeVerificationCriteriaMet message received");
		
		MainCamera.message+="[MainCamera1] OnAgeVerificationCriteriaMet message received / ";
		
			PlayerPrefs.SetInt("Telemetry",1);
			PlayerPrefs.SetInt("AgeGate",1);
		
		Terms.closeTermsSession();
	}
	
	/// <summary>
	/// Same as the passed case but stores telemetry as off; AgeGate still becomes 1, so the gate is
	/// not shown again.
	/// </summary>
	public void OnAgeVerificationCriteriaNotMet(string message){
		
		Debug.Log("[MainCamera1] OnAgeVerificationCriteriaNotMet message received");
		
		MainCamera.message+="[MainCamera1] OnAgeVerificationCriteriaNotMet message received / ";
		
			PlayerPrefs.SetInt("Telemetry",0);
			PlayerPrefs.SetInt("AgeGate",1);	
		
		Terms.closeTermsSession();
	}
	
	/// <summary>
	/// Only records the request; InitTerms reads showTerms after its half-second wait.
	/// </summary>
	public void OnAgeVerificationPendingDialogDisplay(string message){
		Debug.Log("[MainCamera1] OnAgeVerificationPendingDialogDisplay message received");
		
		MainCamera.message+="[MainCamera1] OnAgeVerificationPendingDialogDisplay message received / ";
		
		showTerms=true;
	}
	
	void OnGUI(){
	}
	
}
