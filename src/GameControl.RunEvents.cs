/*
 * Handles gameplay events on GameControl's shared static state and on values stored in
 * PlayerPrefs: moving mission sets forward, closing menus, timing visual effects, scheduling
 * power-up and speed-up spawns, applying speed-ups, adding distance and resolving enemy hits. Most
 * methods return nothing and work by raising or clearing static flags, so the result of a call
 * shows up wherever those flags are read later. Mission progress is kept as stored integers: 1
 * marks a set or mission in progress and 2 marks it done. MarkMissions moves along that chain one
 * set per call. TriggerSpeedUp and HitEnemy1 both call ChangeEnemy to flag every current enemy for
 * removal.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class GameControl : MonoBehaviour {

	/// <summary>
	/// Does two jobs. First, if any checkMission value is 1 while checkNextMission is 1, it raises
	/// missionsHand and clears checkNextMission, so the later tests in that group fail and the pair
	/// is used only once. Second, only when all three checkMission values are 0, it checks the
	/// stored mission sets of the selected stage (0 or 1; any other stage value changes nothing).
	/// It advances at most one set per call, because the set tests form an else-if chain.
	/// </summary>
	public static void MarkMissions () {

		if (checkMission1 == 1 && checkNextMission == 1) {
			missionsHand = true;
			checkNextMission = 0;
		}

		if (checkMission2 == 1 && checkNextMission == 1) {
			missionsHand = true;
			checkNextMission = 0;
		}

		if (checkMission3 == 1 && checkNextMission == 1) {
			missionsHand = true;
			checkNextMission = 0;
		}

		// Set advancement is skipped when any checkMission value is nonzero, not only when it is
		// 1.
		if (checkMission1 == 0 && checkMission2 == 0 && checkMission3 == 0) {

			if (selectedStage == 0) {
				// A set advances only when its three missions all read 2 and the set itself reads
				// 1. PlayerPrefs.GetInt returns 0 for a missing key, so a set that was never
				// started can't match. Example: MissionRoyalSet1 = 1 and MissionRoyal01..03 = 2
				// leave Set1 = 2, Set2 = 1 and the multiplier one higher.
				if (PlayerPrefs.GetInt ("MissionRoyal01") == 2 && PlayerPrefs.GetInt ("MissionRoyal02") == 2 && PlayerPrefs.GetInt ("MissionRoyal03") == 2 && PlayerPrefs.GetInt ("MissionRoyalSet1") == 1) {
					// The in-memory multiplier and the stored Multiplier key are incremented
					// separately, so they stay equal only if they were equal before the call.
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 01 completed
					PlayerPrefs.SetInt ("MissionRoyalSet1", 2);
					// Activating the next set is what lets the following branch match on a later
					// call; the finished set now reads 2, so this branch can't match again.
					PlayerPrefs.SetInt ("MissionRoyalSet2", 1);

					// Set 02 startup values
					// Animals Calle

					PlayerPrefs.SetInt ("RoyalMissionOne", 0);
					// The three per-set mission counters are cleared at every set change, so the
					// new set's missions start from zero.
					PlayerPrefs.SetInt ("RoyalMissionTwo", 0);
					PlayerPrefs.SetInt ("RoyalMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionRoyal04") == 2 && PlayerPrefs.GetInt ("MissionRoyal05") == 2 && PlayerPrefs.GetInt ("MissionRoyal06") == 2 && PlayerPrefs.GetInt ("MissionRoyalSet2") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 02 completed
					PlayerPrefs.SetInt ("MissionRoyalSet2", 2);
					PlayerPrefs.SetInt ("MissionRoyalSet3", 1);

					// Set 03 startup values
					// Rise approach

					PlayerPrefs.SetInt ("RoyalMissionOne", 0);
					PlayerPrefs.SetInt ("RoyalMissionTwo", 0);
					PlayerPrefs.SetInt ("RoyalMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionRoyal07") == 2 && PlayerPrefs.GetInt ("MissionRoyal08") == 2 && PlayerPrefs.GetInt ("MissionRoyal09") == 2 && PlayerPrefs.GetInt ("MissionRoyalSet3") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 03 completed
					PlayerPrefs.SetInt ("MissionRoyalSet3", 2);
					PlayerPrefs.SetInt ("MissionRoyalSet4", 1);

					// Set 04 startup values
					// Home safe

					PlayerPrefs.SetInt ("RoyalMissionOne", 0);
					PlayerPrefs.SetInt ("RoyalMissionTwo", 0);
					PlayerPrefs.SetInt ("RoyalMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionRoyal10") == 2 && PlayerPrefs.GetInt ("MissionRoyal11") == 2 && PlayerPrefs.GetInt ("MissionRoyal12") == 2 && PlayerPrefs.GetInt ("MissionRoyalSet4") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 04 completed
					PlayerPrefs.SetInt ("MissionRoyalSet4", 2);
					PlayerPrefs.SetInt ("MissionRoyalSet5", 1);

					// Set 05 startup values
					// Above birds
					PlayerPrefs.SetInt ("CoinsTakenAboveBirds", 0);

					// Besides the shared counter reset, this transition also clears the
					// set-specific CoinsTakenAboveBirds count above.
					PlayerPrefs.SetInt ("RoyalMissionOne", 0);
					PlayerPrefs.SetInt ("RoyalMissionTwo", 0);
					PlayerPrefs.SetInt ("RoyalMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionRoyal13") == 2 && PlayerPrefs.GetInt ("MissionRoyal14") == 2 && PlayerPrefs.GetInt ("MissionRoyal15") == 2 && PlayerPrefs.GetInt ("MissionRoyalSet5") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 05 completed
					PlayerPrefs.SetInt ("MissionRoyalSet5", 2);
					PlayerPrefs.SetInt ("MissionRoyalSet6", 1);

					// Set 06 startup values
					// Sweet run
					PlayerPrefs.SetInt ("SweetCoinsCount", 0);

					PlayerPrefs.SetInt ("RoyalMissionOne", 0);
					PlayerPrefs.SetInt ("RoyalMissionTwo", 0);
					PlayerPrefs.SetInt ("RoyalMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionRoyal16") == 2 && PlayerPrefs.GetInt ("MissionRoyal17") == 2 && PlayerPrefs.GetInt ("MissionRoyal18") == 2 && PlayerPrefs.GetInt ("MissionRoyalSet6") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 06 completed
					PlayerPrefs.SetInt ("MissionRoyalSet6", 2);
					PlayerPrefs.SetInt ("MissionRoyalSet7", 1);

					// Set 07 startup values
					// Avoid birds

					PlayerPrefs.SetInt ("RoyalMissionOne", 0);
					PlayerPrefs.SetInt ("RoyalMissionTwo", 0);
					PlayerPrefs.SetInt ("RoyalMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionRoyal19") == 2 && PlayerPrefs.GetInt ("MissionRoyal20") == 2 && PlayerPrefs.GetInt ("MissionRoyal21") == 2 && PlayerPrefs.GetInt ("MissionRoyalSet7") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 07 completed
					PlayerPrefs.SetInt ("MissionRoyalSet7", 2);
					PlayerPrefs.SetInt ("MissionRoyalSet8", 1);

					// Set 08 startup values
					//Sweet Buildup
					PlayerPrefs.SetInt ("AvoidedBirds", 0);

					PlayerPrefs.SetInt ("RoyalMissionOne", 0);
					PlayerPrefs.SetInt ("RoyalMissionTwo", 0);
					PlayerPrefs.SetInt ("RoyalMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionRoyal22") == 2 && PlayerPrefs.GetInt ("MissionRoyal23") == 2 && PlayerPrefs.GetInt ("MissionRoyal24") == 2 && PlayerPrefs.GetInt ("MissionRoyalSet8") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 08 completed
					PlayerPrefs.SetInt ("MissionRoyalSet8", 2);
					PlayerPrefs.SetInt ("MissionRoyalSet9", 1);

					// Set 09 startup values
					// Warming Upper Temple

					PlayerPrefs.SetInt ("RoyalMissionOne", 0);
					PlayerPrefs.SetInt ("RoyalMissionTwo", 0);
					PlayerPrefs.SetInt ("RoyalMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionRoyal25") == 2 && PlayerPrefs.GetInt ("MissionRoyal26") == 2 && PlayerPrefs.GetInt ("MissionRoyal27") == 2 && PlayerPrefs.GetInt ("MissionRoyalSet9") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 09 completed
					PlayerPrefs.SetInt ("MissionRoyalSet9", 2);
					PlayerPrefs.SetInt ("MissionRoyalSet10", 1);

					// Set 10 startup values
					// John cap attack

					PlayerPrefs.SetInt ("RoyalMissionOne", 0);
					PlayerPrefs.SetInt ("RoyalMissionTwo", 0);
					PlayerPrefs.SetInt ("RoyalMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionRoyal28") == 2 && PlayerPrefs.GetInt ("MissionRoyal29") == 2 && PlayerPrefs.GetInt ("MissionRoyal30") == 2 && PlayerPrefs.GetInt ("MissionRoyalSet10") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// The last set has no successor to activate, so the chain ends here and
					// RoyalCastleMissionsComplete records that every set is finished.
					PlayerPrefs.SetInt ("MissionRoyalSet10", 2);

					PlayerPrefs.SetInt ("SweetCoinsCount", 0);

					PlayerPrefs.SetInt ("RoyalMissionOne", 0);
					PlayerPrefs.SetInt ("RoyalMissionTwo", 0);
					PlayerPrefs.SetInt ("RoyalMissionThree", 0);
				
					PlayerPrefs.SetInt ("RoyalCastleMissionsComplete", 1);
					// Like every other branch in the chain, this one only runs on the call where
					// set 10 goes from 1 to 2.
					Debug.Log ("last mission validation");
				}

				else {
					// Reached whenever no set advanced on this call. Once every Royal set is done,
					// all three missionCheck flags are raised on each such call.
					if (PlayerPrefs.GetInt ("RoyalCastleMissionsComplete") == 1) {
						missionCheck1 = true;
						missionCheck2 = true;
						missionCheck3 = true;
						Debug.Log ("last check");
					}

					// The meters-bar update is requested only from this fall-through, so a call
					// that advanced a set does not request it.
					updateGameOverScreenMetersBar = true;
				}

			}

			// This is a separate if rather than an else-if, but selectedStage can match only one
			// of the two tests.
			if (selectedStage == 1) {
				// Same rules as the Royal chain, using the China set keys and the DragonsMission
				// counters. Example: MissionChinaSet4 = 1 and MissionChina10..12 = 2 give Set4 = 2
				// and Set5 = 1.
				if (PlayerPrefs.GetInt ("MissionChina01") == 2 && PlayerPrefs.GetInt ("MissionChina02") == 2 && PlayerPrefs.GetInt ("MissionChina03") == 2 && PlayerPrefs.GetInt ("MissionChinaSet1") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 01 completed
					PlayerPrefs.SetInt ("MissionChinaSet1", 2);
					// The first China transition also clears SuperHeadStartUsageCount, so the next
					// set counts from zero.
					PlayerPrefs.SetInt ("MissionChinaSet2", 1);

					// Set 02 startup values
					// Reset super power used
					PlayerPrefs.SetInt ("SuperHeadStartUsageCount", 0);

					PlayerPrefs.SetInt ("DragonsMissionOne", 0);
					PlayerPrefs.SetInt ("DragonsMissionTwo", 0);
					PlayerPrefs.SetInt ("DragonsMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionChina04") == 2 && PlayerPrefs.GetInt ("MissionChina05") == 2 && PlayerPrefs.GetInt ("MissionChina06") == 2 && PlayerPrefs.GetInt ("MissionChinaSet2") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 02 completed
					PlayerPrefs.SetInt ("MissionChinaSet2", 2);
					PlayerPrefs.SetInt ("MissionChinaSet3", 1);

					// Set 03 startup values
					// Skills updated tall paint


					PlayerPrefs.SetInt ("DragonsMissionOne", 0);
					PlayerPrefs.SetInt ("DragonsMissionTwo", 0);
					PlayerPrefs.SetInt ("DragonsMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionChina07") == 2 && PlayerPrefs.GetInt ("MissionChina08") == 2 && PlayerPrefs.GetInt ("MissionChina09") == 2 && PlayerPrefs.GetInt ("MissionChinaSet3") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 03 completed
					PlayerPrefs.SetInt ("MissionChinaSet3", 2);
					PlayerPrefs.SetInt ("MissionChinaSet4", 1);

					// Set 04 startup values
					// Skills updated eat fish


					PlayerPrefs.SetInt ("DragonsMissionOne", 0);
					PlayerPrefs.SetInt ("DragonsMissionTwo", 0);
					PlayerPrefs.SetInt ("DragonsMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionChina10") == 2 && PlayerPrefs.GetInt ("MissionChina11") == 2 && PlayerPrefs.GetInt ("MissionChina12") == 2 && PlayerPrefs.GetInt ("MissionChinaSet4") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 04 completed
					PlayerPrefs.SetInt ("MissionChinaSet4", 2);
					PlayerPrefs.SetInt ("MissionChinaSet5", 1);

					// Set 05 startup values
					// Skills updated tall paint


					PlayerPrefs.SetInt ("DragonsMissionOne", 0);
					PlayerPrefs.SetInt ("DragonsMissionTwo", 0);
					PlayerPrefs.SetInt ("DragonsMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionChina13") == 2 && PlayerPrefs.GetInt ("MissionChina14") == 2 && PlayerPrefs.GetInt ("MissionChina15") == 2 && PlayerPrefs.GetInt ("MissionChinaSet5") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 05 completed
					PlayerPrefs.SetInt ("MissionChinaSet5", 2);
					PlayerPrefs.SetInt ("MissionChinaSet6", 1);

					// Set 06 startup values
					// Skills updated eat fish


					PlayerPrefs.SetInt ("DragonsMissionOne", 0);
					PlayerPrefs.SetInt ("DragonsMissionTwo", 0);
					PlayerPrefs.SetInt ("DragonsMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionChina16") == 2 && PlayerPrefs.GetInt ("MissionChina17") == 2 && PlayerPrefs.GetInt ("MissionChina18") == 2 && PlayerPrefs.GetInt ("MissionChinaSet6") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 06 completed
					PlayerPrefs.SetInt ("MissionChinaSet6", 2);
					PlayerPrefs.SetInt ("MissionChinaSet7", 1);

					// Set 07 startup values
					// Skills updated wide paint



					PlayerPrefs.SetInt ("DragonsMissionOne", 0);
					PlayerPrefs.SetInt ("DragonsMissionTwo", 0);
					PlayerPrefs.SetInt ("DragonsMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionChina19") == 2 && PlayerPrefs.GetInt ("MissionChina20") == 2 && PlayerPrefs.GetInt ("MissionChina21") == 2 && PlayerPrefs.GetInt ("MissionChinaSet7") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 07 completed
					PlayerPrefs.SetInt ("MissionChinaSet7", 2);
					PlayerPrefs.SetInt ("MissionChinaSet8", 1);

					// Set 08 startup values
					// Skills conejo


					PlayerPrefs.SetInt ("DragonsMissionOne", 0);
					PlayerPrefs.SetInt ("DragonsMissionTwo", 0);
					PlayerPrefs.SetInt ("DragonsMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionChina22") == 2 && PlayerPrefs.GetInt ("MissionChina23") == 2 && PlayerPrefs.GetInt ("MissionChina24") == 2 && PlayerPrefs.GetInt ("MissionChinaSet8") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 08 completed
					PlayerPrefs.SetInt ("MissionChinaSet8", 2);
					PlayerPrefs.SetInt ("MissionChinaSet9", 1);

					// Set 09 startup values
					PlayerPrefs.SetInt ("MagnetCoins", 0);
					PlayerPrefs.SetInt ("DragonsMissionOne", 0);
					PlayerPrefs.SetInt ("DragonsMissionTwo", 0);
					PlayerPrefs.SetInt ("DragonsMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionChina25") == 2 && PlayerPrefs.GetInt ("MissionChina26") == 2 && PlayerPrefs.GetInt ("MissionChina27") == 2 && PlayerPrefs.GetInt ("MissionChinaSet9") == 1) {
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					// Mission set 09 completed
					PlayerPrefs.SetInt ("MissionChinaSet9", 2);
					PlayerPrefs.SetInt ("MissionChinaSet10", 1);

					// Set 10 startup values
					// Renew shield ability


					PlayerPrefs.SetInt ("DragonsMissionOne", 0);
					PlayerPrefs.SetInt ("DragonsMissionTwo", 0);
					PlayerPrefs.SetInt ("DragonsMissionThree", 0);
				}

				else if (PlayerPrefs.GetInt ("MissionChina28") == 2 && PlayerPrefs.GetInt ("MissionChina29") == 2 && PlayerPrefs.GetInt ("MissionChina30") == 2 && PlayerPrefs.GetInt ("MissionChinaSet10") == 1) {
					// This is the final China set. As in the Royal chain, no next set is activated
					// and the completion key is set instead.
					multiplier++;
					PlayerPrefs.SetInt ("Multiplier", PlayerPrefs.GetInt ("Multiplier") + 1);
					checkForMultiplier2 = true;
					updateMultiplierTag = true;

					//End of missions
					PlayerPrefs.SetInt ("MissionChinaSet10", 2);


					PlayerPrefs.SetInt ("DragonsMissionOne", 0);
					PlayerPrefs.SetInt ("DragonsMissionTwo", 0);
					PlayerPrefs.SetInt ("DragonsMissionThree", 0);

					PlayerPrefs.SetInt ("DragonsTempleMissionsComplete", 1);
				} 

				else {

				// Once every China set is done, all three missionCheck flags are raised on each
				// call that reaches this point.
				if (PlayerPrefs.GetInt ("DragonsTempleMissionsComplete") == 1) {
						missionCheck1 = true;
						missionCheck2 = true;
						missionCheck3 = true;
					}

					updateGameOverScreenMetersBar = true;
				} 

			}

		}
	}

	/// <summary>
	/// Closes all five options sub-menus at once. Each Active flag is cleared and its matching
	/// OneTime flag is raised.
	/// </summary>
	public static void CloseGameOptions () {
		menuOptionsActive = false;
		menuOptionsActiveOneTime = true;
		controlTypeActive = false;
		controlTypeActiveOneTime = true;
		soundOptionsActive = false;
		soundOptionsActiveOneTime = true;
		languageSelectionActive = false;
		languageSelectionActiveOneTime = true;
		locationServicesActive = false;
		locationServicesActiveOneTime = true;
	}

	/// <summary>
	/// Uses the same Active/OneTime pattern as CloseGameOptions, for the extras menu.
	/// </summary>
	public static void CloseGameExtras () {
		menuExtrasActive = false;
		menuExtrasActiveOneTime = true;
	}

	/// <summary>
	/// Sets menuStopAnimations after a 0.1 s delay. Because this is an iterator, nothing runs until
	/// it is passed to StartCoroutine.
	/// </summary>
	public static IEnumerator StartTrackingButtons () {
		yield return new WaitForSeconds (0.1f);

		menuStopAnimations = true;
	}



	/// <summary>
	/// Raises the force flags at once and the explosion flags 0.1 s later, so the force effect
	/// always starts first.
	/// </summary>
	public static IEnumerator StartForceAndExplosion () {
		visualFXForceUpdate = true;
		visualFXForceIn = true;

		yield return new WaitForSeconds (0.1f);

		visualFXExplosionIn = true;
		visualFXExplosionInOneTime = true;
	}

	/// <summary>
	/// Picks the delay before the next power-up can spawn. A higher StagesControl.level lowers both
	/// ends of the range; for example, level 3 gives Random.Range(12, 27). Time.time is stored as
	/// the start of the new interval, and the paused counter starts again at 0.
	/// </summary>
	public static void UpdatePowerUpItem () {
		// Sets the next time the power up can spawn next time
		powerUpSpawnControl = UnityEngine.Random.Range (15 - StagesControl.level, 30 -  StagesControl.level);

		// Saves the game time last time the power up spawn time update was calculated
		powerUpSpawnLastUpdate = Time.time;

		//Sets the power up spawn value to 0
		powerUpSpawnLastUpdatePaused = 0;
	}

	/// <summary>
	/// Unlike the power-up delay, this one gets longer as the level rises, and its upper end also
	/// grows with StageBossMovement.bossHitCount. Example: level 2 with 1 boss hit gives
	/// Random.Range(12, 18).
	/// </summary>
	public static void UpdateSpeedUpItem () {
		// Sets the next time the power up can spawn next time
		speedUpSpawnControl = UnityEngine.Random.Range (10 + StagesControl.level,15 + StageBossMovement.bossHitCount + StagesControl.level);

		// Saves the game time last time the power up spawn time update was calculated
		speedUpSpawnLastUpdate = Time.time;

		//Sets the power up spawn value to 0
		speedUpSpawnLastUpdatePaused = 0;
	}

	/// <summary>
	/// Applies a picked-up speed-up. It clears current enemies, raises velocity and velocityControl
	/// by increaseVelocity, starts the speed-up effects, resets the boss movement state and updates
	/// stage missions. Each call adds the step again, so repeated pickups stack.
	/// </summary>
	public static void TriggerSpeedUp () {
		// Counts only speed-ups taken between 3000 and 4200 meters, both ends included.
		if (scoreMeters >= 3000 && scoreMeters <= 4200) {
			speedUpsMission28 ++;
		}

		speedUpReset = true;
		speedUpLimitCount ++; //Number of times a speed up item can be picked on the game-play before the boss comes out
		ChangeEnemy ();

		// velocity and velocityControl get the same increase, so the gap between them stays the
		// same.
		velocity += increaseVelocity;
		velocityControl += increaseVelocity;

		speedUpStartAnimation = true;
		speedUpPlay = true;
		visualFXForceUpdate = true; // makes a push impact on the camera
		visualFXForceIn = true;

		powerUpColor = 7; //power type 7 (speed-up) is used to make the cap looks intense

		speedUpGameCount ++; //Used for the metters bouns earned

		//Makes the boss appear after a Speed up item is taken and set up the game to reset a few things
		StageBossMovement.showBoss = false;
		// The boss is hidden and set to move up from position 1, and its one-time flags are
		// cleared.
		StageBossMovement.showBossOneTime = false;
		StageBossMovement.moveBossUp = true;
		StageBossMovement.moveBossDown = false;
		StageBossMovement.moveBossDownOneTime = false;
		StageBossMovement.bossPosition = 1;

		//Mission checks
		if (selectedStage == 0) {
			// Counts total speed-ups only while Royal mission 18 is active, and stops counting at
			// 25.
			if (PlayerPrefs.GetInt ("MissionRoyal18") == 1 && PlayerPrefs.GetInt ("SpeedUpTotalCount") < 25) {
				PlayerPrefs.SetInt ("SpeedUpTotalCount", PlayerPrefs.GetInt ("SpeedUpTotalCount") + 1);
			}

			// speedUpGameCount has already been incremented above, so a value of 1 means this is
			// the first counted speed-up, taken at 1500 m or more.
			if (scoreMeters >= 1500 && speedUpGameCount == 1 && PlayerPrefs.GetInt ("MissionRoyal20") == 1) {
				PlayerPrefs.SetInt ("MissionRoyal20Complete", 1);
			}

			// Completes Royal mission 22 only if scorePowerUps is exactly 2 when this speed-up is
			// taken.
			if (PlayerPrefs.GetInt ("MissionRoyal22") == 1 && scorePowerUps == 2) {
				PlayerPrefs.SetInt ("MissionRoyal22Complete", 1);
			}
		} else if (selectedStage == 1) {
			// China mission 05 counts every speed-up taken at 2000 m or more while the mission is
			// active.
			if (PlayerPrefs.GetInt ("MissionChina05") == 1 && scoreMeters >= 2000) {
				PlayerPrefs.SetInt ("SpeedUpMission05", PlayerPrefs.GetInt ("SpeedUpMission05") + 1);
			}
		}
	}

	/// <summary>
	/// Adds one tick of distance after a 0.01 s wait. scoreMetersFlag reads false from the start of
	/// the coroutine until the meters have been added.
	/// </summary>
	IEnumerator IncreaseMeters () {
		scoreMetersFlag = false;

		yield return new WaitForSeconds (0.01f);

		// Turns speed into meters per tick. Below velocityLimitLevel4, the result is 1 to 4
		// depending on which threshold band velocity falls in. The bands only make sense if the
		// limits rise from Level1 to Level4.
		if (velocity < velocityLimitLevel1) {
			velocityMeters = 1;
		} else if (velocity >= velocityLimitLevel1 && velocity < velocityLimitLevel2) {
			velocityMeters = 2;
		} else if (velocity >= velocityLimitLevel2 && velocity < velocityLimitLevel3) {
			velocityMeters = 3;
		} else if (velocity >= velocityLimitLevel3 && velocity < velocityLimitLevel4) {
			velocityMeters = 4;
		} else {
			// The cast applies before the division, so this is integer division: a velocity of
			// 20.7 gives 20 / 3 = 6 meters.
			velocityMeters = (int)velocity / 3;
		}

		scoreMeters += velocityMeters;
		// Lifetime distance without power-ups grows only while powerUpActivated is false;
		// scoreMeters grows either way.
		if (powerUpActivated == false) {
			PlayerPrefs.SetInt ("TotalMetersWithoutPowerUps", PlayerPrefs.GetInt ("TotalMetersWithoutPowerUps") + velocityMeters);
		}
			
		//HIPSTER AVATAR
		if (customHipsterActive == 1) {
			// Adds the same tick to the stored hipster distance total while that avatar is active.
			PlayerPrefs.SetInt ("HipsterTotalMeters", PlayerPrefs.GetInt ("HipsterTotalMeters") + velocityMeters);
		}
		scoreMetersFlag = true;
	}

	/// <summary>
	/// Moves the seconds collected in currentTime into the stored TimePlaying total. Zeroing
	/// currentTime right afterwards stops the same seconds from being added twice, and Time.time
	/// marks where the next count begins.
	/// </summary>
	public static void UpdatePlayingTime () {
		PlayerPrefs.SetFloat ("TimePlaying", PlayerPrefs.GetFloat ("TimePlaying") + currentTime);
		currentTime = 0; // Restarts the currentTimer count
		statsTotalTimePlayedLastUpdate = Time.time;
	}

	/// <summary>
	/// Raises the destroy flag of every enemy, cannon, cannonball and obstacle listed here,
	/// including the two fan flags held in other classes.
	/// </summary>
	public static void ChangeEnemy () {
	//Destroy actual enemies during the game when a speed Up or shield up is taken
		volador_01_Destroy = true;
		volador_02_Destroy = true;
		volador_03_Destroy = true;
		barril_RTL_Destroy = true;
		barril_LTR_Destroy = true;
		obstacle1Destroy = true;
		obstacle2Destroy = true;
		obstacle3Destroy = true;
		cannon_Ball_Right_Down_Destroy = true; 
		cannon_Right_Down_Destroy = true; 
		cannon_Ball_Right_Up_Destroy = true;
		cannon_Right_Up_Destroy = true;
		cannon_Ball_Left_Down_Destroy = true; 
		cannon_Left_Down_Destroy = true; 
		cannon_Ball_Left_Up_Destroy = true;
		cannon_Left_Up_Destroy = true;
		Abanico_Left.abanicoLeftUpDestroy = true;
		Abanico_Right.abanicoRightUpDestroy = true;
	}

	/// <summary>
	/// Resolves a collision with an enemy. Every hit sets enemyHit, adds to the lifetime hit count
	/// and is reported by stage. With super power, the enemy is destroyed for a bonus. With cannon
	/// power, only the bonus is added. Another active power goes through ValidatePowerHit,
	/// LooseItem and ChangeEnemy. With no power, a bird collision is flagged and EnemiesDamage
	/// runs. If the sweet power or johnAttackActive is on without super power, only the shared
	/// counts and the report happen.
	/// </summary>
	public static void HitEnemy1 () {
		
		enemyHit = 1; //If your avoid a hit the enemies will disappeare with a posittive animation
		PlayerPrefs.SetInt ("LifeTimeEnemiesHit", PlayerPrefs.GetInt ("LifeTimeEnemiesHit") + 1);
		
		if (powerUpSuper == true) {
			
			//MISSION SYSTEM CHECK
			if (PlayerPrefs.GetInt ("MissionChina15") == 1) {
				PlayerPrefs.SetInt ("SuperDestroyedEnemiesCount", PlayerPrefs.GetInt ("SuperDestroyedEnemiesCount") + 1);
			}

			// Lifetime super-power hits are counted only while Achievement10 still reads 0.
			if (PlayerPrefs.GetInt ("Achievement10") == 0) {
				PlayerPrefs.SetInt ("LifeTimeSuperPowerHits", PlayerPrefs.GetInt ("LifeTimeSuperPowerHits") + 1);
			}

			superPowerDestroyEnemiesCount ++; //Used to be able to count how many enemies that are not in box are destroyed with this super power
			
			// Each enemy destroyed with super power adds 100 to scoreBonus.
			scoreBonus += 100;
			completeCoinsPlay = true; 
			
		} else if (powerUpSweet == false && johnAttackActive == false) {
			
		// Cannon power is checked before the general powerUpActivated test, so it never reaches
		// ValidatePowerHit or ChangeEnemy.
		if (powerUpCannon == true) {
			scoreBonus += 100;
			completeCoinsPlay = true;
				} else if (powerUpActivated == true) {
				
				// Shield destroys are counted before ValidatePowerHit runs.
				if (powerUpShield == true) {
						PlayerPrefs.SetInt ("LifeTimeShieldPowerDestroyed", PlayerPrefs.GetInt ("LifeTimeShieldPowerDestroyed") + 1);
					}

					ValidatePowerHit ();
				
				LooseItem ();
				
				// Clears every current enemy, not only the one that was hit.
				ChangeEnemy ();
				
			} else {
				
				// Random.Range with integer bounds excludes the maximum, so this returns 0 or 1
				// with equal chance and both cases below are covered.
				switch (UnityEngine.Random.Range (0, 2)) { // Random Generator
				case 0:
					Player_Controler.voladorColisionL = true; //Bird Left Painting the cap if Score have 0 items
					break;
					
				case 1:
					Player_Controler.voladorColisionR = true; //Bird Right Painting the cap if score have 0 items
					break;
				}
				
				EnemiesDamage (); // Remove 1 item from the score and begins other enemies movement
			}
		}
		
			// The UpdateFlurry report runs after every branch above; a stage value other than 0 or
			// 1 sends no report.
			if (selectedStage == 0) { // Royal Castle
				UpdateFlurry("Enemy", "Flying");
			} else if (selectedStage == 1) {
				UpdateFlurry ("Enemy", "Rockets");
		}
	}
}
