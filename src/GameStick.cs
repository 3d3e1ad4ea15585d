/*
 * Turns gamepad and keyboard input into static request flags that other screen classes read, once
 * per frame. Update reads the D-pad and left-stick axes, snaps the stick to -1, 0 or 1, and then
 * branches on GameControl state: the quit dialog, the main menu, stage select, each game phase, or
 * the store. A direction moves a shared cursor through ControlSelection. That method wraps the
 * cursor within each screen's range and sets GameControl.updateGamestickGlow or
 * updateGamestickShortcuts so the highlight is redrawn. A confirm button raises the "...Pressed"
 * flag picked by the cursor. In the store, the matching "...Unpressed" flag follows 0.1 s later
 * through the RestoreStoreButtons coroutine.
 */
using UnityEngine;
using System.Collections;

public class GameStick : MonoBehaviour
{
	/// <summary>
	/// Text mesh on the same GameObject, fetched in Start and used only to switch its renderer.
	/// </summary>
	private tk2dTextMesh tk2dText;

	/// <summary>
	/// Records what triggered the last action: a button letter ("A", "B", "X", "Y") or, on stage
	/// moves, the name of the target stage.
	/// </summary>
	public static string inputValue;

	/// <summary>
	/// Raw D-pad axes, refreshed each frame outside the OSX editor. They are public static, so
	/// other scripts can read the same values.
	/// </summary>
	public static float padValueX;
	public static float padValueY;
	/// <summary>
	/// Left-stick axes after snapping to exactly -1, 0 or 1, so the `== 1` and `== -1` tests below
	/// act like digital presses.
	/// </summary>
	public static float analogValueX;
	public static float analogValueY;

	/// <summary>
	/// Edge latch shared by every screen. It starts true so the first push acts; a push that acts
	/// clears it, and it is set again only when both D-pad axes read 0. This gives one cursor step
	/// per push instead of one per frame.
	/// </summary>
	public static bool pressedPad = true;
	
	private bool pressedAnalog = true;
	private bool pressedButtons = true;

	/// <summary>
	/// Steering flags, written only while a run is in progress and not paused.
	/// </summary>
	public static bool left;
	public static bool right;
	public static bool down;

	/// <summary>
	/// Cursor index whose meaning depends on the screen. Main menu: columns 3 to 7. Pause and
	/// game-over: buttons 1 to 3, with 4 used for the tag prompt. Store: item index.
	/// </summary>
	public static int controlSelection;
	
	/// <summary>
	/// Sub-item inside the main menu's side columns: 1 to 3 in the column at 3, and 4 or 5 in the
	/// column at 7.
	/// </summary>
	public static int menuSelection;

	public static bool storeSelectionUp;

	/// <summary>
	/// Store shortcut tab, 1 to 4. The value 0 is reached when focus returns to the item area.
	/// </summary>
	public static int controlSelectionShortcuts;

	/// <summary>
	/// Wrap bounds that ControlSelection writes just before stepping controlSelection on game and
	/// store screens.
	/// </summary>
	public static int controlSelectionMax;
	public static int controlSelectionMin;

	/// <summary>
	/// Set when A confirms in the store. It is consumed on a later frame to start
	/// RestoreStoreButtons exactly once.
	/// </summary>
	public static bool restoreStoreButtons;

	/// <summary>
	/// True when the store cursor is on the item list and false when it is on the shortcut tabs. It
	/// decides which switch an A press, and the later release, use.
	/// </summary>
	public static bool rightAreaActive;

	void Start () 
	{
		tk2dText = GetComponent<tk2dTextMesh>();

		// Both branches disable the renderer, so the text stays hidden whatever gamestickAvailable
		// reads.
		if (GameControl.gamestickAvailable)
		{
			tk2dText.renderer.enabled = false;
		}
		else
		{
			tk2dText.renderer.enabled = false;
		}
	}

