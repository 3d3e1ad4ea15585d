/*
 * Drives the options menu panel: it eases between shown and hidden heights, takes taps on its
 * control type, sound, language and location buttons, and makes each tap toggle one GameControl
 * section. Awake looks up sprites by scene path. Start sets heights, rearranges the four button
 * slots when a gamestick is available, and gates the location button on the Telemetry preference.
 * Every Update starts at most one iTween move per menuOptionsActiveOneTime request, raycasts new
 * touches, mirrors the section flags onto pressed or glossy sprites, and runs one handler. Each
 * handler switches off the other three sections while setting their OneTime triggers, so after any
 * tap at most one of the four flags is true.
 */
using UnityEngine;

public class GameOptions : MonoBehaviour
{
	/// <summary>
	/// Set in Start and used there to park the panel at its hidden height.
	/// </summary>
	Transform GameOptionsArea;
	
	/// <summary>
	/// Each Pos field holds an area's starting local position, captured in Start before any slots
	/// are swapped.
	/// </summary>
	Vector3 controlTypeAreaPos;
	private GameObject ControlTypeArea;
	/// <summary>
	/// Public static pressed flags, set by taps here or by other scripts and cleared by their own
	/// handler.
	/// </summary>
	public static bool controlTypeButtonPressed = false;
	private GameObject ControlTypeButton;
	private GameObject ControlTypeButtonGlossy;
	private GameObject ControlTypeButtonGlow;
	
	Vector3 soundOptionsAreaPos;
	private GameObject SoundOptionsArea;
	public static bool soundOptionsButtonPressed = false;
	private GameObject SoundOptionsButton;
	private GameObject SoundOptionsButtonGlossy;
	private GameObject SoundOptionsButtonGlow;
	
	Vector3 languageAreaPos;
	private GameObject LanguageArea;
	public static bool languageButtonPressed = false;
	private GameObject LanguageButton;
	private GameObject LanguageButtonGlossy;
	private GameObject LanguageButtonGlow;
	
	Vector3 locationServicesAreaPos;
	private GameObject LocationServicesArea;
	public static bool locationServicesButtonPressed = false;
	private GameObject LocationServicesButton;
	private GameObject LocationServicesButtonGlossy;
	private GameObject LocationServicesButtonGlow;
	/// <summary>
	/// Overlay shown on the location button unless the Telemetry preference is 1.
	/// </summary>
	private GameObject LocationServicesButtonDisabled;
	
	/// <summary>
	/// Shared raycast result for all four touch loops.
	/// </summary>
	private RaycastHit hit;
	
	private float upPosition;
	private float downPosition;
	
	void Awake()
    {
        //Assign Game Objects
		ControlTypeArea = GameObject.Find("ControlType");
		ControlTypeButton = GameObject.Find("ControlType/Button");
		ControlTypeButtonGlossy = GameObject.Find("ControlType/Glossy");
		SoundOptionsArea = GameObject.Find("Sound");
		SoundOptionsButton = GameObject.Find("Sound/Button");
		SoundOptionsButtonGlossy = GameObject.Find("Sound/Glossy");
		LanguageArea = GameObject.Find("Language");
		LanguageButton = GameObject.Find("Language/Button");
		LanguageButtonGlossy = GameObject.Find("Language/Glossy");
		LocationServicesArea = GameObject.Find("Location");
		LocationServicesButton = GameObject.Find("Location/Button");
		LocationServicesButtonGlossy = GameObject.Find("Location/Glossy");
		LocationServicesButtonDisabled = GameObject.Find("Location/Disabled");
		
		// Glow sprites exist only on deviceVersion5. Start reads them only then, while Update
		// reads them whenever a gamestick is available.
		if(GameControl.deviceVersion5)
		{
			ControlTypeButtonGlow = GameObject.Find("ControlType/Glow");
			SoundOptionsButtonGlow = GameObject.Find("Sound/Glow");
			LanguageButtonGlow = GameObject.Find("Language/Glow");
			LocationServicesButtonGlow = GameObject.Find("Location/Glow");
		}
    }
	
