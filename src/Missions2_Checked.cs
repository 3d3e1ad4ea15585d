/*
 * Drives the animated check box beside the second mission on request. A completed mission is shown
 * first as an empty box and, on a later request, as the checking animation. Another script raises
 * GameControl.missionCheck2; Update then calls SelectCheckMission once and clears the flag.
 * SelectCheckMission reads the mission value, the stage and the PlayerPrefs progress, and writes a
 * per-mission Checked key so the next request sees that mission as already shown. While
 * GameControl.missionsCheckBoxEmpty is set, the "Check_Empty" clip is forced every frame.
 */
using UnityEngine;

public class Missions2_Checked : MonoBehaviour {
		
	/// <summary>
	/// Assigned in Start; Unity runs Start before the first Update of an enabled component, so
	/// Update can rely on it.
	/// </summary>
	tk2dAnimatedSprite animSprite;
	
	private void Start() {

		// Animated Sprite component
		animSprite = GetComponent<tk2dAnimatedSprite>();
	}
	
	private void Update() {

		// Clearing the flag after the call limits the PlayerPrefs writes and the clip change to
		// one run per request.
		if (GameControl.missionCheck2) {		
			SelectCheckMission();
			GameControl.missionCheck2 = false;
		}
		
		
		// This runs after the mission check in the same frame and does not clear its flag. While
		// the flag stays true, Play("Check_Empty") is called every frame and overrides any clip
		// chosen just above.
		if (GameControl.missionsCheckBoxEmpty) {
			animSprite.Play("Check_Empty");	
		}
	}
	