	void Update () 
	{
		// No input is handled unless a gamestick is available and menuStopAnimations is set.
		if (GameControl.gamestickAvailable && GameControl.menuStopAnimations)
		{
			// While the quit dialog is open it takes all input. B clears quitActive and sets
			// QuitControl.destroy. A, or the right mouse button, quits the application. Nothing
			// else is processed that frame.
			if (GameControl.quitActive)
			{
				if(Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
				{
					QuitControl.destroy = true;
					
					GameControl.quitActive = false;
				}
				else if(Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A) || Input.GetMouseButtonDown(1))
				{
					Application.Quit();
				}
			}
			else
			{
				// In the OSX editor the axis fields are not refreshed, so they keep their last
				// values (0 unless set elsewhere). Only the arrow keys then move the cursor.
				if (Application.platform != RuntimePlatform.OSXEditor)
				{
					padValueX = Input.GetAxisRaw("DPad Left/Right");
					padValueY = Input.GetAxisRaw("DPad Up/Down");
					
					analogValueX = Input.GetAxisRaw("Left Analog X");
					analogValueY = Input.GetAxisRaw("Left Analog Y");

					// Snapping with a 0.5 dead zone. For example, -0.7 becomes -1, 0.3 becomes 0,
					// and exactly 0.5 becomes 1.
					if (analogValueX > -0.5f && analogValueX < 0.5f)
					{
						analogValueX = 0f;
					}
					else if (analogValueX <= -0.5f)
					{
						analogValueX = -1f;
					}
					else if (analogValueX >= 0.5f)
					{
						analogValueX = 1f;
					}

					// Same snapping for the vertical axis. Below, positive Y is paired with
					// DownArrow and negative Y with UpArrow.
					if (analogValueY > -0.5f && analogValueY < 0.5f)
					{
						analogValueY = 0f;
					}
					else if (analogValueY <= -0.5f)
					{
						analogValueY = -1f;
					}
					else if (analogValueY >= 0.5f)
					{
						analogValueY = 1f;
					}
				}

				if (GameControl.menuActive)
				{
					// menuSection 0 is the main menu. An open sub-panel takes only its own
					// buttons, and the cursor code in the final else does not run while one is
					// open.
					if (GameControl.menuSection == 0)
					{
						if (GameControl.soundOptionsActive)
						{
							// On the sound panel, X and Y raise the panel's two toggles, and B
							// raises GameOptions.soundOptionsButtonPressed.
							if (Input.GetKeyDown(KeyCode.JoystickButton3) || Input.GetKeyDown(KeyCode.X))
							{
								inputValue = "X";		
								
								SoundOptions.soundOptionsButtonMusicPressed = true;
							}
							else if(Input.GetKeyDown(KeyCode.JoystickButton4) || Input.GetKeyDown(KeyCode.Y))
							{
								inputValue = "Y";

								SoundOptions.soundOptionsButtonSoundPressed = true;
							}
							else if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";

								GameOptions.soundOptionsButtonPressed = true;
							}							
						}
						else if (GameControl.languageSelectionActive)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
							{
								inputValue = "A";

								LanguageSelection.languageSelectionButtonPressed = true;
							}
							else if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";

								GameOptions.languageButtonPressed = true;
							}
						}
						else if (GameControl.locationServicesActive)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
							{
								inputValue = "A";
								
								LocationServices.locationButtonPressed = true;
							}
							else if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";
								
								GameOptions.locationServicesButtonPressed = true;
							}
						}
						else if (GameControl.creditsActive)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";
								
