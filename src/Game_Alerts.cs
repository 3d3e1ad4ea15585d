/*
 * Drives the run's on-screen utility alerts: head start, super head start, speed-up rescue, revive
 * and the John attack button. Each frame, Update first works out which alerts are on from
 * GameControl state, PlayerPrefs counts and timers. It then raycasts new touches against the child
 * buttons and sets a static pressed flag for a hit on an alert that is on. Next it runs the
 * matching handler, and last it shows or hides every button to match its flag. Awake must find the
 * child buttons before Start calls ResetButtons.
 */
using UnityEngine;
using System.Collections;

public class Game_Alerts : MonoBehaviour {

	// Utilities Alerts
	public static bool headStartActive;
	public static bool buttonHeadStartPressed;
	public static bool superHeadStartActive;
	public static bool buttonSuperHeadStartPressed;
	public static bool reviveActive;
	public static bool buttonReviveActive;
	public static bool buttonRevivePressed;
	public static bool speedUpRescueActive;
	public static bool buttonSpeedUpRescuePressed;

	// John Attack
	public static bool buttonJohnAttackActive;
	public static bool buttonJohnAttackPressed;

	// Power-Ups and SpeedUps
	public static bool resetPowerUpsAnimation;
	public static bool hideSpeedUpAndWeapon;

	// Celebrations
	public static bool startConfetti;

	// Confetti (prefab of CelebrationConffeti pieces)
	public GameObject Confetti;

	/// <summary>
	/// Child transforms found by name in Awake; touch hits are matched by comparing the hit
	/// collider's transform to these references.
	/// </summary>
	private Transform HeadStartButton;
	private Transform SuperHeadStartButton;
	private Transform SpeedUpRescueButton;
	private Transform ReviveButton;
	private Transform JohnAttackButton;
	private RaycastHit hit;

	/// <summary>
	/// Latches the first frame GameControl.gameStart is true, so the head-start offer and revive
	/// eligibility are set only once; nothing here resets it.
	/// </summary>
	private bool runStarted;
	private float headStartsLastUpdate;
	/// <summary>
	/// Edge detector on GameControl.gameFinished: the timestamp is taken only on the frame the game
	/// first reads as finished.
	/// </summary>
	private bool johnDead;
	private float johnDeadLastUpdate;

	// An alert is offered for the 5 seconds Player_Controler waits before the game over screen when a revive is owned
	private float alertTime = 5.0f;

	void Awake () {
		HeadStartButton = transform.Find("HeadStart");
		SuperHeadStartButton = transform.Find("SuperHeadStart");
		SpeedUpRescueButton = transform.Find("SpeedUpRescue");
		ReviveButton = transform.Find("Revive");
		JohnAttackButton = transform.Find("JohnAttack");
	}

	void Start () {
		headStartActive = false;
		superHeadStartActive = false;
		reviveActive = false;
		buttonReviveActive = false;
		speedUpRescueActive = false;
		buttonJohnAttackActive = false;
		hideSpeedUpAndWeapon = false;
		startConfetti = false;
		ResetButtons();
	}

