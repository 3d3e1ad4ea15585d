/*
 * Drives the store screen's text and navigation. The mission texts and the mission-purchase flags
 * are both chosen by the selected stage and by the first MissionXSet flag in PlayerPrefs that
 * equals 1, so UpdateActiveMissionsText and ValidateUnlockMissions must keep the same set order to
 * mean the same three missions. MoveToSection and MoveToGamestickSection tween ActiveCloset
 * vertically. On the gamestick path, iTween calls DeselectStoreButtons when the move starts and
 * ActivateStoreButton when it ends. Those two switch GameControl.menuStopAnimations off and on
 * around the move and light the glow picked by GameStick.controlSelection. LoadMenu leaves the
 * store by setting GameControl loader flags and loading the "Loader" scene asynchronously.
 */
using UnityEngine;
using System.Collections;

public partial class StoreControl : MonoBehaviour {

	//---------------------
	private void UpdateActiveMissionsText()
	{
		// Royal
		if (GameControl.selectedStage == (int)GameControl.Stage.Royal) 
		{
			// Sets are tested in order from 1 to 10 and the first flag equal to 1 wins, so if two
			// set flags are 1 the lower set is shown. Set N fills the three slots with missions
			// 3N−2, 3N−1 and 3N. PlayerPrefs.GetInt returns 0 for a missing key, so an unsaved
			// flag counts as not set.
			if (PlayerPrefs.GetInt("MissionRoyalSet1") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal01;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal02;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal03;
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet2") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal04;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal05;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal06;
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet3") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal07;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal08;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal09;
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet4") == 1) 
			{
				// Example: set 4 gives 3·4−2 = 10, then 11 and 12, so the slots show
				// missionRoyal10 to missionRoyal12.
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal10;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal11;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal12;
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet5") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal13;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal14;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal15;
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet6") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal16;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal17;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal18;
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet7") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal19;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal20;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal21;
			}
			else if (PlayerPrefs.GetInt("MissionRoyalSet8") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal22;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal23;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal24;
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet9") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal25;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal26;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal27;
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet10") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal28;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal29;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionRoyal30;
			}
			else
			{
				// With no Royal set flag equal to 1, all three slots are blanked rather than left
				// showing whatever text they held before.
				missionOneDescription.GetComponent<tk2dTextMesh>().text = string.Empty;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = string.Empty;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = string.Empty;
			}
		}
			
		// China
		if (GameControl.selectedStage == (int)GameControl.Stage.China) 
		{
			// Uses the same set order and slot mapping as the Royal block, reading the China flags
			// and strings instead.
			if (PlayerPrefs.GetInt("MissionChinaSet1") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina01;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina02;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina03;
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet2") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina04;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina05;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina06;
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet3") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina07;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina08;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina09;
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet4") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina10;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina11;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina12;
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet5") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina13;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina14;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina15;
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet6") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina16;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina17;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina18;
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet7") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina19;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina20;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina21;
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet8") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina22;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina23;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina24;
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet9") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina25;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina26;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina27;
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet10") == 1) 
			{
				missionOneDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina28;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina29;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = GameControl.missionChina30;
			}
			else
			{
				// The China stage with no active set also shows three empty slots, matching the
				// Royal fallback.
				missionOneDescription.GetComponent<tk2dTextMesh>().text = string.Empty;
				missionTwoDescription.GetComponent<tk2dTextMesh>().text = string.Empty;
				missionThreeDescription.GetComponent<tk2dTextMesh>().text = string.Empty;
			}
		}
		// Trigger God - there's nothing here
		if (GameControl.selectedStage == (int)GameControl.Stage.TriggerGod) 
		{
			// The TriggerGod stage has no mission sets, so its slots are always blanked. A
			// selectedStage matching none of the three stages leaves the texts unchanged.
			missionOneDescription.GetComponent<tk2dTextMesh>().text = string.Empty;
			missionTwoDescription.GetComponent<tk2dTextMesh>().text = string.Empty;
			missionThreeDescription.GetComponent<tk2dTextMesh>().text = string.Empty;
		}
	}
	
	//---------------------
	private void UpdateTextData()
	{
		// The tagged objects are looked up afresh on every call and stored in the fields.
		// FindGameObjectsWithTag returns only active objects, so inactive ones keep their old
		// font. Each tagged object must carry a tk2dTextMesh, or GetComponent returns null and the
		// assignment throws.
		TitleTextObjects = GameObject.FindGameObjectsWithTag("TitleTextObject");
		foreach(GameObject objTextMesh in TitleTextObjects)
		{
			// Title-tagged meshes get the title font and plain text gets the body font. Commit
			// rebuilds each mesh so the font change appears on screen.
			objTextMesh.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedTitleFont.data;
			objTextMesh.GetComponent<tk2dTextMesh>().Commit();
		}
		
		TextObjects = GameObject.FindGameObjectsWithTag("TextObject");
		foreach(GameObject objTextMesh in TextObjects)
		{
			objTextMesh.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedFont.data;
			objTextMesh.GetComponent<tk2dTextMesh>().Commit();
		}
		
		// Number text keeps its own font and is only committed, so any text already assigned to it
		// gets rebuilt.
		NumberText = GameObject.FindGameObjectsWithTag("TextNumber");
		foreach(GameObject objTextMesh in NumberText)
		{
			objTextMesh.GetComponent<tk2dTextMesh>().Commit();
		}
	}
	
	//---------------------
	private void UpdateTotalCoins () 
	{     
		// GetInt yields 0 when TotalCoins was never saved. The "n0" format adds group separators
		// and no decimals; for example, 12345 shows as "12,345" under a culture that uses commas.
		TotalCoins.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("TotalCoins").ToString("n0");
		TotalCoins.GetComponent<tk2dTextMesh>().Commit();
		// The static request flag is cleared after the refresh, so another refresh needs the flag
		// set to true again.
		StoreControl.updateTotalCoins = false;
	}
	
	//---------------------
	// Moves Store to POSITION & ACTIVATES the proper store shortcut
	private void MoveToSection(string section)
	{
		closetSmooth = false;	
		GameControl.generalButtonPlay = true;
		// These are the defaults for a section name that matches no case: newPos stays 0,
		// panelName stays empty and, on the gamestick path, animationTime stays 0. In that case
		// the closet jumps to y 0 at once.
		float newPos = 0.0f;
		string panelName = "";
		int animationTime = 0;
		
		// With a gamestick, the move also sets GameStick.controlSelection. ActivateStoreButton
		// reads that value when the tween ends to pick which button glow to light.
		if (GameControl.gamestickAvailable == true)
		{	
			// Move and "Select" section
			switch(section)
			{
			// Value 1 is the selection ActivateStoreButton maps to shieldButtonGlow once the
			// closet reaches speedUpRescuePos.
			case "powers":
				newPos = speedUpRescuePos;
				GameStick.controlSelection = 1;
				panelName = "Powers";
				animationTime = 1;
				break;	
			case "utilities":
				newPos = revivePos;
				GameStick.controlSelection = (int)GameControl.GameStickFlow.Utilities;			
				panelName = "Utilities";
				animationTime = 1;
				break;
			case "customs":
				newPos = squirrelPos;
				GameStick.controlSelection = (int)GameControl.GameStickFlow.Customs;
				panelName = "Customs";
				animationTime = 1;
				break;
			// inApp targets the closet's current y with a zero duration, so the closet stays put
			// while the start and complete callbacks still refresh the button glows. panelName
			// stays empty for the analytics call.
			case "inApp":
				newPos = ActiveCloset.transform.position.y;
				animationTime = 0;
				break;
			}
			
			// The callbacks are given as method names and sent to this GameObject, so renaming
			// DeselectStoreButtons or ActivateStoreButton breaks them without any compile error.
			iTween.MoveTo(ActiveCloset, iTween.Hash("y", newPos, "easeType", "easeOutQuart", "time", animationTime, 
				"onStart", "DeselectStoreButtons", "onStartTarget", this.gameObject, 
				"onComplete", "ActivateStoreButton", "onCompleteTarget", this.gameObject));
			
			// Flurry
			GameControl.UpdateFlurry("GameShopShortcuts", panelName); 
		}
		else
		{
			// Without a gamestick, neither controlSelection nor the callbacks are involved. Each
			// of the six sections maps to its own stored position, and the move takes one second.
			switch(section)
			{
			case "powers":
				newPos = powersPos;
				panelName = "Powers";
				break;
			case "customs":
				newPos = customsPos;
				panelName = "Customs";
				break;
			case "utilities":
				newPos = utilitiesPos;
				panelName = "Utilities";
				break;
			case "freeCoins":
				newPos = freeCoinsPos;
				panelName = "FreeCoins";
				break;
			case "inApp":
				newPos = inAppPos;
				panelName = "InApp";
				break;
			case "memories":
				newPos = memoriesPos;
				panelName = "Memories";
				break;
			}
			
			// target.y is given the same destination as the tween, so the field agrees with where
			// the closet comes to rest.
			target.y = newPos;
			iTween.MoveTo(ActiveCloset, iTween.Hash("y", newPos, "easeType", "easeOutQuart", "time", 1));
			
			// Flurry
			GameControl.UpdateFlurry("GameShopShortcuts", panelName); 
		}
		
	}	
	
	//---------------------
	private void MoveToGamestickSection(float position)
	{
		// Performs the gamestick move to a y chosen by the caller, in half the shortcut time.
		// controlSelection is not changed here, so the glow lit at the end follows whatever
		// selection the caller has already set.
		iTween.MoveTo(ActiveCloset, iTween.Hash("y", position, "easeType", "easeOutQuart", "time", 0.5f, 
			"onStart", "DeselectStoreButtons", "onStartTarget", this.gameObject, 
			"onComplete", "ActivateStoreButton", "onCompleteTarget", this.gameObject));
	}
	
	//---------------------
	private void DeselectStoreButtons()
	{
		// Runs as the tween's onStart. The flag goes false for the length of the move, and
		// ActivateStoreButton sets it back to true at the end.
		GameControl.menuStopAnimations = false;
		
		// Only the renderer of each object in GamestickButtons is disabled; the objects themselves
		// stay active.
		foreach (GameObject gamestickButton in GamestickButtons)
		{
			gamestickButton.renderer.enabled = false;	
		}	
	}
	
	//---------------------
	private void ActivateStoreButton()
	{
		// Runs as the tween's onComplete, so the right-hand area becomes active only once the
		// closet has stopped.
		GameStick.rightAreaActive = true;
		
		// The four shortcut glows are cleared first, so none of the shortcuts stays highlighted
		// after the move.
		PowersShortcutGlow.renderer.enabled = false;
		UtilitiesShortcutGlow.renderer.enabled = false;
		CustomsShortcutGlow.renderer.enabled = false;
		InAppShortcutGlow.renderer.enabled = false;
		
		// controlSelection maps to exactly one glow, grouped by the blank lines into 0–6, 7–9,
		// 10–12, 13–21 and 23–27. For example, 15 lights frogButtonGlow. A value with no branch,
		// such as 22, lights no button glow but still clears the shortcuts.
		if (GameStick.controlSelection == 0) speedUpRescueButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 1) shieldButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 2) sweetButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 3) cannonButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 4) luckyButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 5) superButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 6) magnetButtonGlow.renderer.enabled = true;
		
		else if (GameStick.controlSelection == 7) reviveButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 8) headStartButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 9) superHeadStartButtonGlow.renderer.enabled = true;
		
		else if (GameStick.controlSelection == 10) missionOneButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 11) missionTwoButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 12) missionThreeButtonGlow.renderer.enabled = true;
		
		else if (GameStick.controlSelection == 13) squirrelButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 14) pigButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 15) frogButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 16) koalaButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 17) hippoButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 18) pandaButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 19) yetiButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 20) hipsterButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 21) moustacheButtonGlow.renderer.enabled = true;
		
		else if (GameStick.controlSelection == 23) inAppOneButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 24) inAppTwoButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 25) inAppThreeButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 26) inAppFourButtonGlow.renderer.enabled = true;
		else if (GameStick.controlSelection == 27) inAppFiveButtonGlow.renderer.enabled = true;
		
		// The flag is restored last, so it becomes true again only after the glow has been set.
		GameControl.menuStopAnimations = true;
	}
	
	//---------------------
	private IEnumerator LoadMenu ()
	{
		// The pressed animation plays only without a gamestick; otherwise the back button sprite
		// is left as it is.
		if (GameControl.gamestickAvailable == false)
		{
			ButtonBack.GetComponent<tk2dAnimatedSprite>().Play("ButtonBackPressed");  
		}
		
		buttonBackPressed = false;
		
		// If the LoaderOld is 1, this means it's still loading from a Power trigger
		if (GameControl.loaderOld != 1)
		{
			// loader becomes 0 unless loaderOld is 1, in which case that 1 is carried into loader.
			// Any other loaderOld value is dropped.
			GameControl.loader = 0;
		}
		else
		{
			GameControl.loader = GameControl.loaderOld;
		}

		GameControl.generalButtonPlay = true;
		// Disabling the back collider, together with clearing buttonBackPressed above, keeps a
		// second press from starting another load while this coroutine runs.
		ButtonBack.collider.enabled = false;
		GameControl.loaderActive = true;
		GameControl.storeActive = false;
		// The coroutine yields until the async load of the "Loader" scene finishes. The static
		// GameControl flags are all set before the load starts, so the loaded scene reads the new
		// values.
		yield return Application.LoadLevelAsync("Loader");
	}
	
	//---------------------
	private void ValidateUnlockMissions(int number)
	{
		// Royal
		if (GameControl.selectedStage == (int)GameControl.Stage.Royal) 
		{
			// Uses the same first-set-wins order as UpdateActiveMissionsText, so number refers to
			// the slot the player sees. A number of 1, 2 or 3 gives mission 3N−2, 3N−1 or 3N of
			// set N a Shop flag of 1. Any other number, no set flag at 1, or a stage other than
			// Royal or China writes nothing.
			if (PlayerPrefs.GetInt("MissionRoyalSet1") == 1) 
			{
				// Example: Royal set 1 with number 2 sets MissionRoyal02Shop to 1. Calling again
				// with the same arguments leaves the flag at 1.
				if (number == 1) PlayerPrefs.SetInt("MissionRoyal01Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionRoyal02Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionRoyal03Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet2") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionRoyal04Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionRoyal05Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionRoyal06Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet3") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionRoyal07Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionRoyal08Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionRoyal09Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet4") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionRoyal10Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionRoyal11Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionRoyal12Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet5") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionRoyal13Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionRoyal14Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionRoyal15Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet6") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionRoyal16Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionRoyal17Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionRoyal18Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet7") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionRoyal19Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionRoyal20Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionRoyal21Shop", 1);
			}
			else if (PlayerPrefs.GetInt("MissionRoyalSet8") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionRoyal22Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionRoyal23Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionRoyal24Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet9") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionRoyal25Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionRoyal26Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionRoyal27Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionRoyalSet10") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionRoyal28Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionRoyal29Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionRoyal30Shop", 1);
			}
		}
		
		// China
		if (GameControl.selectedStage == (int)GameControl.Stage.China) 
		{
			// China mirrors the Royal mapping, using the China set flags and Shop keys.
			if (PlayerPrefs.GetInt("MissionChinaSet1") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionChina01Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionChina02Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionChina03Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet2") == 1) 
			{
				// Example: China set 2 with number 3 writes MissionChina06Shop, the same mission
				// that UpdateActiveMissionsText shows in the third slot.
				if (number == 1) PlayerPrefs.SetInt("MissionChina04Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionChina05Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionChina06Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet3") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionChina07Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionChina08Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionChina09Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet4") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionChina10Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionChina11Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionChina12Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet5") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionChina13Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionChina14Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionChina15Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet6") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionChina16Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionChina17Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionChina18Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet7") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionChina19Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionChina20Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionChina21Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet8") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionChina22Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionChina23Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionChina24Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet9") == 1) 
			{
				if (number == 1) PlayerPrefs.SetInt("MissionChina25Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionChina26Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionChina27Shop", 1);
			} 
			else if (PlayerPrefs.GetInt("MissionChinaSet10") == 1) 
			{
				// Set 10 is the last one checked; if none of the ten China flags is 1, no Shop key
				// changes.
				if (number == 1) PlayerPrefs.SetInt("MissionChina28Shop", 1);
				if (number == 2) PlayerPrefs.SetInt("MissionChina29Shop", 1);
				if (number == 3) PlayerPrefs.SetInt("MissionChina30Shop", 1);
			}
		}
	}
}
