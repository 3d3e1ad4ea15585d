/*
 * Keeps the shop's character-custom buttons in step with unlock and equip flags held on
 * GameControl, and handles the press and release of utility purchase buttons. A press only changes
 * the button's look and consumes its pressed flag. A release checks the player's coins against a
 * price chosen from how many of that utility are already owned. On success it increments a
 * PlayerPrefs counter and copies it into GameControl, then passes the price to PurchaseCelebration
 * and logs an analytics event; on failure it opens the "inApp" section. UpdateCustoms finishes
 * with UpdateTextData, and release handling finishes with UpdateUtilities, so text and utility
 * displays are refreshed after state changes.
 */
using UnityEngine;

public partial class StoreControl : MonoBehaviour 
{
	/// <summary>
	/// Sets each of the nine custom buttons from two GameControl flags, Unlocked and Active, in
	/// identical blocks. There are three looks: locked (Button_Over, white, unlockText, sold-out
	/// badge hidden), unlocked and equipped (Button_Down, colorCustoms, customActive, badge shown),
	/// and unlocked but not equipped (Button_Over, white, customEquip, badge shown). Flag values
	/// other than 0 or 1 match no branch and leave that button as it was. A change to this layout
	/// must be repeated in every block.
	/// </summary>
	void UpdateCustoms()
	{
		// Locked state. The price text is left as it is here, because only the unlocked branch
		// touches it.
		if(GameControl.customSquirrelUnlocked == 0)
		{
			squirrelButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
			squirrelButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			squirrelButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
			// The sold-out badge is shown only once the custom is unlocked, whether or not it is
			// equipped.
			squirrelSoldOut.renderer.enabled = false;
		}
		else if(GameControl.customSquirrelUnlocked == 1)
		{
			// Once unlocked, the price is hidden, and nothing in this method turns it back on.
			squirrelPriceText.renderer.enabled = false;
			// Button_Down with the custom tint marks the equipped custom. Button_Over with white
			// offers the equip action.
			if(GameControl.customSquirrelActive == 1)
			{
				squirrelButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				squirrelButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				squirrelButtonText.GetComponent<tk2dTextMesh>().text = customActive;
				squirrelSoldOut.renderer.enabled = true;
			}
			else if(GameControl.customSquirrelActive == 0)
			{
				squirrelButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
				squirrelButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				squirrelButtonText.GetComponent<tk2dTextMesh>().text = customEquip;
				squirrelSoldOut.renderer.enabled = true;
			}
		}

		// Pig uses the same three-state pattern as the squirrel block above, with its own
		// GameControl flags and objects.
		if(GameControl.customPigUnlocked == 0)
		{
			pigButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
			pigButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			pigButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
			pigSoldOut.renderer.enabled = false;
		}
		else if(GameControl.customPigUnlocked == 1)
		{
			pigPriceText.renderer.enabled = false;
			if(GameControl.customPigActive == 1)
			{
				pigButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				pigButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				pigButtonText.GetComponent<tk2dTextMesh>().text = customActive;
				pigSoldOut.renderer.enabled = true;
			}
			else if(GameControl.customPigActive == 0)
			{
				pigButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
				pigButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				pigButtonText.GetComponent<tk2dTextMesh>().text = customEquip;
				pigSoldOut.renderer.enabled = true;
			}
		}

		// Frog uses the same pattern as the squirrel block.
		if(GameControl.customFrogUnlocked == 0)
		{
			frogButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
			frogButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			frogButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
			frogSoldOut.renderer.enabled = false;
		}
		else if(GameControl.customFrogUnlocked == 1)
		{
			frogPriceText.renderer.enabled = false;
			if(GameControl.customFrogActive == 1)
			{
				frogButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				frogButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				frogButtonText.GetComponent<tk2dTextMesh>().text = customActive;
				frogSoldOut.renderer.enabled = true;
			}
			else if(GameControl.customFrogActive == 0)
			{
				frogButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
				frogButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				frogButtonText.GetComponent<tk2dTextMesh>().text = customEquip;
				frogSoldOut.renderer.enabled = true;
			}
		}

		// Koala uses the same pattern as the squirrel block.
		if(GameControl.customKoalaUnlocked == 0)
		{
			koalaButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
			koalaButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			koalaButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
			koalaSoldOut.renderer.enabled = false;
		}
		else if(GameControl.customKoalaUnlocked == 1)
		{
			koalaPriceText.renderer.enabled = false;
			if(GameControl.customKoalaActive == 1)
			{
				koalaButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				koalaButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				koalaButtonText.GetComponent<tk2dTextMesh>().text = customActive;
				koalaSoldOut.renderer.enabled = true;
			}
			else if(GameControl.customKoalaActive == 0)
			{
				koalaButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
				koalaButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				koalaButtonText.GetComponent<tk2dTextMesh>().text = customEquip;
				koalaSoldOut.renderer.enabled = true;
			}
		}

		// Hippo uses the same pattern as the squirrel block.
		if(GameControl.customHippoUnlocked == 0)
		{
			hippoButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
			hippoButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			hippoButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
			hippoSoldOut.renderer.enabled = false;
		}
		else if(GameControl.customHippoUnlocked == 1)
		{
			hippoPriceText.renderer.enabled = false;
			if(GameControl.customHippoActive == 1)
			{
				hippoButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				hippoButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				hippoButtonText.GetComponent<tk2dTextMesh>().text = customActive;
				hippoSoldOut.renderer.enabled = true;
			}
			else if(GameControl.customHippoActive == 0)
			{
				hippoButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
				hippoButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				hippoButtonText.GetComponent<tk2dTextMesh>().text = customEquip;
				hippoSoldOut.renderer.enabled = true;
			}
		}

		// Panda uses the same pattern as the squirrel block.
		if(GameControl.customPandaUnlocked == 0)
		{
			pandaButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
			pandaButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			pandaButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
			pandaSoldOut.renderer.enabled = false;
		}
		else if(GameControl.customPandaUnlocked == 1)
		{
			pandaPriceText.renderer.enabled = false;
			if(GameControl.customPandaActive == 1)
			{
				pandaButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				pandaButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				pandaButtonText.GetComponent<tk2dTextMesh>().text = customActive;
				pandaSoldOut.renderer.enabled = true;
			}
			else if(GameControl.customPandaActive == 0)
			{
				pandaButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
				pandaButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				pandaButtonText.GetComponent<tk2dTextMesh>().text = customEquip;
				pandaSoldOut.renderer.enabled = true;
			}
		}

		// Yeti uses the same pattern as the squirrel block.
		if(GameControl.customYetiUnlocked == 0)
		{
			yetiButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
			yetiButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			yetiButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
			yetiSoldOut.renderer.enabled = false;
		}
		else if(GameControl.customYetiUnlocked == 1)
		{
			yetiPriceText.renderer.enabled = false;
			if(GameControl.customYetiActive == 1)
			{
				yetiButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				yetiButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				yetiButtonText.GetComponent<tk2dTextMesh>().text = customActive;
				yetiSoldOut.renderer.enabled = true;
			}
			else if(GameControl.customYetiActive == 0)
			{
				yetiButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
				yetiButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				yetiButtonText.GetComponent<tk2dTextMesh>().text = customEquip;
				yetiSoldOut.renderer.enabled = true;
			}
		}

		// Hipster uses the same pattern as the squirrel block.
		if(GameControl.customHipsterUnlocked == 0)
		{
			hipsterButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
			hipsterButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			hipsterButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
			hipsterSoldOut.renderer.enabled = false;
		}
		else if(GameControl.customHipsterUnlocked == 1)
		{
			hipsterPriceText.renderer.enabled = false;
			if(GameControl.customHipsterActive == 1)
			{
				hipsterButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				hipsterButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				hipsterButtonText.GetComponent<tk2dTextMesh>().text = customActive;
				hipsterSoldOut.renderer.enabled = true;
			}
			else if(GameControl.customHipsterActive == 0)
			{
				hipsterButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
				hipsterButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				hipsterButtonText.GetComponent<tk2dTextMesh>().text = customEquip;
				hipsterSoldOut.renderer.enabled = true;
			}
		}

		// Moustache uses the same pattern as the squirrel block.
		if(GameControl.customMoustacheUnlocked == 0)
		{
			moustacheButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
			moustacheButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			moustacheButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
			moustacheSoldOut.renderer.enabled = false;
		}
		else if(GameControl.customMoustacheUnlocked == 1)
		{
			moustachePriceText.renderer.enabled = false;
			if(GameControl.customMoustacheActive == 1)
			{
				moustacheButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				moustacheButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				moustacheButtonText.GetComponent<tk2dTextMesh>().text = customActive;
				moustacheSoldOut.renderer.enabled = true;
			}
			else if(GameControl.customMoustacheActive == 0)
			{
				moustacheButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
				moustacheButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				moustacheButtonText.GetComponent<tk2dTextMesh>().text = customEquip;
				moustacheSoldOut.renderer.enabled = true;
			}
		}
		// Runs once after all nine buttons are set, so the text refresh sees the final custom
		// state.
		UpdateTextData();
	}
	
