/*
 * Runs the pause screen of a game scene. It fills the screen's texts from the current score,
 * coins, distance and multiplier in the selected language, turns touch taps into one of three
 * actions, and lights one button for gamestick selection. Awake looks up child transforms by fixed
 * paths. Start localizes the texts and sets the first gamestick highlight. Update reads touches
 * into three public static flags and runs at most one handler per frame. Each handler shows the
 * pressed sprite, clears pauseActive and its own flag, and starts a coroutine that sets
 * Time.timeScale to 1 before resuming play or loading a scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Attached to a GameObject whose children include Missions and Scores. Every path used in Awake is
/// resolved relative to this object's transform.
/// </summary>
public class PauseControl : MonoBehaviour
{
    // This class controls all Pause texts and Buttons functionalities

    GameObject pauseScreen;
    /// <summary>
    /// Parent groups of the two panels. Start moves them sideways when GameControl.deviceVersion5
    /// is set.
    /// </summary>
    Transform Missions, Scores;
	/// <summary>
	/// The three press flags are public and static, so every instance shares them and any script
	/// can set them. Update acts on them whatever set them, and each handler clears only its own
	/// flag.
	/// </summary>
	public static bool homeButtonPressed;
	/// <summary>
	/// Button is the transform whose collider the touch raycast matches, and whose sprite is shown
	/// when pressed. Glossy is hidden on press. Glow marks the gamestick selection, and the last
	/// one holds the gamestick label. Glow and label are looked up only when deviceVersion is not
	/// 0, so they stay null otherwise.
	/// </summary>
	Transform ButtonRestart, ButtonRestartGlossy, ButtonRestartGlow, ButtonRestartText;
	public static bool resumeButtonPressed;
	Transform ButtonHome, ButtonHomeGlossy, ButtonHomeGlow, ButtonHomeText;
	public static bool restartButtonPressed;
	Transform ButtonResume, ButtonResumeGlossy, ButtonResumeGlow, ButtonResumeText;

    /// <summary>
    /// Text-mesh transforms that UpdatePauseTexts rewrites. Each must carry a tk2dTextMesh
    /// component.
    /// </summary>
    Transform ScoreTitle, Score, CoinsTitle, Coins, DistanceTitle, Distance, Multiplier, MissionsTitle, GamePausedTitle1, GamePausedTitle2;
    /// <summary>
    /// Filled once in Awake from a scene-wide tag search. It holds only objects that were active at
    /// that moment and is not refreshed later. Each of these gets the selected title font.
    /// </summary>
    GameObject[] TitleTextObjects;
    /// <summary>
    /// Filled the same way as TitleTextObjects, from the TextNumber tag. These objects keep their
    /// font and are only committed.
    /// </summary>
    GameObject[] NumberText;

    /// <summary>
    /// Resolves every reference in Awake so that Start, which runs after all Awake calls, can use
    /// them. A missing child path gives null, and the first use of that reference in Start or
    /// Update would throw.
    /// </summary>
    void Awake ()
    {
        Missions = transform.FindChild("Missions");
        Scores = transform.FindChild("Scores");

        // Each stat has a Title child and a value child under Scores/StatsArea. The Meters group
        // holds the distance.
        ScoreTitle = transform.FindChild("Scores/StatsArea/Score/Title");
        Score = transform.FindChild("Scores/StatsArea/Score/Score");
        CoinsTitle = transform.FindChild("Scores/StatsArea/Coins/Title");
        Coins = transform.FindChild("Scores/StatsArea/Coins/Score");
        DistanceTitle = transform.FindChild("Scores/StatsArea/Meters/Title");
        Distance = transform.FindChild("Scores/StatsArea/Meters/Score");
        // The multiplier badge lives under the missions panel, not the scores panel.
        Multiplier = transform.FindChild("Missions/MultiplierBadge/Multiplier");
        MissionsTitle = transform.FindChild("Missions/MissionsTitle");
        // The pause title spans two text objects. UpdatePauseTexts fills both, or fills the first
        // and clears the second.
        GamePausedTitle1 = transform.FindChild("Scores/GamePausedTitle1");
        GamePausedTitle2 = transform.FindChild("Scores/GamePausedTitle2");

        // GameObject.FindGameObjectsWithTag searches the whole scene, not only this object's
        // children, so any active object with these tags is included.
        TitleTextObjects = GameObject.FindGameObjectsWithTag("TitleTextObject");
        NumberText = GameObject.FindGameObjectsWithTag("TextNumber");

	    // The buttons and their glossy overlays are looked up on every device version. The touch
	    // hit test and the three pressed handlers rely on these six.
	    ButtonRestart = transform.FindChild("Scores/Restart/Button");
	    ButtonRestartGlossy = transform.FindChild("Scores/Restart/Glossy");
	    ButtonHome = transform.FindChild("Scores/Home/Button");
	    ButtonHomeGlossy = transform.FindChild("Scores/Home/Glossy");
	    ButtonResume = transform.FindChild("Scores/Resume/Button");
	    ButtonResumeGlossy = transform.FindChild("Scores/Resume/Glossy");

	    // Start touches the glow transforms only under this same check. Update and
	    // UpdatePauseTexts use the glow and label transforms under GameControl.gamestickAvailable
	    // instead.
	    if (GameControl.deviceVersion != 0)
	    {
		    ButtonRestartGlow = transform.FindChild("Scores/Restart/Glow");
		    ButtonRestartText = transform.FindChild("Scores/Restart/Restart");
		    ButtonHomeGlow = transform.FindChild("Scores/Home/Glow");
		    ButtonHomeText = transform.FindChild("Scores/Home/Home");
		    ButtonResumeGlow = transform.FindChild("Scores/Resume/Glow");
		    ButtonResumeText = transform.FindChild("Scores/Resume/Resume");
	    }
	}

    // Use this for initialization
    void Start ()
    {
        GameControl.UpdateLanguageMissions();

        // Runs once at Start, so the shown score, coins and distance are the values at the moment
        // the pause screen appears. They are not refreshed while it stays open.
        UpdatePauseTexts();
        
        if(GameControl.deviceVersion5)
        {
            // Only x changes, and y and z are kept. These are world positions, so Missions ends at
            // x = -0.36 and Scores at x = 0.22 wherever their parent sits.
            Missions.position = new Vector3(-0.36f, Missions.position.y, Missions.position.z);
            Scores.position = new Vector3(0.22f, Scores.position.y, Scores.position.z);
        }

        // Activate Text and TextGlow according to the Gamestick state
	    if (GameControl.deviceVersion != 0)
	    {
		    // All glows start hidden. With a gamestick, Update lights one of them from the next
		    // frame on.
		    ButtonRestartGlow.renderer.enabled = false;
		    ButtonHomeGlow.renderer.enabled = false;
		    ButtonResumeGlow.renderer.enabled = false;
	    }
        if (GameControl.gamestickAvailable)
        {
	        // Update maps selection 1 to the resume glow, so a gamestick user starts on resume.
	        // Selection 2 is home and 3 is restart.
	        GameStick.controlSelection = 1;

		    // The labels are shown only with a gamestick. This matches UpdatePauseTexts, which
		    // writes the label texts under the same condition.
		    ButtonRestartText.renderer.enabled = true;
			ButtonHomeText.renderer.enabled = true;
			ButtonResumeText.renderer.enabled = true;
        }
        else
        {
	        // A selection of 0 matches none of the glow cases in Update, so no glow is lit.
	        GameStick.controlSelection = 0;
        }
    }

    // Update is called once per frame
    void Update ()
    {
        // Check if any button was pressed according to Touch
		for(int i = 0; i < Input.touchCount; ++i)
		{
			// Only touches that begin this frame count, so holding a finger does not repeat the
			// press. Nothing registers once a handler has cleared
			// GameInterfaceControl.pauseActive.
			if (Input.GetTouch(i).phase == TouchPhase.Began && GameInterfaceControl.pauseActive)
			{
			    RaycastHit hit;
			    // Casts from Camera.main through the touch point. The first collider hit decides,
			    // so any collider in front of a button takes the hit instead.
			    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
			    // Physics.Raycast returns false when nothing lies within 300 units, and the touch
			    // is then ignored.
			    if (Physics.Raycast(ray, out hit, 300))
				{
				    // Only the three Button child transforms are matched, and a hit on any other
				    // collider sets nothing. Several touches in one frame can set several flags.
				    if (hit.collider.transform == ButtonHome)
				    {
					    homeButtonPressed = true;
				    }
				    else if (hit.collider.transform == ButtonResume)
				    {
					    resumeButtonPressed = true;
                    }
				    else if (hit.collider.transform == ButtonRestart)
				    {
					    restartButtonPressed = true;
				    }
			    }
			}
		}

        // Launch functionality of the buttons pressed
	    if (homeButtonPressed)
	    {
		    // The else-if chain runs one handler per frame, in the order home, resume, restart.
		    // Each handler clears only its own flag. Another flag set in the same frame stays set,
		    // and its handler runs on a later frame.
		    HomeButtonPressed();
	    }
	    else if (resumeButtonPressed)
	    {
		    ResumeButtonPressed();
	    }
	    else if (restartButtonPressed)
	    {
		    RestartButtonPressed();
	    }

        // Check if any button was selected according to Gamestick
	    if (GameControl.gamestickAvailable)
	    {
		    // Selections 1 to 3 make exactly one glow visible. Any other value leaves the glows as
		    // they were.
		    if (GameStick.controlSelection == 1)
		    {
			    // Selection 1 lights resume, 2 lights home and 3 lights restart. This order
			    // differs from the order of the flag checks above.
			    ButtonResumeGlow.renderer.enabled = true;
			    ButtonHomeGlow.renderer.enabled = false;
			    ButtonRestartGlow.renderer.enabled = false;
		    }
		    else if (GameStick.controlSelection == 2)
		    {
			    ButtonResumeGlow.renderer.enabled = false;
			    ButtonHomeGlow.renderer.enabled = true;
			    ButtonRestartGlow.renderer.enabled = false;
		    }
		    else if (GameStick.controlSelection == 3)
		    {
			    ButtonResumeGlow.renderer.enabled = false;
			    ButtonHomeGlow.renderer.enabled = false;
			    ButtonRestartGlow.renderer.enabled = true;
			}
	    }
    }

    /// <summary>
    /// Follows the pattern shared by the three handlers: show the pressed sprite, raise
    /// generalButtonPlay, start the coroutine, then clear pauseActive and the flag.
    /// </summary>
    void HomeButtonPressed()
    {
        // Enabling Button's renderer and hiding Glossy gives the pressed look. Both children must
        // have a tk2dSprite.
        ButtonHome.GetComponent<tk2dSprite>().renderer.enabled = true;
        ButtonHomeGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;

        // A flag read elsewhere. This class only sets it and never clears it.
        GameControl.generalButtonPlay = true;

        // Unity runs a coroutine synchronously up to its first yield. So by the time
        // StartCoroutine returns, Time.timeScale is already 1 and GameControl.UpdatePlayingTime
        // has run.
        StartCoroutine(LoadHome());

        // Clearing pauseActive stops Update from accepting new touches. A second tap during the
        // coroutine's short wait therefore cannot set another flag through touch.
        GameInterfaceControl.pauseActive = false;
        homeButtonPressed = false;
    }

    void ResumeButtonPressed()
    {
        // Set only on resume. The home and restart paths leave it unchanged.
        GameInterfaceControl.gamestickJoystickValidation = true;

        ButtonResume.GetComponent<tk2dSprite>().renderer.enabled = true;
        ButtonResumeGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;

        GameControl.generalButtonPlay = true;

        // The object tagged Pause_Screen is destroyed inside Resume after a short wait, not here.
        StartCoroutine(Resume());

        GameInterfaceControl.pauseActive = false;
        resumeButtonPressed = false;
    }

    void RestartButtonPressed()
    {
        ButtonRestart.GetComponent<tk2dSprite>().renderer.enabled = true;
        ButtonRestartGlossy.GetComponent<tk2dSprite>().renderer.enabled = false;

        GameControl.generalButtonPlay = true;

        // Works like the home path, but LoadGame picks a game scene by device version instead of
        // loading the Loader scene.
        StartCoroutine(LoadGame());

        GameInterfaceControl.pauseActive = false;
        restartButtonPressed = false;
    }
    
    /// <summary>
    /// Picks one of twelve blocks by GameControl.languageSelection, and each block writes the same
    /// set of titles, values and scales. Any other value leaves those texts as they were, but the
    /// multiplier and the fonts below are still applied.
    /// </summary>
    void UpdatePauseTexts()
    {
        // Determine which texts are to be displayed (according to the chosen language)
        if (GameControl.languageSelection == 1)
        {
            // Scales are uniform on all three axes. Title lines get smaller scales in some blocks,
            // for example 0.49 for the long second line in block 9.
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "missions";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "game";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = "paused";
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "score:";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            // "n0" formats with group separators and no decimals, using the current culture. For
            // example, 12345 becomes "12,345" under an English culture.
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "coins:";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "distance:";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            // The unit suffix is appended with no space, so 1500 meters shows "1,500mts". The
            // suffix differs between blocks.
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "mts";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
		    // The label texts are written only with a gamestick. The label transforms exist only
		    // for nonzero device versions and are made visible in Start under this same condition.
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "RESTART";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "HOME";
				ButtonResumeText.GetComponent<tk2dTextMesh>().text = "RESUME";
            }
        }
        else if (GameControl.languageSelection == 2)
        {
            // Blocks 2 and 6 write the same titles and labels. They differ only in the distance
            // suffix, "mts" versus "MTS".
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "misiones";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "juego en";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(0.83f, 0.83f, 0.83f);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = "pausa";
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "puntuación";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "monedas";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "distancia";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "mts";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "EMPEZAR DE NUEVO";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "INICIO";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "REANUDAR";
		    }
	    }
        else if (GameControl.languageSelection == 3)
        {
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "missions";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "partie";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = "en pause";
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(0.83f, 0.83f, 0.83f);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "score";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "pièces";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "distance";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "m";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "REPRISE";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "ACCUEIL";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "REPRENDRE";
            }
        }
        else if (GameControl.languageSelection == 4)
        {
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "missionen";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "spiel";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = "angehalten";
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(0.77f, 0.77f, 0.77f);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "punkte";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "münzen";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "entfernung";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "m";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "NEUSTART";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "ZUHAUSE";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "RESÜMEE";
            }
        }
        else if (GameControl.languageSelection == 5)
        {
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "missioni";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "igioco in";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(0.79f, 0.79f, 0.79f);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = "pausa";
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "punteggio";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "monete";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "distanza";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "m";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "NUOVO INIZIO";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "CASA";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "RIPRENDI";
            }
        }
        else if (GameControl.languageSelection == 6)
        {
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "misiones";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "juego en";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(0.83f, 0.83f, 0.83f);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = "pausa";
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "puntuación";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "monedas";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "distancia";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "MTS";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "EMPEZAR DE NUEVO";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "INICIO";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "REANUDAR";
            }
        }
        else if (GameControl.languageSelection == 7)
        {
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "missões";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "jogo";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = "pausado";
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(0.84f, 0.84f, 0.84f);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "pontuação";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "moedas";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "distância";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "M";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "REINICIE";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "PÁGINA PRINCIPAL";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "RESUMO";
            }
        }
        else if (GameControl.languageSelection == 8)
        {
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "МИССИИ";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "ПАУЗА";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            // Blocks 8, 10, 11 and 12 put the whole title on the first line and set the second to
            // string.Empty. Without that assignment, the second line would keep whatever text it
            // had before.
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = string.Empty;
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "СЧЕТ";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "МОНЕТЫ";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "РАССТОЯНИЕ";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "M";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "ПЕРЕЗАГРУЖАТЬ";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "ГЛАВНАЯ";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "РЕЗЮМЕ";
            }
        }
        else if (GameControl.languageSelection == 9)
        {
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "missies";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "spel";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = "spelgepauzeerd";
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(0.49f, 0.49f, 0.49f);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "score";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "munten";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "afstand";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "m.";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "HERSTART";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "HUIS";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "HERVATTEN";
            }
        }
        else if (GameControl.languageSelection == 10)
        {
            // In blocks 10 to 12, stat titles and values use 0.5 instead of 0.45. Blocks 11 and 12
            // also keep the missions title at full scale 1 instead of 0.75.
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "ミッション";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "ゲーム一時停止";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = string.Empty;
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "スコア";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "コイン";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "距離";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "メートル";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "再起動";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "家";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "再開する";
            }
        }
        else if (GameControl.languageSelection == 11)
        {
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "미션";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(1f, 1f, 1f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "일시 정지";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(1f, 1f, 1f);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = string.Empty;
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "점수";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "코인";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "거리";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "미터";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "다시 시작";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "홈";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "계속";
            }
        }
        else if (GameControl.languageSelection == 12)
        {
            MissionsTitle.GetComponent<tk2dTextMesh>().text = "任务";
            MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(1f, 1f, 1f);
            GamePausedTitle1.GetComponent<tk2dTextMesh>().text = "比赛暂停";
            GamePausedTitle1.GetComponent<tk2dTextMesh>().scale = new Vector3(1f, 1f, 1f);
            GamePausedTitle2.GetComponent<tk2dTextMesh>().text = string.Empty;
            GamePausedTitle2.GetComponent<tk2dTextMesh>().scale = new Vector3(1, 1, 1);
            ScoreTitle.GetComponent<tk2dTextMesh>().text = "得分";
            ScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            Score.GetComponent<tk2dTextMesh>().text = GameControl.score.ToString("n0");
            Score.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            CoinsTitle.GetComponent<tk2dTextMesh>().text = "硬币";
            CoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            Coins.GetComponent<tk2dTextMesh>().text = GameControl.scoreCoins.ToString("n0");
            Coins.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            DistanceTitle.GetComponent<tk2dTextMesh>().text = "距离";
            DistanceTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
            Distance.GetComponent<tk2dTextMesh>().text = GameControl.scoreMeters.ToString("n0") + "米";
            Distance.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
		    if (GameControl.gamestickAvailable)
		    {
			    ButtonRestartText.GetComponent<tk2dTextMesh>().text = "重新开始";
			    ButtonHomeText.GetComponent<tk2dTextMesh>().text = "家";
			    ButtonResumeText.GetComponent<tk2dTextMesh>().text = "恢复";
            }
        }

        // Set for every language, outside the chain. For example, a multiplier of 3 shows "X3".
        Multiplier.GetComponent<tk2dTextMesh>().text = "X" + GameControl.multiplier;

        // Set all the Texts created by TK2D to display the chosen Font
        foreach (GameObject g in TitleTextObjects)
        {
            // Every tagged title object gets MainCamera.SelectedTitleFont.data. Commit after the
            // changes makes tk2d rebuild the mesh with the current text, scale and font.
            g.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedTitleFont.data;
            g.GetComponent<tk2dTextMesh>().Commit();
        }
        foreach (GameObject g in NumberText)
        {
            // Number objects keep their own font. They are only committed, so new values written
            // to them take effect.
            g.GetComponent<tk2dTextMesh>().Commit();
        }
    }

    /// <summary>
    /// Undoes the pause. It sets the time scale back to 1, then after a short wait restores the
    /// game flags and destroys the object tagged Pause_Screen.
    /// </summary>
    IEnumerator Resume()
    {
        // This must come before the wait. WaitForSeconds counts scaled time, so with
        // Time.timeScale at 0 it would never finish.
        Time.timeScale = 1;
        GameControl.UpdatePlayingTime();
        yield return new WaitForSeconds(0.01f);
        // These assignments happen only after the wait, so for about 0.01 seconds of game time the
        // game runs with gamePaused still true.
        GameControl.gamePaused = false;
        // showStats and showStatsOneTime are both raised for other code to read. This class never
        // clears them.
        GameControl.showStats = true;
        GameControl.showStatsOneTime = true;
        // Another signal read elsewhere. This class only sets it.
        MainCamera.startShakingCamera = true;
        // FindGameObjectWithTag returns a single object. If several objects carry the tag, only
        // that one is destroyed. If none does, pauseScreen is null.
        pauseScreen = GameObject.FindGameObjectWithTag("Pause_Screen");
        Destroy(pauseScreen);
    }

    IEnumerator LoadHome()
    {
        // Opens with the same steps as Resume: restore the time scale first so the wait below can
        // end, then call GameControl.UpdatePlayingTime.
        Time.timeScale = 1;

        GameControl.UpdatePlayingTime();

        yield return new WaitForSeconds(0.01f);

        // The old loader value is saved in loaderOld before it is replaced, so later code can read
        // both the previous and the new value.
        GameControl.loaderOld = GameControl.loader;
        GameControl.loader = 0;
        GameControl.loaderActive = true;
        // gameActive is cleared before the load begins, so it reads false while the scene loads.
        GameControl.gameActive = false;

        // Yielding the AsyncOperation resumes the coroutine only when loading completes. If the
        // load destroys this object, the coroutine ends with it.
        AsyncOperation async = Application.LoadLevelAsync("Loader");
        yield return async;
    }

    /// <summary>
    /// Restarts by loading a fresh game scene. It sets loader to 1, where LoadHome sets 0.
    /// </summary>
    IEnumerator LoadGame()
    {
        Time.timeScale = 1;

        GameControl.UpdatePlayingTime();

        yield return new WaitForSeconds(0.01f);

        GameControl.loaderOld = GameControl.loader;
        GameControl.loader = 1;
        GameControl.loaderActive = true;
        GameControl.gameActive = false;

        // Chooses the scene by device version: 0 loads Game480, 1 and 2 load Game1024, and 3 loads
        // Game2048. Any other value loads nothing, although pauseActive, the time scale and the
        // loader flags have already changed.
        if (GameControl.deviceVersion == 0)
        {
            AsyncOperation async = Application.LoadLevelAsync("Game480");
            yield return async;
        }
        else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
        {
            AsyncOperation async = Application.LoadLevelAsync("Game1024");
            yield return async;
        }
        else if (GameControl.deviceVersion == 3)
        {
            AsyncOperation async = Application.LoadLevelAsync("Game2048");
            yield return async;
        }
    }
}
