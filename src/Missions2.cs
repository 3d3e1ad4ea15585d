/*
 * Shows the text of the mission held in GameControl.missions[1] on this object's tk2dTextMesh. It
 * picks the Royal string for stage 0 and the China string for stage 1, based on
 * GameControl.selectedStage. The text is set once in Start. It is set again whenever another
 * script raises GameControl.updateNameMission2, which Update clears after the refresh.
 */
using UnityEngine;

public class Missions2 : MonoBehaviour {
		
	tk2dTextMesh textMesh;


	private void Start() {

		textMesh = GetComponent<tk2dTextMesh>();
		
		UpdateMission();
	}
	
	private void Update() {

		// The flag is shared with other scripts, and clearing it after the refresh means one raise
		// causes one redraw rather than one per frame.
		if (GameControl.updateNameMission2) {
			UpdateMission();	
			GameControl.updateNameMission2 = false;
		}		
	}
	
	
	/// <summary>
	/// Values outside the listed cases, including 27 and 28, and stages other than 0 or 1 keep the
	/// previous text. The font is still reapplied and committed below.
	/// </summary>
	private void UpdateMission() {

		if (GameControl.selectedStage == 0) {
			switch(GameControl.missions[1]){ 
				case 0 : textMesh.text = string.Empty; break;
				case 2 : textMesh.text = GameControl.missionRoyal02; break;
				case 5 : textMesh.text = GameControl.missionRoyal05; break;
				case 8 : textMesh.text = GameControl.missionRoyal08; break;
				case 11 : textMesh.text = GameControl.missionRoyal11; break;
				case 14 : textMesh.text = GameControl.missionRoyal14; break;
				case 17 : textMesh.text = GameControl.missionRoyal17; break;
				case 20 : textMesh.text = GameControl.missionRoyal20; break;
				case 23 : textMesh.text = GameControl.missionRoyal23; break;
				case 26 : textMesh.text = GameControl.missionRoyal26; break;
				case 29 : textMesh.text = GameControl.missionRoyal29; break;
			case 27 : break;
			case 28 : break;
			}	
		}
		
		if (GameControl.selectedStage == 1) {
			switch(GameControl.missions[1]){ 
			case 27 : break;
			case 28 : break;
				case 0 : textMesh.text = string.Empty; break;
				case 2 : textMesh.text = GameControl.missionChina02; break;
				case 5 : textMesh.text = GameControl.missionChina05; break;
				case 8 : textMesh.text = GameControl.missionChina08; break;
				case 11 : textMesh.text = GameControl.missionChina11; break;
				case 14 : textMesh.text = GameControl.missionChina14; break;
				case 17 : textMesh.text = GameControl.missionChina17; break;
				case 20 : textMesh.text = GameControl.missionChina20; break;
				case 23 : textMesh.text = GameControl.missionChina23; break;
				case 26 : textMesh.text = GameControl.missionChina26; break;
				case 29 : textMesh.text = GameControl.missionChina29; break;
			}	
		}		
		
		// The font is read from MainCamera.SelectedFont on every refresh. Commit then applies the
		// new text and font to the mesh together.
		textMesh.font = MainCamera.SelectedFont.data;
		
		textMesh.Commit();
	}	
	
}
