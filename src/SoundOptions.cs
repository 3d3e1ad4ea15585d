/*
 * Runs a slide-in sound options panel on a menu: the panel tweens between two heights whenever
 * GameControl raises soundOptionsActiveOneTime, and touches are raycast against two buttons to
 * toggle music and sound effects. Each toggle flips a 0/1 value in PlayerPrefs, copies it back
 * into GameControl, starts or stops the looping soundtrack on this object's AudioSource, and
 * refreshes the button sprites and localized labels. State is shared through GameControl statics
 * and through the two public static press flags, which Update sets from touches and the handlers
 * clear. Awake must cache the child transforms before Start and Update use them.
 */
using UnityEngine;
using System.Collections;

public class SoundOptions : MonoBehaviour
{
	/// <summary>
	/// Set by the touch loop and cleared at the end of SoundOptionsButtonMusicPressed. Being public
	/// static, it can also be set from outside this class, and Update then toggles music on the
	/// next frame that sees it true.
	/// </summary>
	public static bool soundOptionsButtonMusicPressed = false;
	/// <summary>
	/// Same role as the music flag, for the sound effects button; cleared at the end of
	/// SoundOptionsButtonSoundPressed.
	/// </summary>
	public static bool soundOptionsButtonSoundPressed = false;
	/// <summary>
	/// Assigned in Start to this object's own transform, not a child.
	/// </summary>
	private Transform 	SoundOptionsArea;
	/// <summary>
	/// Raycast hits are compared against this exact transform, so the collider must sit on the
	/// button root, not on its OnOff or Title children.
	/// </summary>
	private Transform 	GeneralSound;
	/// <summary>
	/// Cached by path in Awake; if a child path is missing, Find leaves the field null and the
	/// later GetComponent calls throw.
	/// </summary>
	private Transform 	GeneralSoundOnOff;
	private Transform 	GeneralSoundTitle;
	private Transform 	SoundFX;
	private Transform 	SoundFXOnOff;
	private Transform 	SoundFXTitle;
	/// <summary>
	/// Shared output of both raycasts in Update; it is overwritten on each cast.
	/// </summary>
	private RaycastHit 	hit;
	/// <summary>
	/// Chosen by StartSoundtrack depending on the selected stage and the UnlockChina preference.
	/// </summary>
	public AudioClip  	RoyalCastleSound;
	public AudioClip 	DragonsTempleSound;
	/// <summary>
	/// Target y of the panel while closed; downPosition is its target y while open. Both are set
	/// once in Start from the device version.
	/// </summary>
	private float 		upPosition;
	private float 		downPosition;
	
	/// <summary>
	/// Runs before Start and every Update, so the cached children are ready before sprites, labels
	/// or raycasts use them.
	/// </summary>
	void Awake()
	{
		GeneralSound = 			transform.Find("GeneralSoundButton");
		GeneralSoundOnOff = 	transform.Find("GeneralSoundButton/OnOff");
		GeneralSoundTitle = 	transform.Find("GeneralSoundButton/Title");	
		
		SoundFX = 				transform.Find("SoundFXButton");
		SoundFXOnOff = 			transform.Find("SoundFXButton/OnOff");
		SoundFXTitle = 			transform.Find("SoundFXButton/Title");			
	}
	
	/// <summary>
	/// Device version 0 gives heights 1.0 and 0.125, versions 1 and 2 give 2.0 and 0.25. Any other
	/// value leaves both at 0 and the position untouched, so later tweens move the panel to y = 0.
	/// </summary>
	void Start()
	{
		SoundOptionsArea = 	transform;
		
		// De acuerdo al dispositivo, mover GeneralSoundOptions
		if (GameControl.deviceVersion == 0)
		{
			upPosition = 1.0f;
			downPosition = 0.125f;	
			// The x coordinate is forced to 0 and z is kept, so only the vertical placement
			// depends on the device.
			SoundOptionsArea.position = new Vector3(0, upPosition, SoundOptionsArea.position.z);	
		}
		else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
		{
			upPosition = 2.0f;
			downPosition = 0.25f;	
			SoundOptionsArea.position = new Vector3(0, upPosition, SoundOptionsArea.position.z);				
		}	
			
		// Activo el sonido
		StartSoundtrack();
	}	
	