								Credits.creditsButtonPressed = true;
							}
						}
						else if (GameControl.controlTypeActive)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";
								
								ControlType.controlTypeButtonPressed = true;
							}
						}
						else
						{
							//Move
							if (padValueY == 1 || Input.GetKeyDown(KeyCode.DownArrow) || analogValueY == 1)
							{
								if(pressedPad)
								{
									if (controlSelection == 3 || controlSelection == 7)
									{
										ControlSelection("++");
									}
									
									pressedPad = false;
								}
								
							}
							else if (padValueY == -1 || Input.GetKeyDown(KeyCode.UpArrow) || analogValueY == -1)
							{
								if(pressedPad)
								{
									if (controlSelection == 3 || controlSelection == 7)
									{
										ControlSelection("--");
									}
									pressedPad = false;
								}
								
							}
							else if (padValueX == 1 || Input.GetKeyDown(KeyCode.RightArrow) || analogValueX == 1)
							{
								if(pressedPad)
								{
									// From 3 the cursor is first set to 4, so "+" lands on 5 and
									// column 4 is skipped. From 7, "+" wraps to 3.
									if (controlSelection <= 7)
									{
										if (controlSelection == 3)
										{
											controlSelection = 4;
										}
										
										ControlSelection("+");
									}
									
									pressedPad = false;
								}
								
							}
							else if (padValueX == -1 || Input.GetKeyDown(KeyCode.LeftArrow) || analogValueX == -1)
							{
								if(pressedPad)
								{
									if (controlSelection >= 3)
									{
										// Mirror of the right move: from 5 the cursor is set to 4,
										// so "-" lands on 3. From 3, "-" wraps to 7. Below 3 left
										// does nothing.
										if (controlSelection == 5)
										{
											controlSelection = 4;
										}
										ControlSelection("-");
									}
									
									pressedPad = false;
								}
								
							}
							else
							{
								// Neutral frame, which re-arms the latch. Arrow keys use
								// GetKeyDown and fire for one frame only, so the latch re-arms on
								// the next frame when the pad axes read 0.
								if (padValueX == 0 && padValueY == 0)
								{
									pressedPad = true;
								}

								if (analogValueX == 0 && analogValueY == 0)
								{
									pressedAnalog = true;
								}
							}

							//Buttons
							if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
							{
								inputValue = "A";
								
								if (controlSelection == 3 || controlSelection == 7)
								{
									switch (menuSelection)
									{
									case 1:
										GameOptions.soundOptionsButtonPressed = true;
										break;
									case 2:
										GameOptions.languageButtonPressed = true;
										break;
									case 3:
										GameOptions.locationServicesButtonPressed = true;
										break;
									case 4:
										GameExtras.creditsButtonPressed = true;
										break;
									case 5:
										GameExtras.youTubeButtonPressed = true;
										break;
									}
								}
								else
								{
									switch (controlSelection)
									{
									case 4:
										MenuControl.achievementsButtonPressed = true;
										// Achievements leaves the cursor on 4, while play and
										// store reset it to 0 for the screen they open.
										controlSelection = 4;
										GameControl.updateGamestickGlow = true;
										break;
									case 5:
										MenuControl.playButtonPressed = true;
										controlSelection = 0;
										GameControl.updateGamestickGlow = true;
										break;
									case 6:
										MenuControl.storeButtonPressed = true;
										controlSelection = 0;
										GameControl.updateGamestickGlow = true;
										break;
									}
								}
							}
							else if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";
								
								// B loads the quit prefab from Resources. It sets quitActive so
								// the quit branch at the top handles input from the next frame.
								Instantiate(Resources.Load("Prefabs/QuitPrefab"));
								
								GameControl.quitActive = true;
							}
						}
					}
					else if (GameControl.menuSection == 1)
					{
						if (GameControl.gameStatsActive)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";

								StatsControl.statsControlButtonPressed = true;
							}
						}
						else
						{
							// Left from stage 0 or 1, and right from stage 1 or 2, raise the
							// matching move flag and record the target name. At either end nothing
							// happens. selectedStage itself is not changed here.
							if (padValueX == -1 || Input.GetKeyDown(KeyCode.LeftArrow) || analogValueX == -1)
							{
								if(pressedPad)
								{
									if (GameControl.selectedStage == 0)
									{
										MenuControl.moveRoyalToDragons = true;
										
										inputValue = "DRAGONS";
									}
									else if(GameControl.selectedStage == 1)
									{
										MenuControl.moveDragonsToSacred = true;
										
										inputValue = "SACRED";
									}
									
									pressedPad = false;
								}
								
							}
							else if (padValueX == 1 || Input.GetKeyDown(KeyCode.RightArrow) || analogValueX == 1)
							{
								if(pressedPad)
								{
									if (GameControl.selectedStage == 1)
									{
										MenuControl.moveDragonsToRoyal = true;
										
										inputValue = "ROYAL";
									}
									else if(GameControl.selectedStage == 2)
									{
										MenuControl.moveSacredToDragons = true;
										
										inputValue = "DRAGONS";
									}

									pressedPad = false;
								}
								
							}
							else
							{
								if (padValueX == 0 && padValueY == 0)
								{
									pressedPad = true;
								}
								
								if (analogValueX == 0 && analogValueY == 0)
								{
									pressedAnalog = true;
								}
							}

							//Buttons
							if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
							{
								// A raises the confirm flag for selectedStage 0 or 1. B goes back,
								// and Y opens stats.
								inputValue = "A";
								
								if (GameControl.selectedStage == 0)
								{
									MenuControl.royalCastleButtonPressed = true;
								}
								else if(GameControl.selectedStage == 1)
								{
									MenuControl.dragonsTempleButtonPressed = true;
								}
							}
							else if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";
								
								MenuControl.selectStageBackButtonPressed = true;
							}
							else if (Input.GetKeyDown(KeyCode.JoystickButton4) || Input.GetKeyDown(KeyCode.Y))
							{
								inputValue = "Y";
								
								MenuControl.statsButtonPressed = true;
							}
						}
					}

					// Escape opens the quit dialog from either menu section. The quitActive check
					// keeps a second prefab from being created.
					if (Input.GetKeyDown(KeyCode.Escape) && !GameControl.quitActive)
					{
						Instantiate(Resources.Load("Prefabs/QuitPrefab"));
						
						GameControl.quitActive = true;
					}
				}
				else if (GameControl.gameActive)
				{
					// Game phases are tested in order: not begun; begun but not started; started
					// and running; started and paused; finished.
					if (!GameControl.gameBegin)
					{
						// On the pause overlay, left and right step controlSelection through 1 to
						// 3 with wrap-around.
						if (GameInterfaceControl.pauseActive)
						{
							if (padValueX == 1 || Input.GetKeyDown(KeyCode.RightArrow) || analogValueX == 1)
							{
								if(pressedPad)
								{	
									ControlSelection("+");
									
									pressedPad = false;
								}
								
							}
							else if (padValueX == -1 || Input.GetKeyDown(KeyCode.LeftArrow) || analogValueX == -1)
							{
								if(pressedPad)
								{	
									ControlSelection("-");		
									
									pressedPad = false;
								}
								
							}
							else
							{
								if (padValueX == 0 && padValueY == 0)
								{
									pressedPad = true;
								}
								
								if (analogValueX == 0 && analogValueY == 0)
								{
									pressedAnalog = true;
								}
							}
						}

						if (GameInterfaceControl.pauseActive)
						{
							// A fires the selected pause button (1 resume, 2 home, 3 restart). It
							// then clears pauseActive whatever the selection, so a second A press
							// cannot fire again. B requests resume.
							if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
							{
								inputValue = "A";
								switch (controlSelection)
								{
								case 1:
									PauseControl.resumeButtonPressed = true;
									break;
								case 2:
									PauseControl.homeButtonPressed = true;
									break;
								case 3:
									PauseControl.restartButtonPressed = true;
									break;
								}
								GameInterfaceControl.pauseActive = false;
							}
							else if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";
								
								PauseControl.resumeButtonPressed = true;
							}
						}
						else if(Game_Story.continueGame)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
							{
								inputValue = "A";

								Game_Story.startGame = true;
							}
						}

						// Escape in this phase raises the pause request and the pause overlay as
						// well as opening the quit dialog.
						if (Input.GetKeyDown(KeyCode.Escape) && !GameControl.quitActive)
						{
							GameInterfaceControl.pauseGame = true;

							GameInterfaceControl.pauseActive = true;

							Instantiate(Resources.Load("Prefabs/QuitPrefab"));
							
							GameControl.quitActive = true;
						}
					}
					else if (GameControl.gameBegin && !GameControl.gameStart)
					{
						if (GameInterfaceControl.pauseActive)
						{
							if (padValueX == 1 || Input.GetKeyDown(KeyCode.RightArrow) || analogValueX == 1)
							{
								if(pressedPad)
								{	
									ControlSelection("+");
									
									pressedPad = false;
								}
								
							}
							else if (padValueX == -1 || Input.GetKeyDown(KeyCode.LeftArrow) || analogValueX == -1)
							{
								if(pressedPad)
								{	
									ControlSelection("-");		
									
									pressedPad = false;
								}
								
							}
							else
							{
								if (padValueX == 0 && padValueY == 0)
								{
									pressedPad = true;
								}
								
								if (analogValueX == 0 && analogValueY == 0)
								{
									pressedAnalog = true;
								}
							}
						}
						
						if (GameInterfaceControl.pauseActive)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
							{
								inputValue = "A";
								switch (controlSelection)
								{
								case 1:
									PauseControl.resumeButtonPressed = true;
									break;
								case 2:
									PauseControl.homeButtonPressed = true;
									break;
								case 3:
									PauseControl.restartButtonPressed = true;
									break;
								}
								GameInterfaceControl.pauseActive = false;
							}
							else if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";
								
								PauseControl.resumeButtonPressed = true;
							}
						}
						
						if (Input.GetKeyDown(KeyCode.Escape) && !GameControl.quitActive)
						{
							GameInterfaceControl.pauseGame = true;

							GameInterfaceControl.pauseActive = true;

							Instantiate(Resources.Load("Prefabs/QuitPrefab"));
							
							GameControl.quitActive = true;
						}
					}
					else if (GameControl.gameStart && !GameControl.gamePaused && !GameControl.gameFinished)
					{
						// JoystickButton11 or P requests a pause during play.
						if (Input.GetKeyDown(KeyCode.JoystickButton11) || Input.GetKeyDown(KeyCode.P))
						{
							GameInterfaceControl.pauseGame = true;
						}		

						// Y and X are each shared by two alerts. If both alerts on one button are
						// active, a single press sets both flags.
						if (Game_Alerts.superHeadStartActive)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton4) || Input.GetKeyDown(KeyCode.Y))
							{
								Game_Alerts.buttonSuperHeadStartPressed = true;
							}
						}

						if (Game_Alerts.headStartActive)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton3) || Input.GetKeyDown(KeyCode.X))
							{
								Game_Alerts.buttonHeadStartPressed = true;
							}
						}

						if (Game_Alerts.speedUpRescueActive)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton3) || Input.GetKeyDown(KeyCode.X))
							{
								Game_Alerts.buttonSpeedUpRescuePressed = true;
							}
						}

						// Attack needs no attack already running, its button shown, and at least
						// one weapon available.
						if (!GameControl.johnAttackActive && Game_Alerts.buttonJohnAttackActive && GameControl.weaponsAvailable > 0)
						{
							if (Input.GetKeyDown(KeyCode.JoystickButton4) || Input.GetKeyDown(KeyCode.Y))
							{
								Game_Alerts.buttonJohnAttackPressed = true;
							}
						}

						// The D-pad steers when the stick is neutral, and the stick steers when
						// the D-pad is neutral. If both are off centre, neither branch runs and
						// left/right keep last frame's values.
						if (analogValueX == 0)
						{
							if (padValueX == 1 || Input.GetKeyDown(KeyCode.RightArrow))
							{
								right = true;
								left = false;
							}
							else if (padValueX == -1 || Input.GetKeyDown(KeyCode.LeftArrow))
							{
								left = true;
								right = false;
							}
							else
							{
								left = false;
								right = false;
							}
						}
						else if (padValueX == 0)
						{
							// After snapping the stick is -1, 0 or 1, so the 0.1 threshold acts as
							// "any deflection". An arrow key sets right or left for only the
							// single frame of GetKeyDown.
							if (analogValueX >= 0.1f)
							{
								right = true;
								left = false;
							}
							else if (analogValueX <= -0.1f)
							{
								left = true;
								right = false;
							}
							else
							{
								left = false;
								right = false;
							}
						}

						if (Input.GetKeyDown(KeyCode.Escape) && !GameControl.quitActive)
						{
							GameInterfaceControl.pauseGame = true;
							
							GameInterfaceControl.pauseActive = true;

							Instantiate(Resources.Load("Prefabs/QuitPrefab"));
							
							GameControl.quitActive = true;
						}
					}
					else if (GameControl.gameStart && GameControl.gamePaused && !GameControl.gameFinished)
					{
						if (padValueX == 1 || Input.GetKeyDown(KeyCode.RightArrow) || analogValueX == 1)
						{
							if(pressedPad)
							{	
								ControlSelection("+");
								
								pressedPad = false;
							}
							
						}
						else if (padValueX == -1 || Input.GetKeyDown(KeyCode.LeftArrow) || analogValueX == -1)
						{
							if(pressedPad)
							{	
								ControlSelection("-");		
								
								pressedPad = false;
							}
							
						}
						else
						{
							if (padValueX == 0 && padValueY == 0)
							{
								pressedPad = true;
							}
							
							if (analogValueX == 0 && analogValueY == 0)
							{
								pressedAnalog = true;
							}
						}

						if (GameInterfaceControl.pauseActive)
						{
							// P or JoystickButton11 resumes from the overlay, alongside the A and
							// B handling below.
							if (Input.GetKeyDown(KeyCode.JoystickButton11) || Input.GetKeyDown(KeyCode.P))
							{
								PauseControl.resumeButtonPressed = true;
							}
							else if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
							{
								inputValue = "A";
								switch (controlSelection)
								{
								case 1:
									PauseControl.resumeButtonPressed = true;
									break;
								case 2:
									PauseControl.homeButtonPressed = true;
									break;
								case 3:
									PauseControl.restartButtonPressed = true;
									break;
								}
								GameInterfaceControl.pauseActive = false;
							}
							else if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
							{
								inputValue = "B";
								
								PauseControl.resumeButtonPressed = true;
							}
						}

						// Escape here opens only the quit dialog, because the game is already
						// paused.
						if (Input.GetKeyDown(KeyCode.Escape) && !GameControl.quitActive)
						{
							Instantiate(Resources.Load("Prefabs/QuitPrefab"));
							
							GameControl.quitActive = true;
						}
					}
					else if (GameControl.gameFinished)
					{
						if (padValueX == 1 || Input.GetKeyDown(KeyCode.RightArrow) || analogValueX == 1)
						{
							// While the tag prompt is up, left and right are blocked, though the
							// latch still re-arms on neutral.
							if(pressedPad && !GameOverControl.tagActive)
							{	
								ControlSelection("+");
								
								pressedPad = false;
							}
							
						}
						else if (padValueX == -1 || Input.GetKeyDown(KeyCode.LeftArrow) || analogValueX == -1)
						{
							if(pressedPad && !GameOverControl.tagActive)
							{	
								ControlSelection("-");		
								
								pressedPad = false;
							}
							
						}
						else
						{
							if (padValueX == 0 && padValueY == 0)
							{
								pressedPad = true;
							}
							
							if (analogValueX == 0 && analogValueY == 0)
							{
								pressedAnalog = true;
							}
						}

						if (GameOverControl.tagActive)
						{
							// On the tag prompt, A raises tagButtonPressed only when the cursor is
							// on 4. It clears tagActive either way, so any other selection just
							// dismisses the prompt.
							if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
							{
								inputValue = "A";

								if (controlSelection == 4)
								{
									GameOverControl.tagButtonPressed = true;
								}

								GameOverControl.tagActive = false;
							}
						}
						else if (GameOverControl.buttonsAreaActive)
						{
							// The game-over buttons map 1 restart, 2 home, 3 store. Like the tag
							// prompt, the area flag is cleared after one A press.
							if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
							{
								inputValue = "A";
								
								switch (controlSelection)
								{
								case 1:
									GameOverControl.restartButtonPressed = true;
									break;
								case 2:
									GameOverControl.homeButtonPressed = true;
									break;
								case 3:
									GameOverControl.storeButtonPressed = true;
									break;
								}
								
								GameOverControl.buttonsAreaActive = false;
							}
						}
						else if (Game_Alerts.reviveActive)
						{
							// Revive is offered only when neither the tag prompt nor the button
							// area is active. Y accepts it and clears reviveActive.
							if (Input.GetKeyDown(KeyCode.JoystickButton4) || Input.GetKeyDown(KeyCode.Y))
							{
								Game_Alerts.buttonRevivePressed = true;

								Game_Alerts.reviveActive = false;
							}
						}

						if (Input.GetKeyDown(KeyCode.Escape) && !GameControl.quitActive)
						{
							Instantiate(Resources.Load("Prefabs/QuitPrefab"));
							
							GameControl.quitActive = true;
						}
					}
				}
				else if (GameControl.storeActive)
				{
					// In the store, up and down step the item cursor ("+"/"-"), while right and
					// left move across the shortcut tabs ("++"/"--").
					if (padValueY == 1 || Input.GetKeyDown(KeyCode.DownArrow) || analogValueY == 1)
					{
						if(pressedPad)
						{
							ControlSelection("+");
							
							pressedPad = false;
						}						
					}
					else if (padValueY == -1 || Input.GetKeyDown(KeyCode.UpArrow) || analogValueY == -1)
					{
						if(pressedPad)
						{
							ControlSelection("-");
							
							pressedPad = false;
						}						
					}
					else if (padValueX == 1 || Input.GetKeyDown(KeyCode.RightArrow) || analogValueX == 1)
					{
						if(pressedPad)
						{
							ControlSelection("++");
							
							pressedPad = false;
						}
						
					}
					else if (padValueX == -1 || Input.GetKeyDown(KeyCode.LeftArrow) || analogValueX == -1)
					{
						if(pressedPad)
						{
							ControlSelection("--");			
							
							pressedPad = false;
						}
						
					}
					else
					{
						if (padValueX == 0 && padValueY == 0)
						{
							pressedPad = true;
						}
						
						if (analogValueX == 0 && analogValueY == 0)
						{
							pressedAnalog = true;
						}
					}
					
					// B goes back. A fires the item switch when rightAreaActive is true and the
					// shortcut switch otherwise, then arms restoreStoreButtons.
					if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.B))
					{
						inputValue = "B";
						
						StoreControl.buttonBackPressed = true;
					}
					else if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.A))
					{
						inputValue = "A";

						if (rightAreaActive)
						{
							switch (controlSelection)
							{
							case 0:
								StoreControl.speedUpRescueButtonPressed = true;
								break;
							case 1:
								StoreControl.shieldButtonPressed = true;
								break;
							case 2:
								StoreControl.sweetButtonPressed = true;
								break;
							case 3:
								StoreControl.cannonButtonPressed = true;
								break;
							case 4:
								StoreControl.luckyButtonPressed = true;
								break;
							case 5:
								StoreControl.superButtonPressed = true;
								break;
							case 6:
								StoreControl.magnetButtonPressed = true;
								break;
							case 7:
								StoreControl.reviveButtonPressed = true;
								break;
							case 8:
								StoreControl.headStartButtonPressed = true;
								break;
							case 9:
								StoreControl.superHeadStartButtonPressed = true;
								break;
							case 10:
								StoreControl.missionOneButtonPressed = true;
								break;
							case 11:
								StoreControl.missionTwoButtonPressed = true;
								break;
							case 12:
								StoreControl.missionThreeButtonPressed = true;
								break;
							case 13:
								StoreControl.squirrelButtonPressed = true;
								break;
							case 14:
								StoreControl.pigButtonPressed = true;
								break;
							case 15:
								StoreControl.frogButtonPressed = true;
								break;
							case 16:
								StoreControl.koalaButtonPressed = true;
								break;
							case 17:
								StoreControl.hippoButtonPressed = true;
								break;
							case 18:
								StoreControl.pandaButtonPressed = true;
								break;
							case 19:
								StoreControl.yetiButtonPressed = true;
								break;
							case 20:
								StoreControl.hipsterButtonPressed = true;
								break;
							case 21:
								StoreControl.moustacheButtonPressed = true;
								break;
							case 23:
								StoreControl.inAppOneButtonPressed = true;
								break;
							case 24:
								StoreControl.inAppTwoButtonPressed = true;
								break;
							case 25:
								StoreControl.inAppThreeButtonPressed = true;
								break;
							case 26:
								StoreControl.inAppFourButtonPressed = true;
								break;
							case 27:
								StoreControl.inAppFiveButtonPressed = true;
								break;
							}
						}
						else
						{
							switch (controlSelectionShortcuts)
							{
							case 1:
								StoreControl.powersShortcutPressed = true;
								break;
							case 2:
								StoreControl.utilitiesShortcutPressed = true;
								break;
							case 3:
								StoreControl.customsShortcutPressed = true;
								break;
							case 4:
								StoreControl.inAppShortcutPressed = true;
								break;
							}
						}
						
						restoreStoreButtons = true;
					}
					else if (restoreStoreButtons)
					{
						StartCoroutine(RestoreStoreButtons());
						
						restoreStoreButtons = false;
					}

					if (Input.GetKeyDown(KeyCode.Escape) && !GameControl.quitActive)
					{
						Instantiate(Resources.Load("Prefabs/QuitPrefab"));
						
						GameControl.quitActive = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// After 0.1 s, raises the "...Unpressed" flag that mirrors the "...Pressed" flag set on A. It
	/// reads rightAreaActive, controlSelection and controlSelectionShortcuts when the wait ends,
	/// not when A was pressed, so the flag follows wherever the cursor is at that moment.
	/// </summary>
	IEnumerator RestoreStoreButtons () 
	{
		yield return new WaitForSeconds(0.1f);
		
		if (rightAreaActive)
		{
			switch (controlSelection)
			{
			case 0:
				StoreControl.speedUpRescueButtonUnpressed = true;
				break;
			case 1:
				StoreControl.shieldButtonUnpressed = true;
				break;
			case 2:
				StoreControl.sweetButtonUnpressed = true;
				break;
			case 3:
				StoreControl.cannonButtonUnpressed = true;
				break;
			case 4:
				StoreControl.luckyButtonUnpressed = true;
				break;
			case 5:
				StoreControl.superButtonUnpressed = true;
				break;
			case 6:
				StoreControl.magnetButtonUnpressed = true;
				break;
			case 7:
				StoreControl.reviveButtonUnpressed = true;
				break;
			case 8:
				StoreControl.headStartButtonUnpressed = true;
				break;
			case 9:
				StoreControl.superHeadStartButtonUnpressed = true;
				break;
			case 10:
				StoreControl.missionOneButtonUnpressed = true;
				break;
			case 11:
				StoreControl.missionTwoButtonUnpressed = true;
				break;
			case 12:
				StoreControl.missionThreeButtonUnpressed = true;
				break;
			case 13:
				StoreControl.squirrelButtonUnpressed = true;
				break;
			case 14:
				StoreControl.pigButtonUnpressed = true;
				break;
			case 15:
				StoreControl.frogButtonUnpressed = true;
				break;
			case 16:
				StoreControl.koalaButtonUnpressed = true;
				break;
			case 17:
				StoreControl.hippoButtonUnpressed = true;
				break;
			case 18:
				StoreControl.pandaButtonUnpressed = true;
				break;
			case 19:
				StoreControl.yetiButtonUnpressed = true;
				break;
			case 20:
				StoreControl.hipsterButtonUnpressed = true;
				break;
			case 21:
				StoreControl.moustacheButtonUnpressed = true;
				break;
			case 23:
				StoreControl.inAppOneButtonUnpressed = true;
				break;
			case 24:
				StoreControl.inAppTwoButtonUnpressed = true;
				break;
			case 25:
				StoreControl.inAppThreeButtonUnpressed = true;
				break;
			case 26:
				StoreControl.inAppFourButtonUnpressed = true;
				break;
			case 27:
				StoreControl.inAppFiveButtonUnpressed = true;
				break;
			}
		}
		else
		{
			switch (controlSelectionShortcuts)
			{
			case 1:
				StoreControl.powersShortcutUnpressed = true;
				break;
			case 2:
				StoreControl.utilitiesShortcutUnpressed = true;
				break;
			case 3:
				StoreControl.customsShortcutUnpressed = true;
				break;
			case 4:
				StoreControl.inAppShortcutUnpressed = true;
				break;
			}
		}
	}

	/// <summary>
	/// Moves the shared cursor for the current screen. "+" and "-" step controlSelection. "++" and
	/// "--" move along the secondary axis: menuSelection in the main menu, shortcut tabs in the
	/// store. Each screen's wrap rule is applied in turn, and only the branch matching `side`
	/// changes anything.
	/// </summary>
	private void ControlSelection(string side)
	{
		if (GameControl.menuActive)
		{
			if (GameControl.menuSection == 0)
			{
				// Main-menu columns run 3 to 7 and wrap. For example, "+" at 7 gives 3, and "-" at
				// 3 gives 7.
				if (side == "+" && controlSelection < 7)
				{
					controlSelection ++;
				}
				else if (side == "+")
				{
					controlSelection = 3;
				}
				
				if (side == "-" && controlSelection > 3)
				{
					controlSelection --;
				}
				else if (side == "-")
				{
					controlSelection = 7;
				}

				// Landing on a column opens or closes the side panels. Landing on 3 opens options;
				// via "+" it is a wrap from 7, so extras is closed first. Landing on 7 opens
				// extras; via "-" it is a wrap from 3, so options is closed first. Landing on 4 or
				// 5 closes options, and landing on 6 closes extras.
				if (side == "+" || side == "-")
				{
					switch (controlSelection)
					{
					case 3:
						if (side == "-")
						{
							MenuControl.optionsButtonPressed = true;
						}
						else if (side == "+")
						{
							GameControl.CloseGameExtras();
							
							MenuControl.optionsButtonPressed = true;
						}
						// Entering the options column puts menuSelection on 3, and entering the
						// extras column puts it on 5, the last item of each.
						menuSelection = 3;
						break;
					case 4:
						GameControl.CloseGameOptions();
						break;
					case 5:
						GameControl.CloseGameOptions();
						break;
					case 6:
						GameControl.CloseGameExtras();
						break;
					case 7:
						if (side == "+")
						{
							MenuControl.extrasButtonsPressed = true;
						}
						else if (side == "-")
						{
							GameControl.CloseGameOptions();
							
							MenuControl.extrasButtonsPressed = true;
						}
						menuSelection = 5;
						break;
					}
				}

				// In the options column menuSelection cycles 1 to 3: "++" at 3 gives 1, and "--"
				// at 1 gives 3. In the extras column both "++" and "--" toggle between 4 and 5.
				if (side == "++" && controlSelection == 3)
				{
					if (menuSelection < 3)
					{
						menuSelection ++;
					}
					else
					{
						menuSelection = 1;
					}
				}
				else if (side == "++" && controlSelection == 7)
				{
					if (menuSelection == 4)
					{
						menuSelection = 5;
					}
					else if (menuSelection == 5)
					{
						menuSelection = 4;
					}
				}

				if (side == "--" && controlSelection == 3)
				{
					if (menuSelection > 1)
					{
						menuSelection --;
					}
					else
					{
						menuSelection = 3;
					}
				}
				else if (side == "--" && controlSelection == 7)
				{
					if (menuSelection == 4)
					{
						menuSelection = 5;
					}
					else if (menuSelection == 5)
					{
						menuSelection = 4;
					}
				}
			}

			// The highlight is refreshed after every menu call, even when no value changed.
			GameControl.updateGamestickGlow = true;
		}
		else if (GameControl.gameActive)
		{
			// Each game phase uses bounds 1 to 3 with wrap-around. If the tag prompt left the
			// cursor on 4, "+" wraps to 1 (4 is not below 3) and "-" steps to 3.
			if (!GameControl.gameBegin)
			{
				controlSelectionMin = 1;
				controlSelectionMax = 3;
				
				if (side == "+" && controlSelection < controlSelectionMax)
				{
					controlSelection ++;
				}
				else if (side == "+")
				{
					controlSelection = controlSelectionMin;
				}
				
				if (side == "-" && controlSelection > controlSelectionMin)
				{
					controlSelection --;
				}
				else if (side == "-")
				{
					controlSelection = controlSelectionMax;
				}
			}
			else if (GameControl.gameBegin && !GameControl.gameStart)
			{
				controlSelectionMin = 1;
				controlSelectionMax = 3;
				
				if (side == "+" && controlSelection < controlSelectionMax)
				{
					controlSelection ++;
				}
				else if (side == "+")
				{
					controlSelection = controlSelectionMin;
				}
				
				if (side == "-" && controlSelection > controlSelectionMin)
				{
					controlSelection --;
				}
				else if (side == "-")
				{
					controlSelection = controlSelectionMax;
				}
			}
			else if (GameControl.gameStart && GameControl.gamePaused && !GameControl.gameFinished)
			{
				controlSelectionMin = 1;
				controlSelectionMax = 3;
				
				if (side == "+" && controlSelection < controlSelectionMax)
				{
					controlSelection ++;
				}
				else if (side == "+")
				{
					controlSelection = controlSelectionMin;
				}
				
				if (side == "-" && controlSelection > controlSelectionMin)
				{
					controlSelection --;
				}
				else if (side == "-")
				{
					controlSelection = controlSelectionMax;
				}
			}
			else if (GameControl.gameFinished)
			{
				controlSelectionMin = 1;
				controlSelectionMax = 3;
				
				if (side == "+" && controlSelection < controlSelectionMax)
				{
					controlSelection ++;
				}
				else if (side == "+")
				{
					controlSelection = controlSelectionMin;
				}
				
				if (side == "-" && controlSelection > controlSelectionMin)
				{
					controlSelection --;
				}
				else if (side == "-")
				{
					controlSelection = controlSelectionMax;
				}
			}

			GameControl.updateGamestickGlow = true;
		}
		else if (GameControl.storeActive)
		{
			// Store items wrap between 1 and 21. Any "+" or "-" also returns focus to the item
			// area and refreshes the glow.
			controlSelectionMin = 1;
			controlSelectionMax = 21;
			
			if (side == "+" && controlSelection < controlSelectionMax)
			{
				controlSelection ++;
			}
			else if (side == "+")
			{
				controlSelection = controlSelectionMin;
			}
			
			if (side == "-" && controlSelection > controlSelectionMin)
			{
				controlSelection --;
			}
			else if (side == "-")
			{
				controlSelection = controlSelectionMax;
			}

			if (side == "+" || side == "-")
			{
				GameControl.updateGamestickGlow = true;
				
				rightAreaActive = true;
			}
			
			// Right cycles the tabs 0→1→2→3, then back to 0 with item focus; 4 also goes to 1. The
			// chain uses else-if so that, for example, 2 becomes 3 and stops rather than falling
			// through to the 3→0 case in the same call.
			if (side == "++" && controlSelectionShortcuts > 0 && controlSelectionShortcuts < 3)
			{
				controlSelectionShortcuts ++;

				rightAreaActive = false;
				
				GameControl.updateGamestickShortcuts = true;
			}
			else if (side == "++" && controlSelectionShortcuts == 3)
			{
				controlSelectionShortcuts = 0;
				 
				rightAreaActive = true;
				
				GameControl.updateGamestickGlow = true;
			}
			else if (side == "++" && controlSelectionShortcuts == 0)
			{
				controlSelectionShortcuts = 1;

				rightAreaActive = false;
				
				GameControl.updateGamestickShortcuts = true;
			}
			else if (side == "++" && controlSelectionShortcuts == 4)
			{
				controlSelectionShortcuts = 1;
				
				rightAreaActive = false;
				
				GameControl.updateGamestickShortcuts = true;
			}
			
			// Left cycles 3→2→1, then to 4 with item focus; 4 goes to 3 and 0 goes to 3. Tab moves
			// set updateGamestickShortcuts, while a return to the items sets updateGamestickGlow
			// instead.
			if (side == "--" && controlSelectionShortcuts > 1 && controlSelectionShortcuts < 4)
			{
				controlSelectionShortcuts --;

				rightAreaActive = false;
				
				GameControl.updateGamestickShortcuts = true;
			}
			else if (side == "--" && controlSelectionShortcuts == 1)
			{
				controlSelectionShortcuts = 4;
				
				rightAreaActive = true;
				
				GameControl.updateGamestickGlow = true;
			}
			else if (side == "--" && controlSelectionShortcuts == 4)
			{
				controlSelectionShortcuts = 3;

				rightAreaActive = false;
				
				GameControl.updateGamestickShortcuts = true;
			}
			else if (side == "--" && controlSelectionShortcuts == 0)
			{
				controlSelectionShortcuts = 3;

				rightAreaActive = false;
				
				GameControl.updateGamestickShortcuts = true;
			}
		}
	}
}
