/*
 * Slides the extras menu panel between a shown and a hidden height, turns taps on its credits,
 * YouTube, Twitter and Facebook buttons into static pressed flags, and acts on those flags in
 * Update. Awake looks up the button sprites by scene path. Start picks the two heights from the
 * device version and hides glow or disabled overlays. Each Update starts at most one iTween move
 * per menuExtrasActiveOneTime request, raycasts new touches, mirrors GameControl state onto the
 * sprites, and runs one handler. Touch input is ignored while credits are active or while
 * menuStopAnimations is false; ActivateButtons sets it back to true when a move ends on menu
 * section 0.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class GameExtras : MonoBehaviour
{
	/// <summary>
	/// Set in Start and used there to park the panel at its hidden height.
	/// </summary>
	Transform GameExtrasArea;
	/// <summary>
	/// Looked up under the YouTube path and hidden in Start on deviceVersion5 when no gamestick is
	/// available.
	/// </summary>
	private GameObject ControlTypeIcon;
	
	/// <summary>
	/// The pressed flags are public statics, so other scripts can set them too; each one is cleared
	/// only by its own handler.
	/// </summary>
	public static bool facebookButtonPressed = false;
	/// <summary>
	/// The Facebook button and its glossy sprite are static, so other scripts can reach them.
	/// </summary>
	public static GameObject FacebookButton;
	public static GameObject FacebookButtonGlossy;
	private GameObject FacebookButtonGlow;
	private GameObject FacebookButtonDisabled;
	/// <summary>
	/// When another script sets this, the next Update restores the Facebook unpressed look and
	/// clears the flag.
	/// </summary>
	public static bool facebookButtonUnpressed = false;
	
	public static bool creditsButtonPressed = false;
	private GameObject CreditsButton;
	private GameObject CreditsButtonGlossy;
	private GameObject CreditsButtonGlow;
	
	public static bool twitterButtonPressed = false;
	private GameObject TwitterButton;
	private GameObject TwitterButtonGlossy;
	private GameObject TwitterButtonGlow;
	private GameObject TwitterButtonDisabled;
	
	private GameObject YouTubeIcon;
	public static bool youTubeButtonPressed = false;
	private GameObject YouTubeButton;
	private GameObject YouTubeButtonGlossy;
	private GameObject YouTubeButtonGlow;
	private GameObject YouTubeButtonDisabled;
	
	/// <summary>
	/// Shared raycast result, written by the YouTube, Twitter and Facebook touch loops.
	/// </summary>
	private RaycastHit hit;
		
	/// <summary>
	/// Target y heights for the shown and hidden panel, set in Start. For device versions other
	/// than 0, 1 and 2 they keep their default of 0 unless the gamestick case changes upPosition.
	/// </summary>
	private float upPosition;
	private float downPosition;
	
	private string item;
	private string action;
	
	/// <summary>
	/// GameObject.Find returns null when no active object matches a path, so a missing object
	/// leaves its field null.
	/// </summary>
	void Awake()
    {
        //Assign Game Objects
		ControlTypeIcon = GameObject.Find("YouTube/Icon2");
		FacebookButton = GameObject.Find("Facebook/Button");
		FacebookButtonGlossy = GameObject.Find("Facebook/Glossy");
		FacebookButtonDisabled = GameObject.Find("Facebook/Disabled");
		CreditsButton = GameObject.Find("Credits/Button");
		CreditsButtonGlossy = GameObject.Find("Credits/Glossy");
		TwitterButton = GameObject.Find("Twitter/Button");
		TwitterButtonGlossy = GameObject.Find("Twitter/Glossy");
		TwitterButtonDisabled = GameObject.Find("Twitter/Disabled");
		YouTubeIcon = GameObject.Find("YouTube/Icon");
		YouTubeButton = GameObject.Find("YouTube/Button");
		YouTubeButtonGlossy = GameObject.Find("YouTube/Glossy");
		YouTubeButtonDisabled = GameObject.Find("YouTube/Disabled");
		
		// Glow sprites are fetched only on deviceVersion5. Start touches them only in that case,
		// while Update touches them whenever a gamestick is available.
		if(GameControl.deviceVersion5)
		{
			FacebookButtonGlow = GameObject.Find("Facebook/Glow");
			CreditsButtonGlow = GameObject.Find("Credits/Glow");
			TwitterButtonGlow = GameObject.Find("Twitter/Glow");
			YouTubeButtonGlow = GameObject.Find("YouTube/Glow");
		}
    }
	
	void Start()
	{
		GameExtrasArea = transform;
		
		// Device version 0 hides the panel at y -1.125 and versions 1 and 2 at y -2.25. Both show
		// it at -0.03.
		if(GameControl.deviceVersion == 0)
		{
			upPosition = -0.03f;
			downPosition = -1.125f;
			GameExtrasArea.position = new Vector3(GameExtrasArea.position.x, downPosition, GameExtrasArea.position.z);
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
		{
			upPosition = -0.03f;
			downPosition = -2.25f;
			GameExtrasArea.position = new Vector3(GameExtrasArea.position.x, downPosition, GameExtrasArea.position.z);
		}
		
		// Every glow starts off; Update lights one according to the gamestick selection. With a
		// gamestick the first YouTube icon is hidden, and without one the second is.
		if(GameControl.deviceVersion5 && GameControl.gamestickAvailable)
		{
			YouTubeIcon.renderer.enabled = false;
			
			CreditsButtonGlow.renderer.enabled = false;
			
			YouTubeButtonGlow.renderer.enabled = false;
			
			TwitterButtonGlow.renderer.enabled = false;
			
			FacebookButtonGlow.renderer.enabled = false;
			
			// This runs after the device-version branch, so on deviceVersion5 with a gamestick the
			// shown height is -0.68 rather than -0.03.
			upPosition = -0.68f;
		}
		else if(GameControl.deviceVersion5 && !GameControl.gamestickAvailable)
		{
			ControlTypeIcon.renderer.enabled = false;
			
			CreditsButtonGlow.renderer.enabled = false;
			
			YouTubeButtonGlow.renderer.enabled = false;
			
			TwitterButtonGlow.renderer.enabled = false;
			
			FacebookButtonGlow.renderer.enabled = false;
		}
		
		// GetInt returns 0 for a missing key. Unless Telemetry is 1, the three social buttons keep
		// their disabled overlay and lose their colliders, so raycasts cannot hit them.
		if(PlayerPrefs.GetInt("Telemetry") == 1)
		{
			FacebookButtonDisabled.renderer.enabled = false;
			TwitterButtonDisabled.renderer.enabled = false;
			YouTubeButtonDisabled.renderer.enabled = false;
		}
		else
		{
			FacebookButton.GetComponent<Collider>().enabled = false;
			TwitterButton.GetComponent<Collider>().enabled = false;
			YouTubeButton.GetComponent<Collider>().enabled = false;
		}
	}

	void Update () 
	{
		// The OneTime flag acts as a one-frame trigger. It is cleared right after the tween
		// starts, so each request starts one move. Clearing menuStopAnimations blocks taps until
		// ActivateButtons runs.
		if(GameControl.menuExtrasActive)
        {
	        if(GameControl.menuExtrasActiveOneTime)
	        {
				GameControl.menuStopAnimations = false;
				// Example on device version 1: the panel eases from -2.25 to -0.03 over 0.3
				// seconds, then iTween calls ActivateButtons by name.
				iTween.MoveTo(gameObject, iTween.Hash("y", upPosition, "easeType", "easeOutExpo", "delay", 0, "time", 0.3, "onComplete", "ActivateButtons"));
	        	
	        	GameControl.menuExtrasActiveOneTime = false;
	        }
        }
		else
	    {
	        if(GameControl.menuExtrasActiveOneTime)
	        {
				GameControl.menuStopAnimations = false;
				iTween.MoveTo(gameObject, iTween.Hash("y", downPosition, "easeType", "easeOutExpo", "delay", 0, "time", 0.3, "onComplete", "ActivateButtons"));
				
	        	GameControl.menuExtrasActiveOneTime = false;
	        }
		}
		
		// Each touch that began this frame is cast into the scene. The credits test reaches 10
		// units, while the other buttons use 300.
		for(int i = 0; i < Input.touchCount; i++)
	 	{
			if(Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations)
		    {
		        RaycastHit hit;
		        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
		        if (Physics.Raycast(ray, out hit, 10))
		        {
		        	if (hit.collider.gameObject == CreditsButton)
		        	{
		        		creditsButtonPressed = true;
		        	}
		        }
		    }
		}
		
		// Managing GUI Buttons Glow
		if(GameControl.creditsActive)
		{
			// Runs every frame, so the credits sprite always matches creditsActive: the pressed
			// sprite while credits show, the glossy one otherwise.
			CreditsButton.renderer.enabled = true;
			CreditsButtonGlossy.renderer.enabled = false;
		}
		else
		{
			CreditsButton.renderer.enabled = false;
			CreditsButtonGlossy.renderer.enabled = true;
		}
		

		for(int i = 0; i < Input.touchCount; i++)
	 	{
			if(Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations)
		    {
		        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
		        if(Physics.Raycast(ray, out hit, 300))
		        {
		        	if(hit.collider.gameObject == YouTubeButton)
		        	{
		        		youTubeButtonPressed = true;
		        	}
		        }
		    }
		}
		
		// With a gamestick, the YouTube button mirrors controlTypeActive, because
		// YouTubeButtonPressed toggles control-type selection in that mode.
		if(GameControl.gamestickAvailable)
		{
			// Managing GUI Buttons Glow
			if(GameControl.controlTypeActive)
			{
				YouTubeButton.renderer.enabled = true;
				YouTubeButtonGlossy.renderer.enabled = false;
			}
			else
			{
				YouTubeButton.renderer.enabled = false;
				YouTubeButtonGlossy.renderer.enabled = true;
			}
		}
		
		// Taps on Twitter and Facebook are read only when no gamestick is available.
		if(!GameControl.gamestickAvailable)
		{
			for(int i = 0; i < Input.touchCount; i++)
		 	{
				if(Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations)
			    {
			        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
			        if(Physics.Raycast(ray, out hit, 300))
			        {
			        	if(hit.collider.gameObject == TwitterButton)
			        	{
			        		twitterButtonPressed = true;
			        	}
			        }
			    }
			}
		}

		if(!GameControl.gamestickAvailable)
		{
			for(int i = 0; i < Input.touchCount; i++)
		 	{
				if(Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations)
			    {
			        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
			        if(Physics.Raycast(ray, out hit, 300))
			        {
			        	if(hit.collider.gameObject == FacebookButton)
			        	{
			        		facebookButtonPressed = true;
			        	}
			        }
			    }
			}
		}
		
		//Managing Buttons Representation
		if(facebookButtonUnpressed)
		{
			// Undoes the pressed look left by FacebookButtonPressed when it requested a login
			// instead of opening the page.
			FacebookButton.renderer.enabled = false;
			FacebookButtonGlossy.renderer.enabled = true;			
			facebookButtonUnpressed = false;
		}

		// The else-if chain runs at most one handler per frame, in the order credits, YouTube,
		// Twitter, Facebook. Each handler clears only its own flag, so a lower flag still set
		// waits for a later frame.
		if(creditsButtonPressed)
		{
			CreditsButtonPressed();
		}
		else if(youTubeButtonPressed)
		{
			YouTubeButtonPressed();
		}
		else if(twitterButtonPressed)
		{
			TwitterButtonPressed();
		}
        else if (facebookButtonPressed)
        {
			FacebookButtonPressed();
        }
        
		if(GameControl.gamestickAvailable)
		{
			// On menu section 0, gamestick selection 4 lights the credits glow and selection 5
			// lights the YouTube glow. Other values leave the glows as they were.
			if(GameControl.menuSection == 0)
			{
				if(GameStick.menuSelection == 4)
				{
					CreditsButtonGlow.renderer.enabled = true;
		        	YouTubeButtonGlow.renderer.enabled = false;
		        	TwitterButtonGlow.renderer.enabled = false;
		        	FacebookButtonGlow.renderer.enabled = false;
				}
				else if(GameStick.menuSelection == 5)
				{
					CreditsButtonGlow.renderer.enabled = false;
		        	YouTubeButtonGlow.renderer.enabled = true;
		        	TwitterButtonGlow.renderer.enabled = false;
		        	FacebookButtonGlow.renderer.enabled = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Opens the credits through GameControl flags and requests the shared button sound. Because
	/// creditsActive becomes true, touch handling here stops until another script clears it.
	/// </summary>
	void CreditsButtonPressed()
	{
		GameControl.creditsActive = true;
		GameControl.creditsActiveOneTime = true;
		GameControl.generalButtonPlay = true;
		
		
		// CreditsWatched is written only while still 0, so it moves from 0 to 1 once and stays
		// there.
		if(PlayerPrefs.GetInt("CreditsWatched") == 0)
		{
			PlayerPrefs.SetInt("CreditsWatched",1);
		}
		
		// Reports the credits view through GameControl.UpdateFlurry.
		GameControl.UpdateFlurry("Credits","True");
		
		creditsButtonPressed = false;
	}
	
    void YouTubeButtonPressed()
    {
		// Without a gamestick, the button shows its pressed sprite and opens a page; OpenYouTube
		// restores the glossy look.
		if(!GameControl.gamestickAvailable)
		{
			YouTubeButton.renderer.enabled = true;
			YouTubeButtonGlossy.renderer.enabled = false;			
			
		    GameControl.generalButtonPlay = true;
			StartCoroutine(OpenYouTube());
		}
		else
		{
		    // With a gamestick, the button acts like the options panel's control-type toggle. Both
		    // branches set the OneTime and animation triggers, and only controlTypeActive differs.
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

		    // Closes the sound, language and location sections and sets their OneTime triggers, so
		    // their own scripts react on the next frame.
		    GameControl.soundOptionsActive = false;
		    GameControl.soundOptionsActiveOneTime = true;
		    GameControl.languageSelectionActive = false;
		    GameControl.languageSelectionActiveOneTime = true;
		    GameControl.locationServicesActive = false;
		    GameControl.locationServicesActiveOneTime = true;
		}

	    // Cleared in both modes, so one tap runs the handler once.
	    youTubeButtonPressed = false;
    }
    
    /// <summary>
    /// Shows the pressed sprite and starts OpenTwitter, which brings back the glossy look after the
    /// page opens.
    /// </summary>
    void TwitterButtonPressed()
    {
		TwitterButton.renderer.enabled = true;
		TwitterButtonGlossy.renderer.enabled = false;			

	    GameControl.generalButtonPlay = true;
		
		StartCoroutine(OpenTwitter());
		
		twitterButtonPressed = false;
    }
	
	void FacebookButtonPressed()
    {
		FacebookButton.renderer.enabled = true;
		FacebookButtonGlossy.renderer.enabled = false;			
		
	    GameControl.generalButtonPlay = true;
		
		// The page opens only when both publish flags are true. Otherwise
		// GameControl.loginFacebook is requested and the button stays pressed until
		// facebookButtonUnpressed is set.
		if(GameControl.HasFacebookPublishActions && GameControl.HasFacebookPublishPermission)
		{	
			StartCoroutine(OpenFacebook());
		}
		else
		{
			GameControl.loginFacebook = true;
		}
		
		facebookButtonPressed = false;
    }
	
	/// <summary>
	/// iTween onComplete target. Touch input is re-enabled only on menu section 0, so after a move
	/// in any other section taps stay blocked.
	/// </summary>
	void ActivateButtons()
    {
		if(GameControl.menuSection == 0)
		{
			GameControl.menuStopAnimations = true;
		}
    }
	
	/// <summary>
	/// Each 0.01 second wait yields at least one frame. The pressed sprite is drawn before the URL
	/// opens, and the glossy sprite returns afterwards.
	/// </summary>
	IEnumerator OpenYouTube()
	{
		GameControl.UpdateFlurry("YouTube","True");
		yield return new WaitForSeconds(0.01f);
		Application.OpenURL("http://www.examplegame.example/trailer.html");
		yield return new WaitForSeconds(0.01f);
		YouTubeButton.renderer.enabled = false;
		YouTubeButtonGlossy.renderer.enabled = true;	
	}
	
	/// <summary>
	/// Same sequence as OpenYouTube, without the usage report.
	/// </summary>
	IEnumerator OpenTwitter()
	{
		yield return new WaitForSeconds(0.01f);
		Application.OpenURL("https://twitter.com/examplegame");
		yield return new WaitForSeconds(0.01f);
		TwitterButton.renderer.enabled = false;
		TwitterButtonGlossy.renderer.enabled = true;	
	}
	
	/// <summary>
	/// Reached only when FacebookButtonPressed found both publish flags set.
	/// </summary>
	IEnumerator OpenFacebook()
	{
		yield return new WaitForSeconds(0.01f);
		Application.OpenURL("https://www.facebook.com/examplegame");
		yield return new WaitForSeconds(0.01f);
		FacebookButton.renderer.enabled = false;
		FacebookButtonGlossy.renderer.enabled = true;	
	}
}
