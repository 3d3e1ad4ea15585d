/*
 * Sets the check sprite beside the second mission once, in Start, from saved progress. It reads
 * the mission value from GameControl.missions[1] and the stage from GameControl.selectedStage. It
 * plays "Check" when the matching PlayerPrefs mission key holds 2. There is no Update, so the
 * sprite reflects the saved state only at the moment the object starts.
 */
using UnityEngine;

public class Missions2_Check : MonoBehaviour {
		
	tk2dAnimatedSprite animSprite;
	
	private void Start() {

		// Animated Sprite component
		animSprite = GetComponent<tk2dAnimatedSprite>();

		// A key that was never saved reads as 0 from PlayerPrefs.GetInt, so an unfinished mission
		// plays nothing and the sprite keeps its starting clip. The same holds for 27, 28 and any
		// unlisted value.
		if (GameControl.selectedStage == 0) {
			switch(GameControl.missions[1]){ 
				// Value 0 plays "Empty" without reading any key.
				case 0 : animSprite.Play("Empty"); break;
				case 2 : if (PlayerPrefs.GetInt("MissionRoyal02") == 2) { animSprite.Play("Check"); } break;
				case 5 : if (PlayerPrefs.GetInt("MissionRoyal05") == 2) { animSprite.Play("Check"); } break;
				case 8 : if (PlayerPrefs.GetInt("MissionRoyal08") == 2) { animSprite.Play("Check"); } break;
				case 11 : if (PlayerPrefs.GetInt("MissionRoyal11") == 2) { animSprite.Play("Check"); } break;
				case 14 : if (PlayerPrefs.GetInt("MissionRoyal14") == 2) { animSprite.Play("Check"); } break;
				case 17 : if (PlayerPrefs.GetInt("MissionRoyal17") == 2) { animSprite.Play("Check"); } break;
				case 20 : if (PlayerPrefs.GetInt("MissionRoyal20") == 2) { animSprite.Play("Check"); } break;
				case 23 : if (PlayerPrefs.GetInt("MissionRoyal23") == 2) { animSprite.Play("Check"); } break;
				case 26 : if (PlayerPrefs.GetInt("MissionRoyal26") == 2) { animSprite.Play("Check"); } break;
				case 29 : if (PlayerPrefs.GetInt("MissionRoyal29") == 2) { animSprite.Play("Check"); } break;
			case 27 : break;
			case 28 : break;
			}	
		}
		
		if (GameControl.selectedStage == 1) {
			switch(GameControl.missions[1]){ 
			case 27 : break;
			case 28 : break;
				case 0 : animSprite.Play("Empty"); break;
				// Same pattern as the Royal branch with China keys: for value 14 the key read is
				// MissionChina14, and a stored 2 plays "Check".
				case 2 : if (PlayerPrefs.GetInt("MissionChina02") == 2) { animSprite.Play("Check"); } break;
				case 5 : if (PlayerPrefs.GetInt("MissionChina05") == 2) { animSprite.Play("Check"); } break;
				case 8 : if (PlayerPrefs.GetInt("MissionChina08") == 2) { animSprite.Play("Check"); } break;
				case 11 : if (PlayerPrefs.GetInt("MissionChina11") == 2) { animSprite.Play("Check"); } break;
				case 14 : if (PlayerPrefs.GetInt("MissionChina14") == 2) { animSprite.Play("Check"); } break;
				case 17 : if (PlayerPrefs.GetInt("MissionChina17") == 2) { animSprite.Play("Check"); } break;
				case 20 : if (PlayerPrefs.GetInt("MissionChina20") == 2) { animSprite.Play("Check"); } break;
				case 23 : if (PlayerPrefs.GetInt("MissionChina23") == 2) { animSprite.Play("Check"); } break;
				case 26 : if (PlayerPrefs.GetInt("MissionChina26") == 2) { animSprite.Play("Check"); } break;
				case 29 : if (PlayerPrefs.GetInt("MissionChina29") == 2) { animSprite.Play("Check"); } break;
			}	
		}
	}
}
