/*
 * Watches for a touch on the child PauseButton during a live run. When pause is requested through
 * the shared static pauseGame flag, it freezes time, updates the shared GameControl flags and
 * spawns the pause screen.
 */
using UnityEngine;
using System.Collections;

public class GameInterfaceControl : MonoBehaviour {

	// Pause
	public static bool pauseActive;
	public static bool pauseGame;

	// Gamestick
	public static bool gamestickJoystickValidation;

	// Pause Screen (prefab tagged Pause_Screen, carrying PauseControl)
	public GameObject PauseScreen;

	private Transform PauseButton;
	private RaycastHit hit;

	void Awake () {
		// Looked up once by name; if no child is called PauseButton this stays null, and no
		// raycast hit can then match it.
		PauseButton = transform.Find("PauseButton");
	}

	void Start () {
		pauseActive = false;
		pauseGame = false;
	}

	void Update () {
		// Pause button during the run
		if (GameControl.gameStart && !GameControl.gamePaused && !GameControl.gameFinished) {
			for (int i = 0; i < Input.touchCount; i++) {
				if (Input.GetTouch(i).phase == TouchPhase.Began) {
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					if (Physics.Raycast(ray, out hit, 300)) {
						if (hit.collider.transform == PauseButton) {
							pauseGame = true;
						}
					}
				}
			}
		}

		// Pause requested by the button or by a key
		if (pauseGame) {
			PauseGame();
		}
	}

	void PauseGame () {
		if (!GameControl.gamePaused && !GameControl.gameFinished) {
			GameControl.gamePaused = true;
			Time.timeScale = 0;
			GameControl.generalPausePlay = true;
			GameControl.showStats = false;
			GameControl.showStatsOneTime = true;

			Instantiate(PauseScreen);

			pauseActive = true;
		}
		// Cleared even when the game is already paused or finished, so a request made then is
		// dropped rather than kept for later.
		pauseGame = false;
	}
}
