/*
 * Drives the third mission checkbox sprite from shared GameControl state and saved PlayerPrefs
 * values. Update watches a one-shot request flag in GameControl. When the flag is raised,
 * SelectCheckMission reads the stage index and the mission id in slot 2 of GameControl.missions,
 * looks up that mission's saved progress and seen marker, and plays a matching tk2d animation. A
 * separate GameControl flag forces the empty checkbox on every frame it stays set. The seen marker
 * is written back to PlayerPrefs, so the clip that plays depends on whether this completed mission
 * has been shown before.
 */
using UnityEngine;

public class Missions3_Checked : MonoBehaviour
{
	/// <summary>
	/// Caches the sprite once. Update and SelectCheckMission call Play on it with no null check, so
	/// the GameObject is expected to carry a tk2dAnimatedSprite component.
	/// </summary>
	private void Start()
	{
		this.animSprite = base.GetComponent<tk2dAnimatedSprite>();
	}

	/// <summary>
	/// Runs every frame. The selection happens only on frames where the request flag is set, while
	/// the empty override is checked on every frame.
	/// </summary>
	private void Update()
	{
		if (GameControl.missionCheck3)
		{
			this.SelectCheckMission();
			// Clearing the flag right after the call makes each request run SelectCheckMission
			// once. If the flag stayed set, the lookup, the PlayerPrefs write and the Play call
			// would repeat on every frame.
			GameControl.missionCheck3 = false;
		}
		// This runs after the selection, so on a frame where both flags are set the empty checkbox
		// replaces whatever SelectCheckMission chose. It also keeps replaying for as long as this
		// flag stays true.
		if (GameControl.missionsCheckBoxEmpty)
		{
			this.animSprite.Play("Check_Empty");
		}
	}