	/// <summary>
	/// For each mission the steps are: if the mission key holds 2 and its Checked key is 0, show
	/// "Check_Empty"; if Checked is 1, show "Check_Animation"; then store Checked = 1. Trace for
	/// value 5 at stage 0: MissionRoyal05 = 2 and no MissionRoyal05Checked is saved, so it reads as
	/// 0. The first call shows the empty box and stores 1, and the next call plays the animation.
	/// If the mission key is not 2, no clip plays and nothing is stored.
	/// </summary>
	private void SelectCheckMission() {

		if (GameControl.selectedStage == 0) {
			switch(GameControl.missions[1]){ 
				// Stage 0 plays "Empty" for value 0, while the stage 1 branch plays "Check_Empty"
				// for the same value.
				case 0 : animSprite.Play("Empty"); break;
				
				case 2 : 
					// A Checked value other than 0 or 1 matches neither branch, so no clip plays.
					// The write below then sets it to 1.
					if (PlayerPrefs.GetInt("MissionRoyal02") == 2 && PlayerPrefs.GetInt("MissionRoyal02Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionRoyal02") == 2 && PlayerPrefs.GetInt("MissionRoyal02Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					}
					
					// This write must stay after the two checks; moved first, it would skip the
					// empty-box step and play the animation on the very first request.
					if (PlayerPrefs.GetInt("MissionRoyal02") == 2) { PlayerPrefs.SetInt("MissionRoyal02Checked", 1); }
				break;
				
				case 5 : 
					if (PlayerPrefs.GetInt("MissionRoyal05") == 2 && PlayerPrefs.GetInt("MissionRoyal05Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionRoyal05") == 2 && PlayerPrefs.GetInt("MissionRoyal05Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionRoyal05") == 2) { PlayerPrefs.SetInt("MissionRoyal05Checked", 1); }
				break;
				
				case 8 : 
					if (PlayerPrefs.GetInt("MissionRoyal08") == 2 && PlayerPrefs.GetInt("MissionRoyal08Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionRoyal08") == 2 && PlayerPrefs.GetInt("MissionRoyal08Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionRoyal08") == 2) { PlayerPrefs.SetInt("MissionRoyal08Checked", 1); }
				break;
				
				case 11 : 
					if (PlayerPrefs.GetInt("MissionRoyal11") == 2 && PlayerPrefs.GetInt("MissionRoyal11Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionRoyal11") == 2 && PlayerPrefs.GetInt("MissionRoyal11Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionRoyal11") == 2) { PlayerPrefs.SetInt("MissionRoyal11Checked", 1); }
				break;
				
				case 14 : 
					if (PlayerPrefs.GetInt("MissionRoyal14") == 2 && PlayerPrefs.GetInt("MissionRoyal14Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionRoyal14") == 2 && PlayerPrefs.GetInt("MissionRoyal14Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionRoyal14") == 2) { PlayerPrefs.SetInt("MissionRoyal14Checked", 1); }
				break;
				
				case 17 : 
					if (PlayerPrefs.GetInt("MissionRoyal17") == 2 && PlayerPrefs.GetInt("MissionRoyal17Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionRoyal17") == 2 && PlayerPrefs.GetInt("MissionRoyal17Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionRoyal17") == 2) { PlayerPrefs.SetInt("MissionRoyal17Checked", 1); }
				break;
				
				case 20 : 
					if (PlayerPrefs.GetInt("MissionRoyal20") == 2 && PlayerPrefs.GetInt("MissionRoyal20Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionRoyal20") == 2 && PlayerPrefs.GetInt("MissionRoyal20Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionRoyal20") == 2) { PlayerPrefs.SetInt("MissionRoyal20Checked", 1); }
				break;
				
				case 23 : 
					if (PlayerPrefs.GetInt("MissionRoyal23") == 2 && PlayerPrefs.GetInt("MissionRoyal23Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionRoyal23") == 2 && PlayerPrefs.GetInt("MissionRoyal23Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionRoyal23") == 2) { PlayerPrefs.SetInt("MissionRoyal23Checked", 1); }
				break;
				
				case 26 : 
					if (PlayerPrefs.GetInt("MissionRoyal26") == 2 && PlayerPrefs.GetInt("MissionRoyal26Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionRoyal26") == 2 && PlayerPrefs.GetInt("MissionRoyal26Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionRoyal26") == 2) { PlayerPrefs.SetInt("MissionRoyal26Checked", 1); }
				break;
				
				case 29 : 
					if (PlayerPrefs.GetInt("MissionRoyal29") == 2 && PlayerPrefs.GetInt("MissionRoyal29Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionRoyal29") == 2 && PlayerPrefs.GetInt("MissionRoyal29Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionRoyal29") == 2) { PlayerPrefs.SetInt("MissionRoyal29Checked", 1); }
					
					// For the last Royal mission, a RoyalCastleMissionsComplete value of 1
					// replaces whichever clip was just chosen with the static "Check", because
					// this Play runs last. This test does not depend on MissionRoyal29 being 2.
					if (PlayerPrefs.GetInt("RoyalCastleMissionsComplete") == 1) {
						animSprite.Play("Check");	
					}
				break;
				
			// 27 and 28 play nothing and store nothing, so the sprite keeps its current clip.
			case 27 : break;
			case 28 : break;				
			}	
		}
		
		
		if (GameControl.selectedStage == 1) {
			switch(GameControl.missions[1]){ 
				case 27 : break;
				case 28 : break;
				// Value 0 reads no key and stores nothing.
				case 0 : animSprite.Play("Check_Empty"); break;
				
				case 2 : 
					// Repeats the Royal steps with MissionChinaNN and MissionChinaNNChecked keys.
					// A change made in one stage branch has to be copied to the other, or the two
					// stages behave differently for the same mission value.
					if (PlayerPrefs.GetInt("MissionChina02") == 2 && PlayerPrefs.GetInt("MissionChina02Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionChina02") == 2 && PlayerPrefs.GetInt("MissionChina02Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					// Same ordering rule as the Royal cases: storing 1 before the checks would
					// turn the first request into the animation.
					if (PlayerPrefs.GetInt("MissionChina02") == 2) { PlayerPrefs.SetInt("MissionChina02Checked", 1); }
				break;
				
				case 5 : 
					if (PlayerPrefs.GetInt("MissionChina05") == 2 && PlayerPrefs.GetInt("MissionChina05Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionChina05") == 2 && PlayerPrefs.GetInt("MissionChina05Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionChina05") == 2) { PlayerPrefs.SetInt("MissionChina05Checked", 1); }
				break;
				
				case 8 : 
					if (PlayerPrefs.GetInt("MissionChina08") == 2 && PlayerPrefs.GetInt("MissionChina08Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionChina08") == 2 && PlayerPrefs.GetInt("MissionChina08Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionChina08") == 2) { PlayerPrefs.SetInt("MissionChina08Checked", 1); }
				break;
				
				case 11 : 
					if (PlayerPrefs.GetInt("MissionChina11") == 2 && PlayerPrefs.GetInt("MissionChina11Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionChina11") == 2 && PlayerPrefs.GetInt("MissionChina11Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionChina11") == 2) { PlayerPrefs.SetInt("MissionChina11Checked", 1); }
				break;
				
				case 14 : 
					if (PlayerPrefs.GetInt("MissionChina14") == 2 && PlayerPrefs.GetInt("MissionChina14Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionChina14") == 2 && PlayerPrefs.GetInt("MissionChina14Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionChina14") == 2) { PlayerPrefs.SetInt("MissionChina14Checked", 1); }
				break;
				
				case 17 : 
					if (PlayerPrefs.GetInt("MissionChina17") == 2 && PlayerPrefs.GetInt("MissionChina17Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionChina17") == 2 && PlayerPrefs.GetInt("MissionChina17Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionChina17") == 2) { PlayerPrefs.SetInt("MissionChina17Checked", 1); }
				break;
				
				case 20 : 
					if (PlayerPrefs.GetInt("MissionChina20") == 2 && PlayerPrefs.GetInt("MissionChina20Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionChina20") == 2 && PlayerPrefs.GetInt("MissionChina20Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionChina20") == 2) { PlayerPrefs.SetInt("MissionChina20Checked", 1); }
				break;
				
				case 23 : 
					if (PlayerPrefs.GetInt("MissionChina23") == 2 && PlayerPrefs.GetInt("MissionChina23Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionChina23") == 2 && PlayerPrefs.GetInt("MissionChina23Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionChina23") == 2) { PlayerPrefs.SetInt("MissionChina23Checked", 1); }
				break;
				
				case 26 : 
					if (PlayerPrefs.GetInt("MissionChina26") == 2 && PlayerPrefs.GetInt("MissionChina26Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionChina26") == 2 && PlayerPrefs.GetInt("MissionChina26Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionChina26") == 2) { PlayerPrefs.SetInt("MissionChina26Checked", 1); }
				break;
				
				case 29 : 
					if (PlayerPrefs.GetInt("MissionChina29") == 2 && PlayerPrefs.GetInt("MissionChina29Checked") == 0) { 
						animSprite.Play("Check_Empty"); 
					} else if (PlayerPrefs.GetInt("MissionChina29") == 2 && PlayerPrefs.GetInt("MissionChina29Checked") == 1) {
						animSprite.Play("Check_Animation"); 
					} 
					
					if (PlayerPrefs.GetInt("MissionChina29") == 2) { PlayerPrefs.SetInt("MissionChina29Checked", 1); }
					
					// For the last China mission, a DragonsTempleMissionsComplete value of 1 ends
					// the call on the static "Check", overriding the clip chosen above. This test
					// does not depend on MissionChina29 being 2.
					if (PlayerPrefs.GetInt("DragonsTempleMissionsComplete") == 1) {
						animSprite.Play("Check");	
					}
				break;

			}	
		}		
	}
}
