/*
 * Runs a menu panel where the player picks touch or tilt controls, or where a game-controller
 * legend is shown instead when a gamestick is available. Awake looks up the child objects by name.
 * Start puts the panel at its hidden height and shows either the controller legend or the
 * touch/tilt elements. Update then runs every frame against static flags on GameControl, which
 * carry state to and from other scripts. controlTypeActive and the one-shot
 * controlTypeActiveOneTime slide the panel in or out, controlTypeSelection holds the current
 * choice and is saved to PlayerPrefs, and languageUpdate triggers relabelling.
 */
using UnityEngine;
using System.Collections;

public class ControlType : MonoBehaviour {
	//Raycast.
	RaycastHit hit;
	Ray ray;
	
	//Menu.
	public static bool controlTypeButtonPressed;

	//Variables.
	Transform MenuSelectControlTypeArea;
	/// <summary>
	/// Child transforms found by name in Awake. If a child is missing, its field stays null and the
	/// first member access on it in Start, Update or UpdateFontTexts throws.
	/// </summary>
	Transform SelectControlTitle;
	Transform TiltTitle;
	Transform AnimationTilt;
	Transform TouchTitle;
	Transform AnimationTouch;
	Transform ButtonTilt;
	Transform ButtonTouch;
	/// <summary>
	/// The Gamestick fields are assigned only when deviceVersion5 is true in Awake. Start reads
	/// them under that same flag, but UpdateFontTexts reads them whenever gamestickAvailable is
	/// true.
	/// </summary>
	Transform GamestickController;
	Transform GamestickA;
	Transform GamestickB;
	Transform GamestickExit;
	Transform GamestickGamePad;
	Transform GamestickPause;
	Transform GamestickX;
	Transform GamestickY;
	/// <summary>
	/// World y of the hidden (up) and shown (down) panel, chosen in Start from deviceVersion. For
	/// any deviceVersion other than 0, 1 or 2 both stay 0, and the panel keeps its scene position
	/// until a slide tween moves it to 0.
	/// </summary>
	float upPosition;
	float downPosition;

	/// <summary>
	/// Finding children in Awake means the references exist before any Start uses them. A path with
	/// a slash, such as "Gamestick/A", searches below the Gamestick child rather than directly
	/// under this object.
	/// </summary>
	void Awake () {
		SelectControlTitle = transform.Find("SelectControlTitle");
		ButtonTouch = transform.Find("ButtonTouch");
		TouchTitle = transform.Find("TouchTitle");
		AnimationTouch = transform.Find("AnimationTouch");
		ButtonTilt = transform.Find("ButtonTilt");
		TiltTitle = transform.Find("TiltTitle");
		AnimationTilt = transform.Find("AnimationTilt");

		// Controller legend parts are looked up only on devices flagged deviceVersion5; on other
		// devices these fields stay null.
		if(GameControl.deviceVersion5){
			GamestickController = transform.Find("Gamestick");
			GamestickA = transform.Find("Gamestick/A");
			GamestickB = transform.Find("Gamestick/B");
			GamestickExit = transform.Find("Gamestick/Exit");
			GamestickGamePad = transform.Find("Gamestick/GamePad");
			GamestickPause =transform.Find("Gamestick/Pause");
			GamestickX = transform.Find("Gamestick/X");
			GamestickY = transform.Find("Gamestick/Y");
		}
	}
	
	//Use this for initialization.
	void Start () {
		// The panel's own transform is cached here; the position assignments below and the tweens
		// in Update all move this object.
		MenuSelectControlTypeArea = transform;

		//Level1.
		if(GameControl.deviceVersion == 0){
			// Down is one eighth of up in both device branches. Example: deviceVersion 0 starts
			// the panel at y 1.0 and slides it to 0.125; deviceVersion 1 or 2 starts at 2.0 and
			// slides to 0.25.
			upPosition = 1.0f;
			downPosition = 0.125f;
			// x is forced to 0 and y to the hidden height, while z keeps its scene value so draw
			// order or camera depth is not disturbed.
			MenuSelectControlTypeArea.position = new Vector3(0.0f, upPosition, MenuSelectControlTypeArea.position.z);
			
			//Level2&3.
		} else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			upPosition = 2.0f;
			downPosition = 0.25f;
			MenuSelectControlTypeArea.position = new Vector3(0.0f, upPosition, MenuSelectControlTypeArea.position.z);
		}
		