	void Update () {
		// Start of the run: head starts owned are offered, and a revive may be offered later on
		if (GameControl.gameStart && !runStarted) {
			// PlayerPrefs.GetInt returns 0 for an absent key, so a head start that was never
			// bought is not offered.
			headStartActive = PlayerPrefs.GetInt("HeadStart") > 0;
			superHeadStartActive = PlayerPrefs.GetInt("SuperHeadStart") > 0;
			buttonReviveActive = true;
			headStartsLastUpdate = Time.time;
			runStarted = true;
		}
		// Example: the run starts at Time.time 12.0, so both head-start alerts close on the first
		// frame after 17.0.
		if ((headStartActive || superHeadStartActive) && Time.time - headStartsLastUpdate > alertTime) {
			headStartActive = false;
			superHeadStartActive = false;
		}

		// Speed up rescue and weapon, shown during the run and hidden while a power up is on and at the end
		if (hideSpeedUpAndWeapon) {
			GameControl.showSpeedUpAndWeapon = false;
			GameControl.weaponsActive = false;
			GameControl.weaponsAvailable = 0;
			speedUpRescueActive = false;
			hideSpeedUpAndWeapon = false;
		} else if (GameControl.showSpeedUpAndWeapon && !GameControl.weaponsActive) {
			GameControl.weaponsActive = true;
			GameControl.weaponsAvailable = 1;
			buttonJohnAttackActive = true;
			speedUpRescueActive = GameControl.speedUpRescue == 1 && GameControl.speedUpRescueAvailable == 0;
		}

		// Revive: offered when John dies, until the game over screen comes
		if (GameControl.gameFinished && !johnDead) {
			johnDead = true;
			johnDeadLastUpdate = Time.time;
		} else if (!GameControl.gameFinished) {
			johnDead = false;
		}
		// Recomputed every frame. Example: John dies at 40.0, so the offer holds until just before
		// 45.0, but only while a revive is owned and none has been used.
		reviveActive = johnDead && Time.time - johnDeadLastUpdate < alertTime && buttonReviveActive && GameControl.utilityRevive > 0;

		// Touch
		for (int i = 0; i < Input.touchCount; i++) {
			// Only touches that have just begun count, and none while paused; the else-if chain
			// lets each touch set at most one pressed flag.
			if (Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.gamePaused) {
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray, out hit, 300)) {
					if (hit.collider.transform == HeadStartButton && headStartActive) {
						buttonHeadStartPressed = true;
					} else if (hit.collider.transform == SuperHeadStartButton && superHeadStartActive) {
						buttonSuperHeadStartPressed = true;
					} else if (hit.collider.transform == SpeedUpRescueButton && speedUpRescueActive) {
						buttonSpeedUpRescuePressed = true;
					} else if (hit.collider.transform == ReviveButton && reviveActive) {
						buttonRevivePressed = true;
					} else if (hit.collider.transform == JohnAttackButton && buttonJohnAttackActive && GameControl.weaponsAvailable > 0 && !GameControl.johnAttackActive) {
						buttonJohnAttackPressed = true;
					}
				}
			}
		}

		// Handlers run after every touch is read; when both head-start flags are set, head start
		// runs first.
		if (buttonHeadStartPressed) {
			HeadStartPressed();
		} else if (buttonSuperHeadStartPressed) {
			SuperHeadStartPressed();
		}
		if (buttonSpeedUpRescuePressed) {
			SpeedUpRescuePressed();
		}
		if (buttonRevivePressed) {
			RevivePressed();
		}
		if (buttonJohnAttackPressed) {
			JohnAttackPressed();
		}

		if (startConfetti) {
			Instantiate(Confetti);
			startConfetti = false;
		}

		// Runs last so the buttons reflect flags that the handlers changed this frame.
		ResetButtons();
	}

	void HeadStartPressed () {
		// Spends one stored head start and mirrors the new count into GameControl; both head-start
		// offers close so only one kind is used.
		PlayerPrefs.SetInt("HeadStart", PlayerPrefs.GetInt("HeadStart") - 1);
		GameControl.utilityHeadStart = PlayerPrefs.GetInt("HeadStart");
		GameControl.utilityHeadStartActivate = true;
		GameControl.utilityHeadStartActivateStart = true;
		GameControl.utilityHeadStartUsageCount++;
		GameControl.utilityHeadStartSoundPlay = true;
		GameControl.UpdateFlurry("Utility", "HeadStart");

		headStartActive = false;
		superHeadStartActive = false;
		buttonHeadStartPressed = false;
	}

	void SuperHeadStartPressed () {
		PlayerPrefs.SetInt("SuperHeadStart", PlayerPrefs.GetInt("SuperHeadStart") - 1);
		GameControl.utilitySuperHeadStart = PlayerPrefs.GetInt("SuperHeadStart");
		GameControl.utilitySuperHeadStartActivate = true;
		GameControl.utilitySuperHeadStartActivateOneTime = true;
		// The super head start usage count is kept in PlayerPrefs, while the head start count
		// lives in GameControl.
		PlayerPrefs.SetInt("SuperHeadStartUsageCount", PlayerPrefs.GetInt("SuperHeadStartUsageCount") + 1);
		GameControl.utilityHeadStartSoundPlay = true;
		GameControl.UpdateFlurry("Utility", "SuperHeadStart");

		headStartActive = false;
		superHeadStartActive = false;
		buttonSuperHeadStartPressed = false;
	}

	void SpeedUpRescuePressed () {
		// Marking the rescue as used stops Update from offering it again.
		GameControl.speedUpRescueAvailable = 1;
		GameControl.TriggerSpeedUp();
		GameControl.UpdateFlurry("Utility", "SpeedUpRescue");

		speedUpRescueActive = false;
		buttonSpeedUpRescuePressed = false;
	}

	void RevivePressed () {
		PlayerPrefs.SetInt("Revive", PlayerPrefs.GetInt("Revive") - 1);
		GameControl.utilityRevive = PlayerPrefs.GetInt("Revive");
		GameControl.utilityReviveActivate = true;
		GameControl.utilityReviveActivateStopGameoverScreen = true;
		GameControl.utilityReviveUsageCount++;
		GameControl.utilityReviveSoundPlay = true;
		GameControl.UpdateFlurry("Utility", "Revive");

		reviveActive = false;
		// buttonReviveActive is set true only when the run starts, so clearing it ends any further
		// revive offer.
		buttonReviveActive = false;
		buttonRevivePressed = false;
	}

	void JohnAttackPressed () {
		// Update accepts another attack press only while GameControl.johnAttackActive is false.
		GameControl.johnAttackActive = true;
		GameControl.johnSwordAttackOneTime = true;

		buttonJohnAttackPressed = false;
	}

	// Shows the buttons of the alerts that are on
	void ResetButtons () {
		ShowButton(HeadStartButton, headStartActive);
		ShowButton(SuperHeadStartButton, superHeadStartActive);
		ShowButton(SpeedUpRescueButton, speedUpRescueActive);
		ShowButton(ReviveButton, reviveActive);
		// The attack button also needs a weapon charge and an unfinished game.
		ShowButton(JohnAttackButton, buttonJohnAttackActive && GameControl.weaponsAvailable > 0 && !GameControl.gameFinished);
	}

	void ShowButton (Transform button, bool active) {
		// The collider is disabled too, so a hidden button cannot catch a raycast.
		button.renderer.enabled = active;
		button.collider.enabled = active;
	}
}