	/// <summary>
	/// Handles one button event in two phases chosen by status. "pressed" only tints the button
	/// with colorUtilities, plays Button_Down and clears that button's pressed flag. "unpressed"
	/// attempts the purchase and clears that button's unpressed flag. Any other status string does
	/// nothing, and an unrecognised utility name matches no case and is ignored.
	/// </summary>
	void ValidateUtilityPurchase(string status, string utility)
	{
		if(status == "pressed")
		{
			switch(utility)
			{
				// The press phase never checks coins or changes saved data. Purchasing happens
				// only on release.
				case "revive":
					reviveButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					reviveButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					reviveButtonPressed = false;
				break;

				case "headStart":
					headStartButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					headStartButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					headStartButtonPressed = false;
				break;

				case "superHeadStart":
					superHeadStartButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					superHeadStartButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					superHeadStartButtonPressed = false;
				break;

				case "mission1":
					missionOneButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					missionOneButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					missionOneButtonPressed = false;
				break;

				case "mission2":
					missionTwoButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					missionTwoButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					missionTwoButtonPressed = false;
				break;

				case "mission3":
					missionThreeButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					missionThreeButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					missionThreeButtonPressed = false;
				break;
			}
		}
		else if(status == "unpressed")
		{	
			// The utility name selects the purchase rules. Revive and the two head starts have
			// tiered prices, while missions are one-time unlocks at a flat price.
			switch(utility)
			{
				// The price tier follows the owned count: 0 owned uses revivePrice1, 1 owned uses
				// revivePrice2 and 2 owned uses revivePrice3. With 3 or more owned, no branch
				// matches, so nothing is bought and there is no redirect; only the flag below is
				// cleared.
				case "revive":
						if(GameControl.utilityRevive == 0)
						{
							if(GameControl.totalCoins >= revivePrice1)
							{
								// The new count is taken from PlayerPrefs rather than from
								// GameControl. Unity returns 0 for a missing key, so the first
								// purchase stores 1, and the next line copies the saved value back
								// into GameControl.
								PlayerPrefs.SetInt("Revive",PlayerPrefs.GetInt("Revive")+1);
								GameControl.utilityRevive = PlayerPrefs.GetInt("Revive");
								PurchaseCelebration(revivePrice1);
								
								// The RevivePurchased marker is set only when the MissionRoyal11
								// key equals 1 and stage 0 is selected. On other stages the
								// purchase still goes through without the marker.
								if(PlayerPrefs.GetInt("MissionRoyal11") == 1 && GameControl.selectedStage == 0)
								{
									PlayerPrefs.SetInt("RevivePurchased",1);
								}
								
								// The analytics event is sent only on a successful purchase, not
								// when the player is sent to the in-app section.
								GameControl.UpdateFlurry("GameShopPurchase", "RevivePurchase");
							}
							else
								MoveToSection("inApp");
						}
						else if(GameControl.utilityRevive == 1)
						{
							// This is the second tier. After a purchase here the stored count
							// becomes 2, so the next attempt uses revivePrice3.
							if(GameControl.totalCoins >= revivePrice2)
							{
								PlayerPrefs.SetInt("Revive",PlayerPrefs.GetInt("Revive")+1);
								GameControl.utilityRevive = PlayerPrefs.GetInt("Revive");
								PurchaseCelebration(revivePrice2);
								
								if(PlayerPrefs.GetInt("MissionRoyal11") == 1 && GameControl.selectedStage == 0)
								{
									PlayerPrefs.SetInt("RevivePurchased",1);
								}
								
								GameControl.UpdateFlurry("GameShopPurchase", "RevivePurchase");
							}
							else
								MoveToSection("inApp");
						}
						else if(GameControl.utilityRevive == 2)
						{
							if(GameControl.totalCoins >= revivePrice3)
							{
								PlayerPrefs.SetInt("Revive",PlayerPrefs.GetInt("Revive")+1);
								GameControl.utilityRevive = PlayerPrefs.GetInt("Revive");
								PurchaseCelebration(revivePrice3);
								
								if(PlayerPrefs.GetInt("MissionRoyal11") == 1 && GameControl.selectedStage == 0)
								{
									PlayerPrefs.SetInt("RevivePurchased",1);
								}
								
								GameControl.UpdateFlurry("GameShopPurchase", "RevivePurchase");
							}
							else
								MoveToSection("inApp");
						}
						// This is cleared on every release path: a successful purchase, too few
						// coins, or a count beyond the last tier.
						reviveButtonUnpressed = false;
				break;

				case "headStart":
						// Same flow as revive. The mission marker it may set depends on
						// MissionRoyal08 and stage 0.
						if(GameControl.utilityHeadStart == 0)
						{
							if(GameControl.totalCoins >= headStartPrice1)
							{
								PlayerPrefs.SetInt("HeadStart",PlayerPrefs.GetInt("HeadStart")+1);
								GameControl.utilityHeadStart = PlayerPrefs.GetInt("HeadStart");
								PurchaseCelebration(headStartPrice1);
								
								// The HeadStartPurchased marker needs both conditions. With
								// MissionRoyal08 at 1 but stage 1 selected, it stays unset.
								if(PlayerPrefs.GetInt("MissionRoyal08") == 1 && GameControl.selectedStage == 0)
								{
									PlayerPrefs.SetInt("HeadStartPurchased",1);
								}
								
								GameControl.UpdateFlurry("GameShopPurchase", "HeadStartPurchase");
							}
							else
								MoveToSection("inApp");
						}
						else if(GameControl.utilityHeadStart == 1)
						{
							if(GameControl.totalCoins >= headStartPrice2)
							{
								PlayerPrefs.SetInt("HeadStart",PlayerPrefs.GetInt("HeadStart")+1);
								GameControl.utilityHeadStart = PlayerPrefs.GetInt("HeadStart");
								PurchaseCelebration(headStartPrice2);
								
								if(PlayerPrefs.GetInt("MissionRoyal08") == 1 && GameControl.selectedStage == 0)
								{
									PlayerPrefs.SetInt("HeadStartPurchased",1);
								}
								
								GameControl.UpdateFlurry("GameShopPurchase", "HeadStartPurchase");
							}
							else
								MoveToSection("inApp");
						}
						else if(GameControl.utilityHeadStart >= 2)
						{
							// Unlike revive, this tier uses >= 2, so head starts stay buyable
							// without limit at headStartPrice3. For example, owning 1 costs
							// headStartPrice2; after that purchase the count is 2, and every later
							// purchase costs headStartPrice3.
							if(GameControl.totalCoins >= headStartPrice3)
							{
								PlayerPrefs.SetInt("HeadStart",PlayerPrefs.GetInt("HeadStart")+1);
								GameControl.utilityHeadStart = PlayerPrefs.GetInt("HeadStart");
								PurchaseCelebration(headStartPrice3);
								
								if(PlayerPrefs.GetInt("MissionRoyal08") == 1 && GameControl.selectedStage == 0)
								{
									PlayerPrefs.SetInt("HeadStartPurchased",1);
								}
								
								GameControl.UpdateFlurry("GameShopPurchase", "HeadStartPurchase");
							}
							else
								MoveToSection("inApp");
						}
						// This is cleared whatever the outcome of the purchase attempt.
						headStartButtonUnpressed = false;
				break;

				case "superHeadStart":
						// Same tiered flow as head start, including the unlimited third tier, but
						// with its own price set and PlayerPrefs key.
						if(GameControl.utilitySuperHeadStart == 0)
						{
							if(GameControl.totalCoins >= superHeadStartPrice1)
							{
								PlayerPrefs.SetInt("SuperHeadStart",PlayerPrefs.GetInt("SuperHeadStart")+1);
								GameControl.utilitySuperHeadStart = PlayerPrefs.GetInt("SuperHeadStart");
								// Here the purchased marker is set on every successful purchase,
								// with no mission or stage condition.
								PlayerPrefs.SetInt("SuperHeadStartPurchased",1);
								PurchaseCelebration(superHeadStartPrice1);
								GameControl.UpdateFlurry("GameShopPurchase", "SuperHeadStartPurchase");
							}
							else
								MoveToSection("inApp");
						}
						else if(GameControl.utilitySuperHeadStart == 1)
						{
							if(GameControl.totalCoins >= superHeadStartPrice2)
							{
								PlayerPrefs.SetInt("SuperHeadStart",PlayerPrefs.GetInt("SuperHeadStart")+1);
								GameControl.utilitySuperHeadStart = PlayerPrefs.GetInt("SuperHeadStart");
								PlayerPrefs.SetInt("SuperHeadStartPurchased",1);
								PurchaseCelebration(superHeadStartPrice2);
								GameControl.UpdateFlurry("GameShopPurchase", "SuperHeadStartPurchase");
							}
							else
								MoveToSection("inApp");
						}
						else if(GameControl.utilitySuperHeadStart >= 2)
						{
							// With 2 or more owned, every purchase costs superHeadStartPrice3.
							if(GameControl.totalCoins >= superHeadStartPrice3)
							{
								PlayerPrefs.SetInt("SuperHeadStart",PlayerPrefs.GetInt("SuperHeadStart")+1);
								GameControl.utilitySuperHeadStart = PlayerPrefs.GetInt("SuperHeadStart");
								PlayerPrefs.SetInt("SuperHeadStartPurchased",1);
								PurchaseCelebration(superHeadStartPrice3);
								GameControl.UpdateFlurry("GameShopPurchase", "SuperHeadStartPurchase");
							}
							else
								MoveToSection("inApp");
						}
						// This is cleared whatever the outcome of the purchase attempt.
						superHeadStartButtonUnpressed = false;
				break;

				case "mission1":
						// A mission can be bought only while its flag is 0. Once set to 1, a
						// release just clears the flag below.
						if(GameControl.utilityMisionOne == 0)
						{
							// All three missions share the single flat missionPrice.
							if(GameControl.totalCoins >= missionPrice)
							{
								// ValidateUnlockMissions is called before the per-stage flag is
								// saved or copied into GameControl.
								ValidateUnlockMissions(1);
								// The saved key depends on the stage: stage 0 writes the Royal key
								// and stage 1 writes the Dragons key. On any other stage neither
								// branch runs, so utilityMisionOne stays 0, but the celebration
								// and analytics below still run.
								if(GameControl.selectedStage == 0)
								{
									PlayerPrefs.SetInt("RoyalMissionOne",1);
									GameControl.utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
								}
								else if(GameControl.selectedStage == 1)
								{
									PlayerPrefs.SetInt("DragonsMissionOne",1);
									GameControl.utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
								}
								// This runs after the stage branch on every successful purchase.
								PurchaseCelebration(missionPrice);
								GameControl.UpdateFlurry("GameShopPurchase", "MissionOneUnlocked");
							}
							else
								MoveToSection("inApp");
						}
						// This is cleared on every path, including when the mission was already
						// owned.
						missionOneButtonUnpressed = false;
				break;

				case "mission2":
						// Same one-time unlock flow as mission1, with mission number 2 and its own
						// Royal and Dragons keys.
						if(GameControl.utilityMisionTwo == 0)
						{
							if(GameControl.totalCoins >= missionPrice)
							{
								ValidateUnlockMissions(2);
								if(GameControl.selectedStage == 0)
								{
									PlayerPrefs.SetInt("RoyalMissionTwo",1);
									GameControl.utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
								}
								else if(GameControl.selectedStage == 1)
								{
									PlayerPrefs.SetInt("DragonsMissionTwo",1);
									GameControl.utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
								}
								PurchaseCelebration(missionPrice);
								GameControl.UpdateFlurry("GameShopPurchase", "MissionTwoUnlocked");
							}
							else
								MoveToSection("inApp");
						}
						// This is cleared on every path.
						missionTwoButtonUnpressed = false;
				break;

				case "mission3":
						// Same one-time unlock flow as mission1, with mission number 3 and its own
						// Royal and Dragons keys.
						if(GameControl.utilityMisionThree == 0)
						{
							if(GameControl.totalCoins >= missionPrice)
							{
								ValidateUnlockMissions(3);
								if(GameControl.selectedStage == 0)
								{
									PlayerPrefs.SetInt("RoyalMissionThree",1);
									GameControl.utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
								}
								else if(GameControl.selectedStage == 1)
								{
									PlayerPrefs.SetInt("DragonsMissionThree",1);
									GameControl.utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
								}
								PurchaseCelebration(missionPrice);
								GameControl.UpdateFlurry("GameShopPurchase", "MissionThreeUnlocked");
							}
							else
								MoveToSection("inApp");
						}
						// This is cleared on every path.
						missionThreeButtonUnpressed = false;
				break;
			}
			// This runs after every release, including failed or skipped purchases and
			// unrecognised utility names. It never runs after a press.
			UpdateUtilities();
		}
	}
}