		//Level4.
		if(GameControl.deviceVersion5 && GameControl.gamestickAvailable){
			// Controller connected: every legend part is shown, and the tilt and touch titles,
			// buttons and animations are hidden. The animated sprites are also stopped so they do
			// not keep running unseen.
			GamestickController.renderer.enabled = true;
			GamestickA.renderer.enabled = true;
			GamestickB.renderer.enabled = true;
			GamestickExit.renderer.enabled = true;
			GamestickGamePad.renderer.enabled = true;
			GamestickPause.renderer.enabled = true;
			GamestickX.renderer.enabled = true;
			GamestickY.renderer.enabled = true;

			TiltTitle.renderer.enabled = false;
			ButtonTilt.renderer.enabled = false;
			AnimationTilt.renderer.enabled = false;
			// Stop is called on the tk2dAnimatedSprite separately, because disabling the renderer
			// only hides the sprite and does not halt its animation.
			AnimationTilt.GetComponent<tk2dAnimatedSprite>().Stop();
			TouchTitle.renderer.enabled = false;
			ButtonTouch.renderer.enabled = false;
			AnimationTouch.renderer.enabled = false;
			AnimationTouch.GetComponent<tk2dAnimatedSprite>().Stop();
			//No Gamestick.
		} else if(GameControl.deviceVersion5 && !GameControl.gamestickAvailable){
			// Device supports a gamestick but none is available: the legend is hidden and one of
			// the two choice buttons is made visible and tappable, based on the current selection.
			// Selection 1 gives the tilt button and 2 the touch button. Any other value leaves
			// both buttons as the scene set them.
			GamestickController.renderer.enabled = false;
			GamestickA.renderer.enabled = false;
			GamestickB.renderer.enabled = false;
			GamestickExit.renderer.enabled = false;
			GamestickGamePad.renderer.enabled = false;
			GamestickPause.renderer.enabled = false;
			GamestickX.renderer.enabled = false;
			GamestickY.renderer.enabled = false;

			// While no gamestick is available, Update rewrites these renderer and collider states
			// every frame. What is set here is therefore replaced from the first Update onward.
			if(GameControl.controlTypeSelection == 1){
				ButtonTilt.GetComponent<MeshRenderer>().renderer.enabled = true;
				ButtonTilt.collider.enabled = true;
				ButtonTouch.GetComponent<MeshRenderer>().renderer.enabled = false;
				ButtonTouch.collider.enabled = false;
			} else if(GameControl.controlTypeSelection == 2){
				ButtonTilt.GetComponent<MeshRenderer>().renderer.enabled = false;
				ButtonTilt.collider.enabled = false;
				ButtonTouch.GetComponent<MeshRenderer>().renderer.enabled = true;
				ButtonTouch.collider.enabled = true;
			}
		}
	}
	
	//Update is called once per frame.
	void Update () {
		//////////
		//Slide//
		//////////
		if(GameControl.controlTypeActive){
			//In.
			if(GameControl.controlTypeActiveOneTime){
				// Slide in to downPosition with an exponential ease-out and no delay. The one-shot
				// flag is cleared straight away, so the tween starts once per open instead of
				// being restarted every frame. To open the panel, a script sets controlTypeActive
				// and then controlTypeActiveOneTime to true.
				iTween.MoveTo(gameObject, iTween.Hash("y", downPosition, "easeType", "easeOutExpo", "delay", 0));
				GameControl.controlTypeActiveOneTime = false;
			}
		} else {
			//Out.
			if(GameControl.controlTypeActiveOneTime){
				// Slide out to upPosition. This works like the slide in, and the same one-shot
				// flag gates it.
				iTween.MoveTo(gameObject, iTween.Hash("y", upPosition, "easeType", "easeOutExpo", "delay", 0));
				GameControl.controlTypeActiveOneTime = false;
			}
		}

		//Selectors.
		if(!GameControl.gamestickAvailable){
			//Animations.
			if(GameControl.controlTypeSelection == 2){
				// Each animation plays once per change of choice. controlTypeSelectionAnimation is
				// raised when the choice changes and cleared by the first Play, while the
				// animation that does not match the choice is stopped every frame. Selection 2
				// plays the tilt animation and selection 1 plays the touch one.
				if(GameControl.controlTypeSelectionAnimation){
					AnimationTilt.GetComponent<tk2dAnimatedSprite>().Play("TiltAnimation");
					GameControl.controlTypeSelectionAnimation = false;
				} 
			} else {
				AnimationTilt.GetComponent<tk2dAnimatedSprite>().Stop();
			}

			// Only one Play can consume the shared animation flag in a frame, because selection 1
			// and selection 2 are exclusive.
			if(GameControl.controlTypeSelection == 1){
				if(GameControl.controlTypeSelectionAnimation){
					AnimationTouch.GetComponent<tk2dAnimatedSprite>().Play("TouchAnimation");
					GameControl.controlTypeSelectionAnimation = false;
				} 
			} else {
				AnimationTouch.GetComponent<tk2dAnimatedSprite>().Stop();
			}
			
			//Select of controls.
			if(GameControl.controlTypeSelection == 1){ //1 = Touch.
				// In state 1 the tilt button's collider is on but its renderer is off, and the
				// touch button is drawn but its collider is off. State 2 mirrors this. So the
				// raycast below can only hit the button for the other choice, and a tap switches
				// the selection rather than confirming it.
				ButtonTilt.GetComponent<MeshRenderer>().renderer.enabled = false;
				ButtonTilt.collider.enabled = true;
				ButtonTouch.GetComponent<MeshRenderer>().renderer.enabled = true;
				ButtonTouch.collider.enabled = false;

				//Controls.
				for(int i = 0; i < Input.touchCount; i ++) {
					Touch touche = Input.GetTouch(i);
					if (touche.phase == TouchPhase.Began && !GameControl.creditsActive){
						// Camera.main must exist, meaning a camera tagged MainCamera, or this line
						// throws on the first tap.
						ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
						// Rays reach at most 300 units from the camera. The comparison below is
						// against the transform of the collider that was hit, so the collider must
						// sit on the button object itself and not on a child.
						if(Physics.Raycast(ray, out hit, 300)){
							if(hit.collider.transform == ButtonTilt){
								GameControl.generalButtonPlay = true;
								GameControl.controlTypeSelection = 2;
								GameControl.controlTypeSelectionAnimation = true;
								// The choice is saved under "ControlTypeSelection" so it survives
								// restarts. The shared generalButtonPlay flag is raised, and the
								// animation flag is re-armed so the next frame plays the tilt
								// animation once.
								PlayerPrefs.SetInt("ControlTypeSelection", 2);
							}
						}
					}
				}
			} else if(GameControl.controlTypeSelection == 2){ //2 = Tilt.
				// Mirror of state 1. The tilt button is drawn and inert, and the hidden touch
				// button is the only tap target.
				ButtonTilt.GetComponent<MeshRenderer>().renderer.enabled = true;
				ButtonTilt.collider.enabled = false;
				ButtonTouch.GetComponent<MeshRenderer>().renderer.enabled = false;
				ButtonTouch.collider.enabled = true;

				//Controls.
				for(int i = 0; i < Input.touchCount; i ++) {
					Touch touche = Input.GetTouch(i);
					if (touche.phase == TouchPhase.Began && !GameControl.creditsActive){
						ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
						if(Physics.Raycast(ray, out hit, 300)){
							if(hit.collider.transform == ButtonTouch){
								GameControl.generalButtonPlay = true;
								GameControl.controlTypeSelection = 1;
								GameControl.controlTypeSelectionAnimation = true;
								// Switching to touch also reports the pair "Controls"/"Touch"
								// through GameControl.UpdateFlurry before saving 1.
								GameControl.UpdateFlurry("Controls", "Touch");
								PlayerPrefs.SetInt("ControlTypeSelection", 1);
							}
						}
					}
				}
			}
		}
		
		//Buttons to close.
		if(controlTypeButtonPressed){
			// Closing marks the panel inactive and re-arms the one-shot flag. Because the slide
			// block has already run this frame, the slide-out tween starts on the next Update. The
			// request flag is cleared so a single press acts only once.
			GameControl.controlTypeActive = false;
			GameControl.controlTypeActiveOneTime = true;
			controlTypeButtonPressed = false;
		}
		
		//Update language.
		if(GameControl.languageUpdate){
			// languageUpdate is not cleared here, so every text is rewritten each frame for as
			// long as the flag stays true.
			UpdateFontTexts();
		}
	}
	
	/////////////////
	//Update fonts.//
	/////////////////
	void UpdateFontTexts(){
		//English.
		if(GameControl.languageSelection == 1){
			// Each language branch sets the touch and tilt titles with a text scale, then either
			// the selection heading or, when a gamestick is present, the controller heading and
			// seven button labels. languageSelection is matched against 1 to 12; any other value
			// leaves every text unchanged.
			TouchTitle.GetComponent<tk2dTextMesh>().text = "TOUCH";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "TILT";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			// Heading and labels depend on gamestickAvailable. The label lines dereference the
			// Gamestick fields, which are only filled if Awake ran with deviceVersion5 true.
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "SELECT CONTROL";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "GAME CONTROLLER";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
				GamestickA.GetComponent<tk2dTextMesh>().text = "SELECT";
				GamestickB.GetComponent<tk2dTextMesh>().text = "BACK";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "EXIT";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "MOVEMENT";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "PAUSE";
				GamestickX.GetComponent<tk2dTextMesh>().text = "MUSIC";
				GamestickY.GetComponent<tk2dTextMesh>().text = "STATS";
			}

			//Spanish.
		} else if(GameControl.languageSelection == 2){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "Toca";
			// Title scales differ per language, from 0.4 to 0.8 across the branches. Each branch
			// sets its own value, so switching language always resets the touch and tilt scales.
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "Control de\ninclinación";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "Selecciona el tipo de control";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "CONTROLADOR DE JUEGO";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
				GamestickA.GetComponent<tk2dTextMesh>().text = "SELECCIONAR";
				GamestickB.GetComponent<tk2dTextMesh>().text = "REGRESAR";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "SALIR";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "MOVIMIENTO";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "PAUSA";
				GamestickX.GetComponent<tk2dTextMesh>().text = "Música";
				GamestickY.GetComponent<tk2dTextMesh>().text = "ESTADÍSTICAS";
			}

			
			//French.
		} else if(GameControl.languageSelection == 3){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "Tactile";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "Inclinaison";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "Type de commandes";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "CONTRÔLEUR DE JEU";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
				GamestickA.GetComponent<tk2dTextMesh>().text = "SELECT";
				GamestickB.GetComponent<tk2dTextMesh>().text = "RETOUR";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "QUITTER";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "MOUVEMENT";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "PAUSE";
				GamestickX.GetComponent<tk2dTextMesh>().text = "musique";
				GamestickY.GetComponent<tk2dTextMesh>().text = "Statistiques";
			}

			//German.
		} else if(GameControl.languageSelection == 4){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "Touch";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "Tilt";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			if(!GameControl.gamestickAvailable){
				// The German heading gets no scale, so it keeps whatever scale the last applied
				// language or the scene gave it; the Italian branch does the same.
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "Steuerungsart auswählen";
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "SPIELKONTROLLEUR";
				GamestickA.GetComponent<tk2dTextMesh>().text = "WÄHLEN";
				GamestickB.GetComponent<tk2dTextMesh>().text = "ZURÜCK";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "VERLASSEN";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "BEWEGUNG";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "PAUSE";
				GamestickX.GetComponent<tk2dTextMesh>().text = "musik";
				GamestickY.GetComponent<tk2dTextMesh>().text = "STATS";
			}

			//Italian.
		} else if(GameControl.languageSelection == 5){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "Tocca";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "Inclina";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "Seleziona tipo di comandi";
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "CONTROLLER DI GIOCO";
				GamestickA.GetComponent<tk2dTextMesh>().text = "SELEZIONARE";
				GamestickB.GetComponent<tk2dTextMesh>().text = "INDIETRO";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "USCIRE";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "MOVIMENTO";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "PAUSA";
				GamestickX.GetComponent<tk2dTextMesh>().text = "Música";
				GamestickY.GetComponent<tk2dTextMesh>().text = "STATISTICHE";
			}

			//Portuguese.
		} else if(GameControl.languageSelection == 6){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "Toque";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "Control de\ninclinación";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "Selecciona el tipo de control";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "CONTROLADOR DE JUEGO";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
				GamestickA.GetComponent<tk2dTextMesh>().text = "SELECCIONAR";
				GamestickB.GetComponent<tk2dTextMesh>().text = "REGRESAR";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "SALIR";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "MOVIMIENTO";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "PAUSA";
				GamestickX.GetComponent<tk2dTextMesh>().text = "SOUND";
				GamestickY.GetComponent<tk2dTextMesh>().text = "ESTADÍSTICAS";
			}

			//Brazil.
		} else if(GameControl.languageSelection == 7){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "Toque";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "Giro";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "Selecione o tipo de controle";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "CONTROLADOR DE JOGO";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
				GamestickA.GetComponent<tk2dTextMesh>().text = "SELECIONE";
				GamestickB.GetComponent<tk2dTextMesh>().text = "DE VOLTA";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "SAIR";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "MOVIMIENTO";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "PAUSA";
				GamestickX.GetComponent<tk2dTextMesh>().text = "música";
				GamestickY.GetComponent<tk2dTextMesh>().text = "Estatísticas";
			}

			//Russian.
		} else if(GameControl.languageSelection == 8){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "КАСАНИЕ";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "НАКЛОН";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "ВЫБОР ТИПА УПРАВЛЕНИЯ";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "ДИСПЕТЧЕР ИГРЫ";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
				GamestickA.GetComponent<tk2dTextMesh>().text = "ВЫБОР";
				GamestickB.GetComponent<tk2dTextMesh>().text = "НАЗАД";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "ВЫХОД";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "ДВИЖЕНИЕ";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "ПАУЗА";
				GamestickX.GetComponent<tk2dTextMesh>().text = "МУЗЫКА";
				GamestickY.GetComponent<tk2dTextMesh>().text = "СТАТИСТИКА";
			}

			//Dutch.
		} else if(GameControl.languageSelection == 9){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "Aanraken";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "Kantelen";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "Kies een besturingstype";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "SPEL BESTURING";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
				GamestickA.GetComponent<tk2dTextMesh>().text = "KIEZEN";
				GamestickB.GetComponent<tk2dTextMesh>().text = "TERUG";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "UITGAAN";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "BEWEGING";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "PAUZE";
				GamestickX.GetComponent<tk2dTextMesh>().text = "muziek";
				GamestickY.GetComponent<tk2dTextMesh>().text = "STATS";
			}

			//Japanese.
		} else if(GameControl.languageSelection == 10){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "タッチ\u3000オン";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "ティルト";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "コントロール方法をセレクトしよう";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "ゲームコントローラ";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
				GamestickA.GetComponent<tk2dTextMesh>().text = "選び出す";
				GamestickB.GetComponent<tk2dTextMesh>().text = "禿上がる";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "エグジット";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "動き";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "休止";
				GamestickX.GetComponent<tk2dTextMesh>().text = "ミュージック";
				GamestickY.GetComponent<tk2dTextMesh>().text = "STATS";
			}

			//Korean.
		} else if(GameControl.languageSelection == 11){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "터치. 켜기";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "기울이기 ";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "조정 유형 선택";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "게임 컨트롤러";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
				GamestickA.GetComponent<tk2dTextMesh>().text = "고르다";
				GamestickB.GetComponent<tk2dTextMesh>().text = "타다";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "퇴거하다";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "운동";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "중지";
				GamestickX.GetComponent<tk2dTextMesh>().text = "음악";
				GamestickY.GetComponent<tk2dTextMesh>().text = "통계";
			}			

			//Chinese.
		} else if(GameControl.languageSelection == 12){
			TouchTitle.GetComponent<tk2dTextMesh>().text = "触摸.开";
			TouchTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			TiltTitle.GetComponent<tk2dTextMesh>().text = "倾斜";
			TiltTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			if(!GameControl.gamestickAvailable){
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "选择游戏控制类型";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			} else {
				SelectControlTitle.GetComponent<tk2dTextMesh>().text = "游戏控制器";
				SelectControlTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
				GamestickA.GetComponent<tk2dTextMesh>().text = "选择";
				GamestickB.GetComponent<tk2dTextMesh>().text = "支持";
				GamestickExit.GetComponent<tk2dTextMesh>().text = "退出？";
				GamestickGamePad.GetComponent<tk2dTextMesh>().text = "变动";
				GamestickPause.GetComponent<tk2dTextMesh>().text = "暂停";
				GamestickX.GetComponent<tk2dTextMesh>().text = "音乐";
				GamestickY.GetComponent<tk2dTextMesh>().text = "统计";
			}
		}
	}
	
	//////////////////
	//Menu Selector.//
	//////////////////
	IEnumerator StartDragStages(){
		// Coroutine, so it must be started with StartCoroutine. It raises the shared menu flags,
		// closes the options and extras panels, and re-arms the selection animation at once. Only
		// after the wait does it signal the play selection.
		GameControl.menuPlayOneTime = true;
		GameControl.CloseGameOptions();
		GameControl.CloseGameExtras();
		GameControl.generalButtonPlay = true;
		GameControl.controlTypeSelectionAnimation = true;
		// WaitForSeconds runs on scaled time, so with Time.timeScale at 0 this wait never ends and
		// menuPlaySelection is never set.
		yield return new WaitForSeconds(1.1f);
		// This is set 1.1 seconds after the flags above, which spaces the play selection after the
		// other panels have been closed.
		GameControl.menuPlaySelection = true;
	}
}
