/*
 * Shows the text of the mission held in GameControl.missions[2] on this object's tk2dTextMesh,
 * using Royal strings for stage 0 and China strings for stage 1. It fills the text in Start. It
 * refreshes whenever another script raises GameControl.updateNameMission3, and clears that flag
 * afterwards so each raise causes one refresh.
 */
using UnityEngine;

public class Missions3 : MonoBehaviour {
		
	tk2dTextMesh textMesh;
	
	private void Start() {
		
		textMesh = GetComponent<tk2dTextMesh>();
		
		UpdateMission();
	}
	
	private void Update() {

		if (GameControl.updateNameMission3) {
			UpdateMission();
			GameControl.updateNameMission3 = false;
		}	
	}
	
	/// <summary>
	/// Handled values are 0 and 3 to 30 in steps of 3; 0 blanks the text. Any other value, or a
	/// stage other than 0 or 1, keeps the old text while the font is still reapplied and committed.
	/// </summary>
	private void UpdateMission() {
		
		if (GameControl.selectedStage == 0) {
			switch(GameControl.missions[2]){ 
				case 0 : textMesh.text = string.Empty; break;
				case 3 : textMesh.text = GameControl.missionRoyal03; break;
				case 6 : textMesh.text = GameControl.missionRoyal06; break;
				case 9 : textMesh.text = GameControl.missionRoyal09; break;
				case 12 : textMesh.text = GameControl.missionRoyal12; break;
				case 15 : textMesh.text = GameControl.missionRoyal15; break;
				case 18 : textMesh.text = GameControl.missionRoyal18; break;
				case 21 : textMesh.text = GameControl.missionRoyal21; break;
				case 24 : textMesh.text = GameControl.missionRoyal24; break;
				case 27 : textMesh.text = GameControl.missionRoyal27; break;				
				case 30 : textMesh.text = GameControl.missionRoyal30; break;
			}	
		}
		
		if (GameControl.selectedStage == 1) {
			switch(GameControl.missions[2]){ 
				case 0 : textMesh.text = string.Empty; break;
				case 3 : textMesh.text = GameControl.missionChina03; break;
				case 6 : textMesh.text = GameControl.missionChina06; break;
				case 9 : textMesh.text = GameControl.missionChina09; break;
				case 12 : textMesh.text = GameControl.missionChina12; break;
				case 15 : textMesh.text = GameControl.missionChina15; break;
				case 18 : textMesh.text = GameControl.missionChina18; break;
				case 21 : textMesh.text = GameControl.missionChina21; break;
				case 24 : textMesh.text = GameControl.missionChina24; break;
				case 27 : textMesh.text = GameControl.missionChina27; break;
				case 30 : textMesh.text = GameControl.missionChina30; break;
			}	
		}		

		// The font is read from MainCamera.SelectedFont on each refresh, so a font change
		// elsewhere shows here at the next refresh. Commit then applies the text and font
		// together.
		textMesh.font = MainCamera.SelectedFont.data;
		
		textMesh.Commit();
	}	
	
}
