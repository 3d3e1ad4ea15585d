/*
 * Sets the check sprite beside the third mission once, in Start. For the value in
 * GameControl.missions[2], it plays "Check" when the saved PlayerPrefs key for that mission and
 * stage holds 2. There is no Update, so later progress shows only when the object starts again.
 */
using UnityEngine;

public class Missions3_Check : MonoBehaviour {
		
	tk2dAnimatedSprite animSprite;
	
	private void Start() {

		// Animated Sprite component
		animSprite = GetComponent<tk2dAnimatedSprite>();

		// Stage 0 reads MissionRoyalNN keys and stage 1 reads MissionChinaNN. For value 12 at
		// stage 1 the key read is MissionChina12, and a stored 2 plays "Check".
		if (GameControl.selectedStage == 0) {

			switch(GameControl.missions[2]){ 
				// 0 plays "Empty" without reading any key. Unlisted values, and stages other than
				// 0 or 1, play nothing and leave the sprite's starting clip.
				case 0 : animSprite.Play("Empty"); break;
				// A missing key reads as 0 from PlayerPrefs.GetInt, so only a saved 2 counts; 1 or
				// any other value plays nothing.
				case 3 : if (PlayerPrefs.GetInt("MissionRoyal03") == 2) { animSprite.Play("Check"); } break;
				case 6 : if (PlayerPrefs.GetInt("MissionRoyal06") == 2) { animSprite.Play("Check"); } break;
				case 9 : if (PlayerPrefs.GetInt("MissionRoyal09") == 2) { animSprite.Play("Check"); } break;
				case 12 : if (PlayerPrefs.GetInt("MissionRoyal12") == 2) { animSprite.Play("Check"); } break;
				case 15 : if (PlayerPrefs.GetInt("MissionRoyal15") == 2) { animSprite.Play("Check"); } break;
				case 18 : if (PlayerPrefs.GetInt("MissionRoyal18") == 2) { animSprite.Play("Check"); } break;
				case 21 : if (PlayerPrefs.GetInt("MissionRoyal21") == 2) { animSprite.Play("Check"); } break;
				case 24 : if (PlayerPrefs.GetInt("MissionRoyal24") == 2) { animSprite.Play("Check"); } break;
				case 27 : if (PlayerPrefs.GetInt("MissionRoyal27") == 2) { animSprite.Play("Check"); } break;
				case 30 : if (PlayerPrefs.GetInt("MissionRoyal30") == 2) { animSprite.Play("Check"); } break;
			}	
		}
		
		if (GameControl.selectedStage == 1) {

			switch(GameControl.missions[2]){ 
				case 0 : animSprite.Play("Empty"); break;
				// The China cases mirror the Royal ones value for value, so a mission added or
				// renumbered must be changed in both switches.
				case 3 : if (PlayerPrefs.GetInt("MissionChina03") == 2) { animSprite.Play("Check"); } break;
				case 6 : if (PlayerPrefs.GetInt("MissionChina06") == 2) { animSprite.Play("Check"); } break;
				case 9 : if (PlayerPrefs.GetInt("MissionChina09") == 2) { animSprite.Play("Check"); } break;
				case 12 : if (PlayerPrefs.GetInt("MissionChina12") == 2) { animSprite.Play("Check"); } break;
				case 15 : if (PlayerPrefs.GetInt("MissionChina15") == 2) { animSprite.Play("Check"); } break;
				case 18 : if (PlayerPrefs.GetInt("MissionChina18") == 2) { animSprite.Play("Check"); } break;
				case 21 : if (PlayerPrefs.GetInt("MissionChina21") == 2) { animSprite.Play("Check"); } break;
				case 24 : if (PlayerPrefs.GetInt("MissionChina24") == 2) { animSprite.Play("Check"); } break;
				case 27 : if (PlayerPrefs.GetInt("MissionChina27") == 2) { animSprite.Play("Check"); } break;
				case 30 : if (PlayerPrefs.GetInt("MissionChina30") == 2) { animSprite.Play("Check"); } break;
			}	
		}
				
	}
}
