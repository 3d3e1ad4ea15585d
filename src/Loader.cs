/*
 * Runs the loading screen. Start fits the background and loading text to
 * GameControl.deviceVersion, spawns a help prefab and a loader prefab, may start a
 * location-services coroutine, and fills in the localized strings. Update waits until
 * weatherLoadingMaxTime seconds have passed since weatherLoadingLastUpdate while readyToLoad is
 * set. It then starts one of three coroutines, chosen by GameControl.loader, each of which runs
 * GameControl set-up calls and loads a scene asynchronously. readyToLoad, weatherLoadingLastUpdate
 * and the three loading strings are public static, so they are shared with other code.
 */
using UnityEngine;
using System.Collections;

public class Loader : MonoBehaviour
{
	private AsyncOperation async;
	/// <summary>
	/// Gate for Update. Start sets it to true and Update clears it as soon as a load coroutine
	/// starts, so the load begins once unless something sets it again.
	/// </summary>
	public static bool readyToLoad;
	private Transform Background;
	private Transform BackgroundLines;
	private Transform LoadingTitle;
	private GameObject[] TitleTextObjects;
	private GameObject[] TextObjects;
	private GameObject[] NumberText;
	public static bool startLocation;
	public static string locationStatus;
	private string weatherLocationUrl;
	private WWW weatherLocationSite;
	/// <summary>
	/// The Time.time mark that the wait counts from. For example, if Start runs at 10.0 s, the load
	/// starts on the first frame where Time.time is at least 14.0.
	/// </summary>
	public static float weatherLoadingLastUpdate;
	private float weatherLoadingMaxTime;
	private float latitude;
	private float longitude;
	/// <summary>
	/// Index of the chosen help prefab, always equal to the numeric suffix of that prefab's name.
	/// </summary>
	public static int helpText;
	
	/// <summary>
	/// Filled by UpdateTexts. If languageSelection is outside 1 to 12, these keep whatever value
	/// they already had.
	/// </summary>
	public static string loading;
	public static string loadingComplete;
	public static string loadingIncomplete;
	
	void Awake()
	{
		// This search runs in Awake, so prefabs instantiated later in Start are not in the array,
		// even if they carry the tag.
		TitleTextObjects = GameObject.FindGameObjectsWithTag("TitleTextObject");
		Background = transform.Find("Background");
		BackgroundLines = transform.Find("BackgroundLines");
		LoadingTitle = transform.Find("LoadingText");
	}
	