	/// <summary>
	/// Picks a mission by the id in GameControl.missions[2]. Handled ids are 0 and the multiples of
	/// 3 from 3 to 30. Any other id, or a stage other than 0 or 1, plays nothing and leaves the
	/// current animation running.
	/// </summary>
	private void SelectCheckMission()
	{
		// Stage 0 reads keys prefixed MissionRoyal, and stage 1 reads keys prefixed MissionChina.
		if (GameControl.selectedStage == 0)
		{
			switch (GameControl.missions[2])
			{
			// On stage 0 an id of 0 plays the Empty clip. On stage 1 the same id plays
			// Check_Empty.
			case 0:
				this.animSprite.Play("Empty");
				break;
			case 3:
				// A saved progress value of 2 is the only one that changes anything here. Any
				// other value, including the 0 that PlayerPrefs.GetInt returns for an unset key,
				// skips all three branches and leaves the sprite and the marker as they were. With
				// progress 2 and a marker of 0, Check_Empty plays. A marker other than 0 or 1
				// plays nothing but is still overwritten with 1 below.
				if (PlayerPrefs.GetInt("MissionRoyal03") == 2 && PlayerPrefs.GetInt("MissionRoyal03Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionRoyal03") == 2 && PlayerPrefs.GetInt("MissionRoyal03Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				// The marker is written after the clip is chosen, so the current request still
				// sees the old value. If this write came first, the first showing would play
				// Check_Animation instead of Check_Empty.
				if (PlayerPrefs.GetInt("MissionRoyal03") == 2)
				{
					PlayerPrefs.SetInt("MissionRoyal03Checked", 1);
				}
				break;
			// Cases 6 through 30 repeat the case 3 pattern, each with its own progress and marker
			// key pair. A change to the logic has to be made in every copy on both stages.
			case 6:
				if (PlayerPrefs.GetInt("MissionRoyal06") == 2 && PlayerPrefs.GetInt("MissionRoyal06Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionRoyal06") == 2 && PlayerPrefs.GetInt("MissionRoyal06Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionRoyal06") == 2)
				{
					PlayerPrefs.SetInt("MissionRoyal06Checked", 1);
				}
				break;
			case 9:
				if (PlayerPrefs.GetInt("MissionRoyal09") == 2 && PlayerPrefs.GetInt("MissionRoyal09Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionRoyal09") == 2 && PlayerPrefs.GetInt("MissionRoyal09Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionRoyal09") == 2)
				{
					PlayerPrefs.SetInt("MissionRoyal09Checked", 1);
				}
				break;
			case 12:
				if (PlayerPrefs.GetInt("MissionRoyal12") == 2 && PlayerPrefs.GetInt("MissionRoyal12Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionRoyal12") == 2 && PlayerPrefs.GetInt("MissionRoyal12Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionRoyal12") == 2)
				{
					PlayerPrefs.SetInt("MissionRoyal12Checked", 1);
				}
				break;
			case 15:
				if (PlayerPrefs.GetInt("MissionRoyal15") == 2 && PlayerPrefs.GetInt("MissionRoyal15Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionRoyal15") == 2 && PlayerPrefs.GetInt("MissionRoyal15Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionRoyal15") == 2)
				{
					PlayerPrefs.SetInt("MissionRoyal15Checked", 1);
				}
				break;
			case 18:
				if (PlayerPrefs.GetInt("MissionRoyal18") == 2 && PlayerPrefs.GetInt("MissionRoyal18Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionRoyal18") == 2 && PlayerPrefs.GetInt("MissionRoyal18Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionRoyal18") == 2)
				{
					PlayerPrefs.SetInt("MissionRoyal18Checked", 1);
				}
				break;
			case 21:
				if (PlayerPrefs.GetInt("MissionRoyal21") == 2 && PlayerPrefs.GetInt("MissionRoyal21Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionRoyal21") == 2 && PlayerPrefs.GetInt("MissionRoyal21Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionRoyal21") == 2)
				{
					PlayerPrefs.SetInt("MissionRoyal21Checked", 1);
				}
				break;
			case 24:
				if (PlayerPrefs.GetInt("MissionRoyal24") == 2 && PlayerPrefs.GetInt("MissionRoyal24Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionRoyal24") == 2 && PlayerPrefs.GetInt("MissionRoyal24Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionRoyal24") == 2)
				{
					PlayerPrefs.SetInt("MissionRoyal24Checked", 1);
				}
				break;
			case 27:
				if (PlayerPrefs.GetInt("MissionRoyal27") == 2 && PlayerPrefs.GetInt("MissionRoyal27Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionRoyal27") == 2 && PlayerPrefs.GetInt("MissionRoyal27Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionRoyal27") == 2)
				{
					PlayerPrefs.SetInt("MissionRoyal27Checked", 1);
				}
				break;
			case 30:
				if (PlayerPrefs.GetInt("MissionRoyal30") == 2 && PlayerPrefs.GetInt("MissionRoyal30Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionRoyal30") == 2 && PlayerPrefs.GetInt("MissionRoyal30Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionRoyal30") == 2)
				{
					PlayerPrefs.SetInt("MissionRoyal30Checked", 1);
				}
				// This check comes last, so for mission 30 a stage-complete value of 1 overrides
				// any clip chosen above and shows Check. This happens even when MissionRoyal30 is
				// not 2.
				if (PlayerPrefs.GetInt("RoyalCastleMissionsComplete") == 1)
				{
					this.animSprite.Play("Check");
				}
				break;
			}
		}
		else if (GameControl.selectedStage == 1)
		{
			// Uses the same mission ids and per-case pattern as stage 0. The keys use the
			// MissionChina prefix, and id 30 checks a different stage-complete key.
			switch (GameControl.missions[2])
			{
			case 0:
				this.animSprite.Play("Check_Empty");
				break;
			// Example: MissionChina03 is 2 and MissionChina03Checked is unset. GetInt returns 0,
			// so Check_Empty plays and the marker becomes 1. On the next request the else-if
			// branch matches and Check_Animation plays.
			case 3:
				if (PlayerPrefs.GetInt("MissionChina03") == 2 && PlayerPrefs.GetInt("MissionChina03Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionChina03") == 2 && PlayerPrefs.GetInt("MissionChina03Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionChina03") == 2)
				{
					PlayerPrefs.SetInt("MissionChina03Checked", 1);
				}
				break;
			case 6:
				if (PlayerPrefs.GetInt("MissionChina06") == 2 && PlayerPrefs.GetInt("MissionChina06Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionChina06") == 2 && PlayerPrefs.GetInt("MissionChina06Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionChina06") == 2)
				{
					PlayerPrefs.SetInt("MissionChina06Checked", 1);
				}
				break;
			case 9:
				if (PlayerPrefs.GetInt("MissionChina09") == 2 && PlayerPrefs.GetInt("MissionChina09Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionChina09") == 2 && PlayerPrefs.GetInt("MissionChina09Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionChina09") == 2)
				{
					PlayerPrefs.SetInt("MissionChina09Checked", 1);
				}
				break;
			case 12:
				if (PlayerPrefs.GetInt("MissionChina12") == 2 && PlayerPrefs.GetInt("MissionChina12Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionChina12") == 2 && PlayerPrefs.GetInt("MissionChina12Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionChina12") == 2)
				{
					PlayerPrefs.SetInt("MissionChina12Checked", 1);
				}
				break;
			case 15:
				if (PlayerPrefs.GetInt("MissionChina15") == 2 && PlayerPrefs.GetInt("MissionChina15Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionChina15") == 2 && PlayerPrefs.GetInt("MissionChina15Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionChina15") == 2)
				{
					PlayerPrefs.SetInt("MissionChina15Checked", 1);
				}
				break;
			case 18:
				if (PlayerPrefs.GetInt("MissionChina18") == 2 && PlayerPrefs.GetInt("MissionChina18Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionChina18") == 2 && PlayerPrefs.GetInt("MissionChina18Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionChina18") == 2)
				{
					PlayerPrefs.SetInt("MissionChina18Checked", 1);
				}
				break;
			case 21:
				if (PlayerPrefs.GetInt("MissionChina21") == 2 && PlayerPrefs.GetInt("MissionChina21Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionChina21") == 2 && PlayerPrefs.GetInt("MissionChina21Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionChina21") == 2)
				{
					PlayerPrefs.SetInt("MissionChina21Checked", 1);
				}
				break;
			case 24:
				if (PlayerPrefs.GetInt("MissionChina24") == 2 && PlayerPrefs.GetInt("MissionChina24Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionChina24") == 2 && PlayerPrefs.GetInt("MissionChina24Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionChina24") == 2)
				{
					PlayerPrefs.SetInt("MissionChina24Checked", 1);
				}
				break;
			case 27:
				if (PlayerPrefs.GetInt("MissionChina27") == 2 && PlayerPrefs.GetInt("MissionChina27Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionChina27") == 2 && PlayerPrefs.GetInt("MissionChina27Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionChina27") == 2)
				{
					PlayerPrefs.SetInt("MissionChina27Checked", 1);
				}
				break;
			case 30:
				if (PlayerPrefs.GetInt("MissionChina30") == 2 && PlayerPrefs.GetInt("MissionChina30Checked") == 0)
				{
					this.animSprite.Play("Check_Empty");
				}
				else if (PlayerPrefs.GetInt("MissionChina30") == 2 && PlayerPrefs.GetInt("MissionChina30Checked") == 1)
				{
					this.animSprite.Play("Check_Animation");
				}
				if (PlayerPrefs.GetInt("MissionChina30") == 2)
				{
					PlayerPrefs.SetInt("MissionChina30Checked", 1);
				}
				// As in the last stage 0 case, a DragonsTempleMissionsComplete value of 1 replaces
				// the clip chosen above with Check.
				if (PlayerPrefs.GetInt("DragonsTempleMissionsComplete") == 1)
				{
					this.animSprite.Play("Check");
				}
				break;
			}
		}
	}

	/// <summary>
	/// Set in Start from the same GameObject. Both stage branches and the Update override play
	/// clips through it by name: Empty, Check_Empty, Check_Animation and Check.
	/// </summary>
	private tk2dAnimatedSprite animSprite;
}