	void Start()
	{
		GameOptionsArea = transform;
		
		// Same heights as the extras panel: hidden at -1.125 on device version 0 and at -2.25 on
		// versions 1 and 2, shown at -0.03.
		if(GameControl.deviceVersion == 0)
		{
			upPosition = -0.03f;
			downPosition = -1.125f;
			GameOptionsArea.position = new Vector3(GameOptionsArea.position.x, downPosition, GameOptionsArea.position.z);
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
		{
			upPosition = -0.03f;
			downPosition = -2.25f;
			GameOptionsArea.position = new Vector3(GameOptionsArea.position.x, downPosition, GameOptionsArea.position.z);
		}
		
		// All four positions are copied before any are moved, so the swap below reads the original
		// slots instead of ones already overwritten.
		controlTypeAreaPos = ControlTypeArea.transform.localPosition;
		soundOptionsAreaPos = SoundOptionsArea.transform.localPosition;
		languageAreaPos = LanguageArea.transform.localPosition;
		locationServicesAreaPos = LocationServicesArea.transform.localPosition;
		
		// With a gamestick, the slots rotate: control type takes location's slot, sound takes
		// control type's, language takes sound's, and location takes language's. The panel then
		// rises only to -0.36.
		if(GameControl.deviceVersion5 && GameControl.gamestickAvailable)
		{
			ControlTypeArea.transform.localPosition = locationServicesAreaPos;
			
			SoundOptionsArea.transform.localPosition = controlTypeAreaPos;
			
			LanguageArea.transform.localPosition = soundOptionsAreaPos;
			
			LocationServicesArea.transform.localPosition = languageAreaPos;
			
			upPosition = -0.36f;
			
			ControlTypeButtonGlow.renderer.enabled = false;
			SoundOptionsButtonGlow.renderer.enabled = false;
			LanguageButtonGlow.renderer.enabled = false;
			LocationServicesButtonGlow.renderer.enabled = false;
		}
		else if(GameControl.deviceVersion5 && !GameControl.gamestickAvailable)
		{
			ControlTypeButtonGlow.renderer.enabled = false;
			SoundOptionsButtonGlow.renderer.enabled = false;
			LanguageButtonGlow.renderer.enabled = false;
			LocationServicesButtonGlow.renderer.enabled = false;
		}
		
		// Only the location button depends on Telemetry. A missing key reads as 0, which disables
		// its collider so taps cannot reach it.
		if(PlayerPrefs.GetInt("Telemetry") == 1)
		{
			LocationServicesButtonDisabled.renderer.enabled = false;
		}
		else
		{
			LocationServicesButton.GetComponent<Collider>().enabled = false;
		}
	}

	void Update () 
	{
		// One-frame trigger: the move starts once and the flag is cleared. menuStopAnimations
		// stays false until iTween calls ActivateButtons.
		if(GameControl.menuOptionsActive)
        {
	        if(GameControl.menuOptionsActiveOneTime)
	        {
				GameControl.menuStopAnimations = false;
				iTween.MoveTo(gameObject, iTween.Hash("y", upPosition, "easeType", "easeOutExpo", "delay", 0, "time", 0.3, "onComplete", "ActivateButtons"));
	        	
	        	GameControl.menuOptionsActiveOneTime = false;
	        }
        }
		else
	    {
	        if(GameControl.menuOptionsActiveOneTime)
	        {
				GameControl.menuStopAnimations = false;
				iTween.MoveTo(gameObject, iTween.Hash("y", downPosition, "easeType", "easeOutExpo", "delay", 0, "time", 0.3, "onComplete", "ActivateButtons"));
				
	        	GameControl.menuOptionsActiveOneTime = false;
	        }
		}
		
		// Control-type taps and its sprite mirroring happen only without a gamestick. With one,
		// the extras panel's YouTube button toggles the same flag.
		if(!GameControl.gamestickAvailable)
		{
			for(int i = 0; i < Input.touchCount; i++)
		 	{
				if(Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations)
			    {
			        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
			        if(Physics.Raycast(ray, out hit, 300))
			        {
			        	if(hit.collider.gameObject == ControlTypeButton)
			        	{
			        		controlTypeButtonPressed = true;
			        	}
			        }
			    }
			}
	
			// Managing GUI Buttons Glow
			if(GameControl.controlTypeActive)
			{
				// Each call looks up the tk2dSprite component and switches its renderer, so
				// exactly one of the pressed and glossy sprites is visible per frame.
				ControlTypeButton.GetComponent<tk2dSprite>().renderer.enabled = true;
				ControlTypeButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
			}		
			else
			{
				ControlTypeButton.GetComponent<tk2dSprite>().renderer.enabled = false;
				ControlTypeButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
			}
		}
		
		// The sound, language and location buttons take taps in both input modes, subject to the
		// same credits and animation gate.
		for(int i = 0; i < Input.touchCount; i++)
	 	{
			if(Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations)
		    {
		        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
		        if(Physics.Raycast(ray, out hit, 300))
		        {
		        	if(hit.collider.gameObject == SoundOptionsButton)
		        	{
		        		soundOptionsButtonPressed = true;
		        	}
		        }
		    }
		}

		// Managing GUI Buttons Glow
		if(GameControl.soundOptionsActive)
        {
			// Mirrors soundOptionsActive every frame, whichever script changed it.
			SoundOptionsButton.GetComponent<tk2dSprite>().renderer.enabled = true;
            SoundOptionsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
        }
		else
        {
			SoundOptionsButton.GetComponent<tk2dSprite>().renderer.enabled = false;
            SoundOptionsButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
        }
		
		for(int i = 0; i < Input.touchCount; i++)
	 	{
			if(Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations)
		    {
		        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
		        if(Physics.Raycast(ray, out hit, 300))
		        {
		        	if(hit.collider.gameObject == LanguageButton)
		        	{
		        		languageButtonPressed = true;
		        	}
		        }
		    }
		}

		// Managing GUI Buttons Glow
		if(GameControl.languageSelectionActive)
        {
			LanguageButton.GetComponent<tk2dSprite>().renderer.enabled = true;
            LanguageButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
        }
		else
        {
			LanguageButton.GetComponent<tk2dSprite>().renderer.enabled = false;
            LanguageButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
        }
		
		for(int i = 0; i < Input.touchCount; i++)
	 	{
			if(Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations)
		    {
		        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
		        if(Physics.Raycast(ray, out hit, 300))
		        {
		        	if(hit.collider.gameObject == LocationServicesButton)
		        	{
		        		locationServicesButtonPressed = true;
		        	}
		        }
		    }
		}

		// Managing GUI Buttons Glow
		if(GameControl.locationServicesActive)
        {
			// The location sprites follow locationServicesActive even while the collider is
			// disabled.
			LocationServicesButton.GetComponent<tk2dSprite>().renderer.enabled = true;
            LocationServicesButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;
        }
		else
        {
			LocationServicesButton.GetComponent<tk2dSprite>().renderer.enabled = false;
            LocationServicesButtonGlossy.GetComponent<tk2dSprite>().renderer.enabled = true;
        }
		
		// Manage Option Selection
		if(controlTypeButtonPressed)
		{
			ControlTypeButtonPressed();	
		}
		else if(soundOptionsButtonPressed)
		{
			SoundOptionsButtonPressed();
		}
		else if(languageButtonPressed)
		{
			LanguageButtonPressed();
		}
		else if(locationServicesButtonPressed)
		{
			LocationServicesButtonPressed();
		}
		
		if(GameControl.gamestickAvailable)
		{
			// On menu section 0, gamestick selections 1 to 3 light the sound, language and
			// location glows. The control-type glow is never lit here, and other values leave the
			// glows unchanged.
			if(GameControl.menuSection == 0)
			{
				if(GameStick.menuSelection == 1)
				{
					ControlTypeButtonGlow.renderer.enabled = false;
		        	SoundOptionsButtonGlow.renderer.enabled = true;
		        	LanguageButtonGlow.renderer.enabled = false;
		        	LocationServicesButtonGlow.renderer.enabled = false;
				}
				else if(GameStick.menuSelection == 2)
				{
					ControlTypeButtonGlow.renderer.enabled = false;
		        	SoundOptionsButtonGlow.renderer.enabled = false;
		        	LanguageButtonGlow.renderer.enabled = true;
		        	LocationServicesButtonGlow.renderer.enabled = false;
				}
				else if(GameStick.menuSelection == 3)
				{
					ControlTypeButtonGlow.renderer.enabled = false;
		        	SoundOptionsButtonGlow.renderer.enabled = false;
		        	LanguageButtonGlow.renderer.enabled = false;
		        	LocationServicesButtonGlow.renderer.enabled = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Both branches set the same triggers, so the tap only flips controlTypeActive and requests
	/// its selection animation.
	/// </summary>
	void ControlTypeButtonPressed()
	{
		if(GameControl.controlTypeActive)
		{
			GameControl.controlTypeActive = false;
			GameControl.controlTypeActiveOneTime = true;
			GameControl.controlTypeSelectionAnimation = true;
		}
		else
		{
			GameControl.controlTypeActive = true;
			GameControl.controlTypeActiveOneTime = true;
			GameControl.controlTypeSelectionAnimation = true;
		}
		
		GameControl.generalButtonPlay = true;
		
		// Closes the other three sections and sets their OneTime triggers, so each one's own
		// script reacts on the next frame.
		GameControl.soundOptionsActive = false;
		GameControl.soundOptionsActiveOneTime = true;
		GameControl.languageSelectionActive = false;
		GameControl.languageSelectionActiveOneTime = true;
		GameControl.locationServicesActive = false;
		GameControl.locationServicesActiveOneTime = true;
		
		controlTypeButtonPressed = false;
	}
	
	/// <summary>
	/// Flips soundOptionsActive. It closes control type without setting
	/// controlTypeSelectionAnimation, unlike the control-type handler.
	/// </summary>
	void SoundOptionsButtonPressed()
	{
		if(GameControl.soundOptionsActive)
		{
			GameControl.soundOptionsActive = false;
			GameControl.soundOptionsActiveOneTime = true;
		}
		else
		{
			GameControl.soundOptionsActive = true;
			GameControl.soundOptionsActiveOneTime = true;
		}
		
		GameControl.generalButtonPlay = true;
		
		GameControl.controlTypeActive = false;
		GameControl.controlTypeActiveOneTime = true;
		GameControl.languageSelectionActive = false;
		GameControl.languageSelectionActiveOneTime = true;
		GameControl.locationServicesActive = false;
		GameControl.locationServicesActiveOneTime = true;
		
		soundOptionsButtonPressed = false;
	}
		
	/// <summary>
	/// Same toggle-and-close pattern for language selection; the other three sections are always
	/// switched off.
	/// </summary>
	void LanguageButtonPressed()
	{
		if(GameControl.languageSelectionActive)
		{
			GameControl.languageSelectionActive = false;
			GameControl.languageSelectionActiveOneTime = true;
		}
		else
		{
			GameControl.languageSelectionActive = true;
			GameControl.languageSelectionActiveOneTime = true;
		}
		
		GameControl.generalButtonPlay = true;
		
		GameControl.soundOptionsActive = false;
		GameControl.soundOptionsActiveOneTime = true;
		GameControl.controlTypeActive = false;
		GameControl.controlTypeActiveOneTime = true;
		GameControl.locationServicesActive = false;
		GameControl.locationServicesActiveOneTime = true;
		
		languageButtonPressed = false;
	}
	
	/// <summary>
	/// Same pattern for location services. It is reachable by tap only when Telemetry is 1, though
	/// other scripts may set the flag.
	/// </summary>
	void LocationServicesButtonPressed()
	{
		if(GameControl.locationServicesActive)
		{
			GameControl.locationServicesActive = false;
			GameControl.locationServicesActiveOneTime = true;
		}
		else
		{
			GameControl.locationServicesActive = true;
			GameControl.locationServicesActiveOneTime = true;
		}
		
		GameControl.generalButtonPlay = true;
		
		GameControl.soundOptionsActive = false;
		GameControl.soundOptionsActiveOneTime = true;
		GameControl.controlTypeActive = false;
		GameControl.controlTypeActiveOneTime = true;
		GameControl.languageSelectionActive = false;
		GameControl.languageSelectionActiveOneTime = true;
		
		locationServicesButtonPressed = false;
	}

	/// <summary>
	/// iTween onComplete target for both moves. Taps are re-enabled only when the move ends on menu
	/// section 0.
	/// </summary>
	void ActivateButtons()
    {
		if(GameControl.menuSection == 0)
		{
			GameControl.menuStopAnimations = true;
		}
    }
}