	void Update() 
	{
		// soundOptionsActiveOneTime works as a one-shot trigger: whoever raises it picks the
		// moment, and soundOptionsActive at that frame picks the direction. Clearing it right
		// after starting the tween keeps a new tween from being started every frame.
		if (GameControl.soundOptionsActive)
		{
	        if (GameControl.soundOptionsActiveOneTime)
	        {
	            // With deviceVersion 1, opening tweens y from 2.0 down to 0.25 with an exponential
	            // ease-out and no delay.
	            iTween.MoveTo(gameObject, iTween.Hash("y", downPosition, "easeType", "easeOutExpo", "delay", 0));
	            GameControl.soundOptionsActiveOneTime = false;
	        }
		}
		else
		{
	        if (GameControl.soundOptionsActiveOneTime)
	        {
	            iTween.MoveTo(gameObject, iTween.Hash("y", upPosition, "easeType", "easeOutExpo", "delay", 0));
	            GameControl.soundOptionsActiveOneTime = false;
	        }			
		}			

		// Se selecciona el botón de Sound Options
		for (int k = 0; k < Input.touchCount; k++) 
		{    
            // Only touches that just began count, and none count while credits are showing or
            // while menuStopAnimations is false. Several touches on the same button in one frame
            // only set the flag once, so the setting flips once per frame.
            if (Input.GetTouch(k).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations) 
			{             
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(k).position);     
				// The ray is cast at most 300 units from the main camera; a hit on anything other
				// than the button root is ignored.
				if (Physics.Raycast (ray, out hit, 300)) 
				{
					if (hit.collider.transform == GeneralSound)
					{
						soundOptionsButtonMusicPressed = true;
					}
				}							
			}	
		}	
		// A second, separate pass casts again for the effects button; both passes may set their
		// flags in the same frame.
		for (int k = 0; k < Input.touchCount; k++) 
		{    
            if (Input.GetTouch(k).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations) 
			{             
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(k).position);     
				if (Physics.Raycast (ray, out hit, 300)) 
				{
					if (hit.collider.transform == SoundFX)
					{
						soundOptionsButtonSoundPressed = true;
					}
				}							
			}	
		}			
		// Update a los opciones de Sound
		if (soundOptionsButtonMusicPressed)
		{
			SoundOptionsButtonMusicPressed();
		}

		// Update a los opciones de Sound
		if (soundOptionsButtonSoundPressed)
		{
			SoundOptionsButtonSoundPressed();
		}

		// Si se requiere, se hace el update de los sprites y las fonts
		if (GameControl.languageUpdate)
		{
			UpdateSprites();
			UpdateFontTexts();
		}
	}
	
	/// <summary>
	/// Flips the music setting: 1 becomes 0 and stops the audio, 0 becomes 1 and restarts the
	/// soundtrack. The value is written to PlayerPrefs and read back into GameControl, so the
	/// runtime flag and the saved one match. Any other value matches neither branch, yet the
	/// refresh steps below still run.
	/// </summary>
	void SoundOptionsButtonMusicPressed()
	{
		if (GameControl.buttonSoundOnOff == 1)
		{
			PlayerPrefs.SetInt("SoundGeneral", 0);	
			GameControl.buttonSoundOnOff = PlayerPrefs.GetInt("SoundGeneral");	
			audio.Stop();
		}
		else if (GameControl.buttonSoundOnOff == 0)
		{
			PlayerPrefs.SetInt("SoundGeneral", 1);	
			GameControl.buttonSoundOnOff = PlayerPrefs.GetInt("SoundGeneral");	
			StartSoundtrack();
		}
		
		// Raised on every press, whichever branch ran.
		GameControl.generalButtonPlay = true;
		
		UpdateSprites();
		UpdateFontTexts();		
		// The label commit is delayed by the coroutine so it happens after the text and scale
		// changes just made.
		StartCoroutine(UpdateSoundTexts());
		// Cleared last, so the toggle is not repeated on the next frame.
		soundOptionsButtonMusicPressed = false;	
	}
	
	/// <summary>
	/// Same flip-and-persist pattern as the music handler, using the SoundFx key. It does not touch
	/// the AudioSource; it only changes the stored setting and the displayed state.
	/// </summary>
	void SoundOptionsButtonSoundPressed()
	{
		if (GameControl.buttonSoundFxOnOff == 1)
		{
			PlayerPrefs.SetInt("SoundFx", 0);	
			GameControl.buttonSoundFxOnOff = PlayerPrefs.GetInt("SoundFx");	

		}
		else if (GameControl.buttonSoundFxOnOff == 0)
		{
			PlayerPrefs.SetInt("SoundFx", 1);	
			GameControl.buttonSoundFxOnOff = PlayerPrefs.GetInt("SoundFx");	
		}
		
		GameControl.generalButtonPlay = true;
		
		UpdateSprites();
		UpdateFontTexts();		
		StartCoroutine(UpdateSoundTexts());
		soundOptionsButtonSoundPressed = false;		
	}
	
	/// <summary>
	/// Picks each button's animation from its on/off state and whether a gamestick is available;
	/// the music button uses the X-suffixed clips and the effects button the Y-suffixed ones in
	/// that case. A state other than 0 or 1 leaves that sprite unchanged.
	/// </summary>
	void UpdateSprites()
	{
		// Sprite de Sound General
		if (GameControl.buttonSoundOnOff == 1)
		{
			if (GameControl.gamestickAvailable)
			{
				GeneralSound.GetComponent<tk2dAnimatedSprite>().Play("OnNodoX");				
			}
			else
			{
				GeneralSound.GetComponent<tk2dAnimatedSprite>().Play("OnNodo");							
			}		
		}
		else if (GameControl.buttonSoundOnOff == 0)
		{
			if (GameControl.gamestickAvailable)
			{
				GeneralSound.GetComponent<tk2dAnimatedSprite>().Play("OffNodoX");				
			}
			else
			{
				GeneralSound.GetComponent<tk2dAnimatedSprite>().Play("OffNodo");							
			}					
		}
	
		// Sprite de Sound Fx
		if (GameControl.buttonSoundFxOnOff == 1)
		{
			if (GameControl.gamestickAvailable)
			{
				SoundFX.GetComponent<tk2dAnimatedSprite>().Play("OnNodoY");				
			}
			else
			{
				SoundFX.GetComponent<tk2dAnimatedSprite>().Play("OnNodo");							
			}		
		}
		else if (GameControl.buttonSoundFxOnOff == 0)
		{
			if (GameControl.gamestickAvailable)
			{
				SoundFX.GetComponent<tk2dAnimatedSprite>().Play("OffNodoY");				
			}
			else
			{
				SoundFX.GetComponent<tk2dAnimatedSprite>().Play("OffNodo");							
			}					
		}		
	}
	
	/// <summary>
	/// languageSelection values 1 to 12 each select a branch that sets both titles and both on/off
	/// labels along with their scales; any other value leaves every label as it was. In most
	/// branches the scale line after each on/off check runs in both states, so ON and OFF end up
	/// the same size.
	/// </summary>
	void UpdateFontTexts()
	{
		// English
		if (GameControl.languageSelection == 1)
		{
			// Titles use a smaller scale than the on/off labels in this branch: 0.5 against 1.0.
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "Music";		
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "ON";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "OFF";					
			}	
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "Sound Fx";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);	
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "ON";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "OFF";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		// Spanish
		else if (GameControl.languageSelection == 2)
		{					
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "Música";		
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "Sí";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "No";					
			}	
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "Sonidos";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);	
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "Sí";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "No";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);			
		}
		// French
		else if (GameControl.languageSelection == 3)
		{
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "musique";		
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "marche";			
				// This branch scales the on/off labels to 0.7, both inside each branch and again
				// after the effects check.
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "arrêt";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			}	
			
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "effets";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);	
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "marche";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "arrêt";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);			
		}
		// German
		else if (GameControl.languageSelection == 4)
		{
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "musik";		
			// Longer titles in this branch are scaled down to 0.45.
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "an";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "aus";			
			}	
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "soundeffekte";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);	
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "an";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "aus";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);			
		}
		// Italian
		else if (GameControl.languageSelection == 5)
		{
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "Música";		
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "attivato";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "disattivato";					
			}	
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			
			// The embedded newline splits this title across two lines in the text mesh.
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "effetti\nsonori";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);	
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "attivato";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "disattivato";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);						
		}	
		// Portuguese
		else if (GameControl.languageSelection == 6)
		{
			// This branch sets title text but no title scale, so the titles keep whatever scale
			// they had.
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "música";		
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "sí";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "no";					
			}	
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "sonidos";		
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "sí";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "no";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);			
		}	
		// Brasil
		else if (GameControl.languageSelection == 7)
		{
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "música";	
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);			
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "ativado";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "desativado";					
			}	
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			
			// Two-line title again, split by the newline.
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "efeitos\nsonoros";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);	
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "ativado";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "desativado";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);						
		}
		// Russian
		else if (GameControl.languageSelection == 8)
		{
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "МУЗЫКА";		
			// Titles in this branch use 0.47 scale, the on/off labels 1.0.
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.47f, 0.47f, 0.47f);
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "ВКЛ";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "ВЫКЛ";					
			}		
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "СПЕЦЭФФЕКТЫ";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.47f, 0.47f, 0.47f);
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "ВКЛ";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "ВЫКЛ";					
			}				
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);						
		}	
		// Dutch
		else if (GameControl.languageSelection == 9)
		{
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "muziek";		
			// The longest titles here get the smallest scale, 0.4.
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "aan";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "uit";					
			}	
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "geluidseffecten";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);	
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "aan";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "uit";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);			
		}						
		// Japanese
		else if (GameControl.languageSelection == 10)
		{
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "ミュージック";		
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 0.6f);
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "オン";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "オフ";					
			}	
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "サウンド効果";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 0.6f);	
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "オン";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "オフ";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);			
		}
		// Korean
		else if (GameControl.languageSelection == 11)
		{
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "음악";		
			// Every label in this branch uses 0.9 scale, titles included.
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "켜기";
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "끄기";					
			}	
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);
			
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "음향 효과";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);	
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "켜기";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "끄기";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);						
		}	
		// Simplified Chinese
		else if (GameControl.languageSelection == 12)
		{
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().text = "音乐";		
			GeneralSoundTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);
			if (GameControl.buttonSoundOnOff == 1)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "开";			
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);
			}
			else if (GameControl.buttonSoundOnOff == 0)
			{
				GeneralSoundOnOff.GetComponent<tk2dTextMesh>().text = "关";					
			}	
			GeneralSoundOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);
			
			SoundFXTitle.GetComponent<tk2dTextMesh>().text = "声音效果";			
			SoundFXTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);	
			if (GameControl.buttonSoundFxOnOff == 1)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "开";			
				SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);
			}
			else if (GameControl.buttonSoundFxOnOff == 0)
			{
				SoundFXOnOff.GetComponent<tk2dTextMesh>().text = "关";					
			}			
			SoundFXOnOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f, 0.9f, 0.9f);			
		}						
	}
	
	/// <summary>
	/// Does nothing unless music is on (1); state 0 stops playback, and other values do neither.
	/// </summary>
	private void StartSoundtrack()
	{
		// Reproduce el Sountrack
		if (GameControl.buttonSoundOnOff == 1)
		{
			// Set before Play so the chosen clip repeats until stopped.
			audio.loop = true;
			// Any UnlockChina value other than 2 selects this clip for every stage;
			// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install lands here too.
			if (GameControl.selectedStage == 0 || PlayerPrefs.GetInt("UnlockChina") != 2)
			{
				audio.clip = RoyalCastleSound;			
			}
			else if (GameControl.selectedStage == 1 && PlayerPrefs.GetInt("UnlockChina") == 2)
			{
				// Only stage 1 with UnlockChina equal to 2 plays this clip. Example: selectedStage
				// 1 and UnlockChina 2 give DragonsTempleSound.
				audio.clip = DragonsTempleSound;							
			}
			else if (GameControl.selectedStage == 2)
			{
				// Reached only with UnlockChina equal to 2. A stage value outside 0 to 2 matches
				// no branch, and Play then uses the clip already on the source.
				audio.clip = RoyalCastleSound;							
			}				
			// Play starts the assigned clip from its beginning, including when music is turned
			// back on from the toggle.
			audio.Play();
		}
		else if (GameControl.buttonSoundOnOff == 0)
		{
			audio.Stop();	
		}
	}	
	
	/// <summary>
	/// Waits 0.01 seconds and then calls Commit on the two on/off labels only; titles are not
	/// committed here. The languageUpdate path in Update does not start this coroutine.
	/// </summary>
	IEnumerator UpdateSoundTexts()
	{
		yield return new WaitForSeconds(0.01f);
		GeneralSoundOnOff.GetComponent<tk2dTextMesh>().Commit();
		SoundFXOnOff.GetComponent<tk2dTextMesh>().Commit();		
	}
}