	void Start ()
	{
		MainCamera.stopShakingCamera = true;
		GameControl.UpdateLanguageMissions();
		readyToLoad = true;
		
		// Starts the wait clock now, so with a limit of 4.0 the scene switch cannot begin until
		// four seconds have passed.
		weatherLoadingLastUpdate = Time.time;
		startLocation = true;
		weatherLoadingMaxTime = 4.0f;
		MainCamera.timeSinceStart = Time.time;
		MainCamera.message = string.Empty;
		
		GameControl.updateFacebookId = true;
		
		// deviceVersion 0 uses the 480 layout and help set. Versions 1 and 2 share the 1024
		// layout, with a wider background when deviceVersion5 is also set. Any other value skips
		// both the layout and the help selection.
		if(GameControl.deviceVersion == 0)
		{
			LoadingTitle.localPosition = new Vector3(0, -0.400f, -0.2f);
			Background.localScale = new Vector3(0.1605418f, 0.1070279f, 0.1070279f);
			BackgroundLines.localPosition = new Vector3(0, -0.400f, -0.1f);
			BackgroundLines.localScale = new Vector3(0.275f, 0.275f, 0.275f);
			LoadingTitle.GetComponent<tk2dTextMesh>().LineSpacing = -0.04f;
			SelectHelp3GS();
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
		{
			LoadingTitle.localPosition = new Vector3(0, -0.800f, -0.2f);
			Background.localScale = new Vector3(0.32f, 0.24f, 0.24f);
			BackgroundLines.localPosition = new Vector3(0, -0.800f, -0.1f);
			BackgroundLines.localScale = new Vector3(0.55f, 0.55f, 0.55f);
			LoadingTitle.GetComponent<tk2dTextMesh>().LineSpacing = -0.08f;
			if(GameControl.deviceVersion5)
			{
				Background.localScale = new Vector3(0.40f, 0.24f, 0.24f);
				BackgroundLines.localScale = new Vector3(0.6f, 0.6f, 0.6f);
			}
			SelectHelpSD();
		}
		
		// Location work happens only for loader 0 or 1. A missing PlayerPrefs key reads as 0, so
		// while either flag is still 0 this only marks the loader flag and starts no coroutine.
		// Once both flags are set, it starts either the gamestick coroutine or the general one.
		if(GameControl.loader == 0 || GameControl.loader == 1)
		{
			if(PlayerPrefs.GetInt("LocationServicesSplashFirstValidation") == 0 || PlayerPrefs.GetInt("LocationServicesLoaderFirstValidation") == 0)
			{
				PlayerPrefs.SetInt("LocationServicesLoaderFirstValidation", 1); // FIRST TIME OPENING THE GAME = LOCATION SERVICES FROM SPLASH
			}
			else
			{
				if(GameControl.gamestickAvailable)
				{
					StartCoroutine(GameControl.GameStickLocationServices());
				}
				else
				{
					StartCoroutine(GameControl.UpdateLocationServices());
				}
			}
		}
		// UpdateTexts must run before the loading text is assigned, because that is where loading
		// gets its value.
		UpdateTexts();
		LoadingTitle.GetComponent<tk2dTextMesh>().text = loading;
		UpdateFont();
	}

	void Update ()
	{
		// Both conditions must hold. If readyToLoad is false, the elapsed time keeps growing but
		// nothing loads.
		if(Time.time - weatherLoadingLastUpdate >= weatherLoadingMaxTime && readyToLoad)
		{
			if(GameControl.loader == 0)
			{
				StartCoroutine(LoadMenu());
			}
			else if(GameControl.loader == 1)
			{
				StartCoroutine(LoadGame());
			}
			else if(GameControl.loader == 2)
			{
				StartCoroutine(LoadStore());
			}
			// Resetting the clock and clearing readyToLoad stop the coroutine from starting again
			// on the next frame. A loader value outside 0 to 2 starts nothing but still clears the
			// flag.
			weatherLoadingLastUpdate = Time.time;
			UpdateFont();
			readyToLoad = false;
		}
		// Seconds elapsed since the clock mark. This drops back to about 0 when a load starts.
		MainCamera.timeSinceStart = Time.time - weatherLoadingLastUpdate;
		BackgroundLines.transform.Rotate(Vector3.up * 2.0f);
	}
	
	//Load Menú
	IEnumerator LoadMenu()
	{
		// Runs these GameControl calls in this order before the menu scene loads. Yielding the
		// AsyncOperation keeps the coroutine alive until the scene has finished loading.
		GameControl.DetermineInternetConnection();
		GameControl.LoadStoreProducts();
		GameControl.ResetGameValues();
		GameControl.UpdateMemoryVariables();
		
		GameControl.UpdateWeathers();
		GameControl.ResetMenuValues();
		if(GameControl.deviceVersion == 0)
		{
			async = Application.LoadLevelAsync("Menu480");
			yield return async;
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
		{
			// The 5-suffixed menu scene is used only when deviceVersion5 is set. Any deviceVersion
			// other than 0, 1 or 2 loads no scene.
			if(GameControl.deviceVersion5)
			{
				async = Application.LoadLevelAsync("MenuiPhone5");
			}
			else
			{
				async = Application.LoadLevelAsync("Menu1024");		
			}
			yield return async;
		}
	}
	
	//Load Game
	IEnumerator LoadGame()
	{
		// Unlike the menu and store paths, this one skips ResetGameValues and
		// UpdateMemoryVariables, calls UpdateMissions, and ignores deviceVersion5 when picking the
		// scene.
		GameControl.DetermineInternetConnection();
		GameControl.LoadStoreProducts();
		GameControl.UpdateMissions();
		
		if(GameControl.deviceVersion == 0)
		{
			async = Application.LoadLevelAsync("Game480");
			yield return async;
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
		{
			async = Application.LoadLevelAsync("Game1024");
			yield return async;
		}
	}
	
	/// <summary>
	/// Runs the combined set-up of the other two paths, then ResetStoreValues, then loads the store
	/// scene that matches the device.
	/// </summary>
	IEnumerator LoadStore()
	{
		GameControl.DetermineInternetConnection();
		GameControl.LoadStoreProducts();
		GameControl.ResetGameValues();
		GameControl.UpdateMissions();
		GameControl.UpdateMemoryVariables();
		
		GameControl.ResetStoreValues();
		if(GameControl.deviceVersion == 0)
		{
			async = Application.LoadLevelAsync("Store480");
			yield return async;
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
		{
			async = Application.LoadLevelAsync("Store1024");
			yield return async;
		}
	}

	/// <summary>
	/// Sets the three strings for languageSelection 1 to 12. Start displays loading, while
	/// loadingComplete and loadingIncomplete are only stored here for other code to use.
	/// </summary>
	private void UpdateTexts()
	{
		if(GameControl.languageSelection == 1)
		{
			loading = "loading";
			loadingComplete = "weather\nupdated";
			loadingIncomplete = "couldn't update\nweather";
		}
		else if(GameControl.languageSelection == 2)
		{
			loading = "cargando";
			loadingComplete = "clima\nactualizado";
			loadingIncomplete = "no se actualizó\nel clima";
		}
		else if(GameControl.languageSelection == 3)
		{
			loading = "chargement";
			loadingComplete = "météorologiques\nà jour";
			loadingIncomplete = "météo pas mis\nà jour";
		}
		else if(GameControl.languageSelection == 4)
		{
			loading = "laden";
			loadingComplete = "aktualisierte\nwetter";
			loadingIncomplete = "wetter nicht\naktualisiert";
		}
		else if(GameControl.languageSelection == 5)
		{
			loading = "caricamento";
			loadingComplete = "meteo\naggiornate";
			loadingIncomplete = "meteo non\naggiornato";
		}
		else if(GameControl.languageSelection == 6)
		{
			loading = "cargando";
			loadingComplete = "clima\nactualizado";
			loadingIncomplete = "clima no\nactualizado";
		}
		else if(GameControl.languageSelection == 7)
		{
			loading = "carregando";
			loadingComplete = "meteorológico\natualizado";
			loadingIncomplete = "tempo não\natualizados";
		}
		else if(GameControl.languageSelection == 8)
		{
			loading = "ЗАГРУЗКА";
			loadingComplete = "ОБНОВЛЯТЬСЯ\nПОГОДА";
			loadingIncomplete = "ПОГОДА НЕ\nОБНОВЛЯЕТСЯ";
		}
		else if(GameControl.languageSelection == 9)
		{
			loading = "laden";
			loadingComplete = "geactualiseerd\nweer";
			loadingIncomplete = "weer niet\nbijgewerkt";
		}
		else if(GameControl.languageSelection == 10)
		{
			loading = "ロード中";
			loadingComplete = "更新された天気";
			loadingIncomplete = "天気が更新されない";
		}
		else if(GameControl.languageSelection == 11)
		{
			loading = "불러오기 중";
			loadingComplete = "업데이트 날씨";
			loadingIncomplete = "날씨 업데이트되지";
		}
		else if(GameControl.languageSelection == 12)
		{
			loading = "载入中";
			loadingComplete = "最新的天气";
			loadingIncomplete = "天气不更新";
		}
	}
	
	/// <summary>
	/// Gives each tagged object from Awake MainCamera's selected title font and commits it. This
	/// runs in Start and again when the load begins.
	/// </summary>
	private void UpdateFont()
	{
		foreach(GameObject TextObject in TitleTextObjects)
		{
			TextObject.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedTitleFont.data;
			TextObject.GetComponent<tk2dTextMesh>().Commit();
		}
	}

	/// <summary>
	/// For loader 1, HelpScreen advances by one on each visit and wraps from 9 to 0, so the ten
	/// help prefabs take turns. A stored value above 9 also resets to 0. For example, on the first
	/// run 0 becomes 1 and Help480_1 appears. In every case the loader prefab is spawned after the
	/// help prefab.
	/// </summary>
	private void SelectHelp3GS()
	{
		if(GameControl.loader == 1)
		{
			if(PlayerPrefs.GetInt("HelpScreen") < 9)
			{
				PlayerPrefs.SetInt("HelpScreen", PlayerPrefs.GetInt("HelpScreen") + 1);
			}
			else
			{
				PlayerPrefs.SetInt("HelpScreen", 0);
			}
			
			switch(PlayerPrefs.GetInt("HelpScreen"))
			{
				case 0:
					Instantiate(Resources.Load("Loader/Help480_0"));
					helpText = 0; 
					break;
				case 1:
					Instantiate(Resources.Load("Loader/Help480_1"));
					helpText = 1;
					break;
				case 2:
					Instantiate(Resources.Load("Loader/Help480_2"));
					helpText = 2;
					break;
				case 3:
					Instantiate(Resources.Load("Loader/Help480_3"));
					helpText = 3;
					break;
				case 4:
					Instantiate(Resources.Load("Loader/Help480_4"));
					helpText = 4;	
					break;
				case 5:
					Instantiate(Resources.Load("Loader/Help480_5"));
					helpText = 5;
					break;
				case 6:
					Instantiate(Resources.Load("Loader/Help480_6"));
					helpText = 6;
					break;
				case 7:
					Instantiate(Resources.Load("Loader/Help480_7"));
					helpText = 7;	
					break;
				case 8:
					Instantiate(Resources.Load("Loader/Help480_8"));
					helpText = 8;
					break;
				case 9:
					Instantiate(Resources.Load("Loader/Help480_9"));
					helpText = 9;	
					break;		
			}
		}
		else
		{
			// For other loaders, HelpScreen2 cycles through 0 to 3, which map to prefabs 5 to 8.
			// On the first run it reads 0 and stores 1, so Help480_6 appears first.
			if(PlayerPrefs.GetInt("HelpScreen2") < 3)
			{
				PlayerPrefs.SetInt("HelpScreen2", PlayerPrefs.GetInt("HelpScreen2") + 1);
			}
			else
			{
				PlayerPrefs.SetInt("HelpScreen2", 0);
			}
			
			switch(PlayerPrefs.GetInt("HelpScreen2"))
			{
				case 0:
					Instantiate(Resources.Load("Loader/Help480_5"));
					helpText = 5;
					break;
				case 1:
					Instantiate(Resources.Load("Loader/Help480_6"));
					helpText = 6;
					break;
				case 2:
					Instantiate(Resources.Load("Loader/Help480_7"));
					helpText = 7;
					break;
				case 3:
					Instantiate(Resources.Load("Loader/Help480_8"));
					helpText = 8;	
					break;		
			}
		}
		
		Instantiate(Resources.Load("Loader/Loader480"));
	}
	
	/// <summary>
	/// Uses the same rotation as SelectHelp3GS with the 1024 prefabs and Loader1024. Because the
	/// PlayerPrefs keys are shared, the cycle carries on across layouts.
	/// </summary>
	private void SelectHelpSD()
	{
		if(GameControl.loader == 1)
		{
			if(PlayerPrefs.GetInt("HelpScreen") < 9)
			{
				PlayerPrefs.SetInt("HelpScreen", PlayerPrefs.GetInt("HelpScreen") + 1);
			}
			else
			{
				PlayerPrefs.SetInt("HelpScreen", 0);
			}
			
			switch(PlayerPrefs.GetInt("HelpScreen"))
			{
				case 0:
					Instantiate(Resources.Load("Loader/Help1024_0"));
					helpText = 0;
					break;
				case 1:
					Instantiate(Resources.Load("Loader/Help1024_1"));
					helpText = 1;
					break;
				case 2:
					Instantiate(Resources.Load("Loader/Help1024_2"));
					helpText = 2; 
					break;
				case 3:
					Instantiate(Resources.Load("Loader/Help1024_3"));
					helpText = 3;
					break;
				case 4:
					Instantiate(Resources.Load("Loader/Help1024_4"));
					helpText = 4;
					break;
				case 5:
					Instantiate(Resources.Load("Loader/Help1024_5"));
					helpText = 5;
					break;
				case 6:
					Instantiate(Resources.Load("Loader/Help1024_6"));
					helpText = 6;
					break;
				case 7:
					Instantiate(Resources.Load("Loader/Help1024_7"));
					helpText = 7;
					break;
				case 8:
					Instantiate(Resources.Load("Loader/Help1024_8"));
					helpText = 8;
					break;
				case 9:
					Instantiate(Resources.Load("Loader/Help1024_9"));
					helpText = 9;	
					break;		
			}		
		}
		else
		{
			if(PlayerPrefs.GetInt("HelpScreen2") < 3)
			{
				PlayerPrefs.SetInt("HelpScreen2", PlayerPrefs.GetInt("HelpScreen2") + 1);
			}
			else
			{
				PlayerPrefs.SetInt("HelpScreen2", 0);
			}
			
			switch(PlayerPrefs.GetInt("HelpScreen2"))
			{
				case 0:
					Instantiate(Resources.Load("Loader/Help1024_5"));
					helpText = 5;
					break;
				case 1:
					Instantiate(Resources.Load("Loader/Help1024_6"));
					helpText = 6;
					break;
				case 2:
					Instantiate(Resources.Load("Loader/Help1024_7"));
					helpText = 7;
					break;
				case 3:
					Instantiate(Resources.Load("Loader/Help1024_8"));
					helpText = 8;	
					break;		
			}		
		}
		
		Instantiate(Resources.Load("Loader/Loader1024"));	
	}
	
	/// <summary>
	/// Uses the same rotation and the same shared keys as the other two, with the 2048 prefabs and
	/// Loader2048.
	/// </summary>
	private void SelectHelpHD()
	{
		if(GameControl.loader == 1)
		{
			if(PlayerPrefs.GetInt("HelpScreen") < 9)
			{
				PlayerPrefs.SetInt("HelpScreen", PlayerPrefs.GetInt("HelpScreen") + 1);
			}
			else
			{
				PlayerPrefs.SetInt("HelpScreen", 0);
			}
			
			switch(PlayerPrefs.GetInt("HelpScreen"))
			{
				case 0:
					Instantiate(Resources.Load("Loader/Help2048_0"));
					helpText = 0;
					break;
				case 1:
					Instantiate(Resources.Load("Loader/Help2048_1"));
					helpText = 1;
					break;
				case 2:
					Instantiate(Resources.Load("Loader/Help2048_2"));
					helpText = 2; 
					break;
				case 3:
					Instantiate(Resources.Load("Loader/Help2048_3"));
					helpText = 3;
					break;
				case 4:
					Instantiate(Resources.Load("Loader/Help2048_4"));
					helpText = 4;
					break;
				case 5:
					Instantiate(Resources.Load("Loader/Help2048_5"));
					helpText = 5;
					break;
				case 6:
					Instantiate(Resources.Load("Loader/Help2048_6"));
					helpText = 6;
					break;
				case 7:
					Instantiate(Resources.Load("Loader/Help2048_7"));
					helpText = 7;
					break;
				case 8:
					Instantiate(Resources.Load("Loader/Help2048_8"));
					helpText = 8;
					break;
				case 9:
					Instantiate(Resources.Load("Loader/Help2048_9"));
					helpText = 9;	
					break;		
			}		
		}
		else
		{
			if(PlayerPrefs.GetInt("HelpScreen2") < 3)
			{
				PlayerPrefs.SetInt("HelpScreen2", PlayerPrefs.GetInt("HelpScreen2") + 1);
			}
			else
			{
				PlayerPrefs.SetInt("HelpScreen2", 0);
			}
			
			switch(PlayerPrefs.GetInt("HelpScreen2"))
			{
				case 0:
					Instantiate(Resources.Load("Loader/Help2048_5"));
					helpText = 5;
					break;
				case 1:
					Instantiate(Resources.Load("Loader/Help2048_6"));
					helpText = 6;
					break;
				case 2:
					Instantiate(Resources.Load("Loader/Help2048_7"));
					helpText = 7;
					break;
				case 3:
					Instantiate(Resources.Load("Loader/Help2048_8"));
					helpText = 8;	
					break;		
			}		
		}
		
		Instantiate(Resources.Load("Loader/Loader2048"));	
	}
}
