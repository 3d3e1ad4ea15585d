/*
 * Handles the store's costume buttons. A press only changes how the button looks. A release does
 * one of three things: it buys a locked costume, equips one the player owns, or takes off the one
 * being worn. Each of the nine costumes has its own copy of the same branch, chosen by an exact
 * string match on its name. Every equip writes 1 for the chosen costume and 0 for the other eight,
 * both to PlayerPrefs and to the matching static field on GameControl, so after an equip the saved
 * and in-memory state agree and only one costume flag is 1. A release the player cannot pay for
 * opens the inApp section instead, and every release ends with a call to UpdateCustoms.
 */
using UnityEngine;

public partial class StoreControl : MonoBehaviour
{
	/// <summary>
	/// Takes the button event as status ("pressed" or "unpressed") and the costume name as custom.
	/// Any other status changes no state and clears no flag. Both strings are compared with ==,
	/// which for C# strings is an ordinal, case-sensitive match, so "Squirrel" or "PIG" match
	/// nothing. Callers must pass the lower-case names used below.
	/// </summary>
	void ValidateCustomPurchase(string status, string custom)
	{
		// Press phase: visual feedback plus clearing the pending press flag. No PlayerPrefs or
		// GameControl values are written on a press.
		if(status == "pressed")
		{
			if(custom == "squirrel")
			{
				// Tints the squirrel button's tk2dAnimatedSprite with colorCustoms, then starts
				// its Button_Down clip. Both lines look up the same component on squirrelButton
				// with GetComponent.
				squirrelButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				squirrelButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				
				// Clears squirrelButtonPressed so this press is acted on once. The matching
				// release flag is cleared separately in the unpressed branch.
				squirrelButtonPressed = false;
			}
			else if(custom == "pig")
			{
				// The pig, frog, koala, hippo, panda, yeti, hipster and moustache press cases
				// repeat the squirrel pattern. Each touches only its own button and its own
				// pressed flag, never another costume's.
				pigButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				pigButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				
				pigButtonPressed = false;
			}
			else if(custom == "frog")
			{
				frogButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				frogButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				
				frogButtonPressed = false;
			}
			else if(custom == "koala")
			{
				koalaButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				koalaButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				
				koalaButtonPressed = false;
			}
			else if(custom == "hippo")
			{
				hippoButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				hippoButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				
				hippoButtonPressed = false;
			}
			else if(custom == "panda")
			{
				pandaButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				pandaButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				
				pandaButtonPressed = false;
			}
			else if(custom == "yeti")
			{
				yetiButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				yetiButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				
				yetiButtonPressed = false;
			}
			else if(custom == "hipster")
			{
				hipsterButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				hipsterButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				
				hipsterButtonPressed = false;
			}
			else if(custom == "moustache")
			{
				// Moustache is the last name checked on a press. A name matching none of the nine
				// falls through with no sprite change and no pressed flag cleared.
				moustacheButton.GetComponent<tk2dAnimatedSprite>().color = colorCustoms;
				moustacheButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				
				moustacheButtonPressed = false;
			}
		}
		else if(status == "unpressed")
		{
			
			// Release phase: each costume block chooses among three states using its Unlocked and
			// Active flags: locked, owned but not worn, or owned and worn. The flags are read from
			// GameControl statics, not from PlayerPrefs, so the in-memory copies must be current
			// when this runs.
			if(custom == "squirrel")
			{
				// Only an Unlocked value of exactly 0 counts as locked. A value other than 0 or 1
				// matches none of the three branches, so the release just clears the button flag
				// and moves on to UpdateCustoms.
				if(GameControl.customSquirrelUnlocked == 0)
				{
					// The test is strictly less-than, so a balance equal to the price is enough to
					// buy. With totalCoins at 500 and squirrelPrice at 500, the else branch runs
					// and the squirrel is bought. With 499 coins, the store moves to the in-app
					// section instead.
					if(GameControl.totalCoins < squirrelPrice)
					{
						// Not enough coins: nothing is unlocked or saved. The store switches to
						// the inApp section, and execution still falls through to clear
						// squirrelButtonUnpressed and call UpdateCustoms.
						MoveToSection("inApp");
					}
					else
					{
						// Unlocking and equipping happen together. The new costume is set Unlocked
						// and Active, and each of the other eight Active flags is forced to 0.
						// Every PlayerPrefs write is paired with the GameControl field of the same
						// name, so later reads from either source find the same costume worn.
						PlayerPrefs.SetInt("CustomSquirrelUnlocked", 1);
						GameControl.customSquirrelUnlocked = 1;
						PlayerPrefs.SetInt("CustomSquirrelActive", 1);
						GameControl.customSquirrelActive = 1;
						PlayerPrefs.SetInt("CustomPigActive", 0);
						GameControl.customPigActive = 0;
						PlayerPrefs.SetInt("CustomFrogActive", 0);
						GameControl.customFrogActive = 0;
						PlayerPrefs.SetInt("CustomKoalaActive", 0);
						GameControl.customKoalaActive = 0;
						PlayerPrefs.SetInt("CustomHippoActive", 0);
						GameControl.customHippoActive = 0;
						PlayerPrefs.SetInt("CustomPandaActive", 0);
						GameControl.customPandaActive = 0;
						PlayerPrefs.SetInt("CustomYetiActive", 0);
						GameControl.customYetiActive = 0;
						PlayerPrefs.SetInt("CustomHipsterActive", 0);
						GameControl.customHipsterActive = 0;
						PlayerPrefs.SetInt("CustomMoustacheActive", 0);
						GameControl.customMoustacheActive = 0;
						
						// This method compares totalCoins with the price but does not subtract
						// anything itself. The price is passed on to PurchaseCelebration, which
						// runs only after the unlock and active flags are already written.
						PurchaseCelebration(squirrelPrice);
						
						// Each successful buy and each equip of an owned costume calls
						// ShareOnFacebook with the costume name and the verb "wear". Taking a
						// costume off never does.
						GameControl.ShareOnFacebook("costume", "squirrel", "wear");
						
						// CustomPurchased is set only when three conditions hold: MissionRoyal28
						// is stored as 1, the selected stage is 0, and CustomPurchased is still 0.
						// PlayerPrefs.GetInt returns 0 for a key that was never written, so if
						// MissionRoyal28 is missing this step is skipped.
						if(PlayerPrefs.GetInt("MissionRoyal28") == 1)
						{
							if(GameControl.selectedStage == 0)
							{
								// The inner guard means CustomPurchased only moves from 0 to 1
								// here and is never rewritten once set.
								if(PlayerPrefs.GetInt("CustomPurchased") == 0)
									PlayerPrefs.SetInt("CustomPurchased", 1);
							}
						}
						
						// The analytics event pairs GameShopPurchase with the costume name plus
						// "Purchase". Equipping an owned costume later sends the name plus
						// "Active" instead, so buys and equips are logged under different labels.
						GameControl.UpdateFlurry("GameShopPurchase", "SquirrelPurchase");
						
						// Read-modify-write of the running total. An unset key reads as 0, so the
						// first purchase stores 1. It runs only on the buy path, so equipping or
						// removing an owned costume never changes the count.
						PlayerPrefs.SetInt("TotalCustomsPurchased", PlayerPrefs.GetInt("TotalCustomsPurchased") + 1);
					}
				}
				else if(GameControl.customSquirrelUnlocked == 1 && GameControl.customSquirrelActive == 0)
				{
					// Owned but not worn: equips the squirrel with the same exclusive nine-flag
					// write as the buy path. There is no celebration, no mission update and no
					// purchase count here.
					PlayerPrefs.SetInt("CustomSquirrelActive", 1);
					GameControl.customSquirrelActive = 1;
					PlayerPrefs.SetInt("CustomPigActive", 0);
					GameControl.customPigActive = 0;
					PlayerPrefs.SetInt("CustomFrogActive", 0);
					GameControl.customFrogActive = 0;
					PlayerPrefs.SetInt("CustomKoalaActive", 0);
					GameControl.customKoalaActive = 0;
					PlayerPrefs.SetInt("CustomHippoActive", 0);
					GameControl.customHippoActive = 0;
					PlayerPrefs.SetInt("CustomPandaActive", 0);
					GameControl.customPandaActive = 0;
					PlayerPrefs.SetInt("CustomYetiActive", 0);
					GameControl.customYetiActive = 0;
					PlayerPrefs.SetInt("CustomHipsterActive", 0);
					GameControl.customHipsterActive = 0;
					PlayerPrefs.SetInt("CustomMoustacheActive", 0);
					GameControl.customMoustacheActive = 0;
					
					GameControl.ShareOnFacebook("costume", "squirrel", "wear");
					
					GameControl.UpdateFlurry("GameShopPurchase", "SquirrelActive");
				}
				else if(GameControl.customSquirrelUnlocked == 1 && GameControl.customSquirrelActive == 1)
				{
					// Owned and worn: this release takes the squirrel off by clearing only its own
					// Active flag. The other eight flags are left as they are. Unlocked stays 1,
					// so the next release equips it again without a coin check.
					PlayerPrefs.SetInt("CustomSquirrelActive", 0);
					GameControl.customSquirrelActive = 0;
				}
				
				// Cleared on every squirrel release path, including the in-app redirect and the
				// case where no branch matched.
				squirrelButtonUnpressed = false;
			}
			else if(custom == "pig")
			{
				// Pig uses the same three-way choice. Only the key names, the price field, the
				// share name and the analytics labels differ from the squirrel block.
				if(GameControl.customPigUnlocked == 0)
				{
					// pigPrice is a separate field, so each costume can have its own price while
					// following the same less-than rule.
					if(GameControl.totalCoins < pigPrice)
					{
						MoveToSection("inApp");
					}
					else
					{
						PlayerPrefs.SetInt("CustomPigUnlocked", 1);
						GameControl.customPigUnlocked = 1;
						// Here squirrel is cleared before pig is set, while in the squirrel block
						// the chosen flag is written first. The order has no effect, because
						// nothing reads these values until the whole list has been written.
						PlayerPrefs.SetInt("CustomSquirrelActive", 0);
						GameControl.customSquirrelActive = 0;
						PlayerPrefs.SetInt("CustomPigActive", 1);
						GameControl.customPigActive = 1;
						PlayerPrefs.SetInt("CustomFrogActive", 0);
						GameControl.customFrogActive = 0;
						PlayerPrefs.SetInt("CustomKoalaActive", 0);
						GameControl.customKoalaActive = 0;
						PlayerPrefs.SetInt("CustomHippoActive", 0);
						GameControl.customHippoActive = 0;
						PlayerPrefs.SetInt("CustomPandaActive", 0);
						GameControl.customPandaActive = 0;
						PlayerPrefs.SetInt("CustomYetiActive", 0);
						GameControl.customYetiActive = 0;
						PlayerPrefs.SetInt("CustomHipsterActive", 0);
						GameControl.customHipsterActive = 0;
						PlayerPrefs.SetInt("CustomMoustacheActive", 0);
						GameControl.customMoustacheActive = 0;
						
						// As with the squirrel, the celebration receives the pig price only after
						// the unlock is saved.
						PurchaseCelebration(pigPrice);
						
						GameControl.ShareOnFacebook("costume", "pig", "wear");
						
						if(PlayerPrefs.GetInt("MissionRoyal28") == 1)
						{
							if(GameControl.selectedStage == 0)
							{
								// The mission flag rule is the same in all nine buy paths.
								// Changing it means repeating the change in every block.
								if(PlayerPrefs.GetInt("CustomPurchased") == 0)
									PlayerPrefs.SetInt("CustomPurchased", 1);
							}
						}
						
						GameControl.UpdateFlurry("GameShopPurchase", "PigPurchase");
						
						PlayerPrefs.SetInt("TotalCustomsPurchased", PlayerPrefs.GetInt("TotalCustomsPurchased") + 1);
					}
				}
				else if(GameControl.customPigUnlocked == 1 && GameControl.customPigActive == 0)
				{
					// Equipping an owned pig rewrites all nine Active keys. This also takes off
					// whichever costume was worn before, the squirrel included.
					PlayerPrefs.SetInt("CustomSquirrelActive", 0);
					GameControl.customSquirrelActive = 0;
					PlayerPrefs.SetInt("CustomPigActive", 1);
					GameControl.customPigActive = 1;
					PlayerPrefs.SetInt("CustomFrogActive", 0);
					GameControl.customFrogActive = 0;
					PlayerPrefs.SetInt("CustomKoalaActive", 0);
					GameControl.customKoalaActive = 0;
					PlayerPrefs.SetInt("CustomHippoActive", 0);
					GameControl.customHippoActive = 0;
					PlayerPrefs.SetInt("CustomPandaActive", 0);
					GameControl.customPandaActive = 0;
					PlayerPrefs.SetInt("CustomYetiActive", 0);
					GameControl.customYetiActive = 0;
					PlayerPrefs.SetInt("CustomHipsterActive", 0);
					GameControl.customHipsterActive = 0;
					PlayerPrefs.SetInt("CustomMoustacheActive", 0);
					GameControl.customMoustacheActive = 0;
					
					GameControl.ShareOnFacebook("costume", "pig", "wear");
					
					GameControl.UpdateFlurry("GameShopPurchase", "PigActive");
				}
				else if(GameControl.customPigUnlocked == 1 && GameControl.customPigActive == 1)
				{
					// Removing the pig touches only CustomPigActive. No Unlocked flag, coin total
					// or purchase counter changes.
					PlayerPrefs.SetInt("CustomPigActive", 0);
					GameControl.customPigActive = 0;
				}
				
				// Like every release flag in this method, pigButtonUnpressed is cleared whichever
				// branch ran.
				pigButtonUnpressed = false;
			}
			else if(custom == "frog")
			{
				// Unlocked is checked before coins, so an owned frog never reaches the frogPrice
				// test, even when totalCoins is 0.
				if(GameControl.customFrogUnlocked == 0)
				{
					if(GameControl.totalCoins < frogPrice)
					{
						MoveToSection("inApp");
					}
					else
					{
						// The nine writes appear in the same order in every block. Only the
						// position of the single 1 moves to the chosen costume, third place for
						// the frog.
						PlayerPrefs.SetInt("CustomFrogUnlocked", 1);
						GameControl.customFrogUnlocked = 1;
						PlayerPrefs.SetInt("CustomSquirrelActive", 0);
						GameControl.customSquirrelActive = 0;
						PlayerPrefs.SetInt("CustomPigActive", 0);
						GameControl.customPigActive = 0;
						PlayerPrefs.SetInt("CustomFrogActive", 1);
						GameControl.customFrogActive = 1;
						PlayerPrefs.SetInt("CustomKoalaActive", 0);
						GameControl.customKoalaActive = 0;
						PlayerPrefs.SetInt("CustomHippoActive", 0);
						GameControl.customHippoActive = 0;
						PlayerPrefs.SetInt("CustomPandaActive", 0);
						GameControl.customPandaActive = 0;
						PlayerPrefs.SetInt("CustomYetiActive", 0);
						GameControl.customYetiActive = 0;
						PlayerPrefs.SetInt("CustomHipsterActive", 0);
						GameControl.customHipsterActive = 0;
						PlayerPrefs.SetInt("CustomMoustacheActive", 0);
						GameControl.customMoustacheActive = 0;
						
						PurchaseCelebration(frogPrice);
						
						GameControl.ShareOnFacebook("costume", "frog", "wear");
						
						if(PlayerPrefs.GetInt("MissionRoyal28") == 1)
						{
							if(GameControl.selectedStage == 0)
							{
								if(PlayerPrefs.GetInt("CustomPurchased") == 0)
									PlayerPrefs.SetInt("CustomPurchased", 1);
							}
						}
						
						// FrogPurchase is logged after the celebration and the share call, and
						// before the purchase total is raised.
						GameControl.UpdateFlurry("GameShopPurchase", "FrogPurchase");
						
						PlayerPrefs.SetInt("TotalCustomsPurchased", PlayerPrefs.GetInt("TotalCustomsPurchased") + 1);
					}
				}
				else if(GameControl.customFrogUnlocked == 1 && GameControl.customFrogActive == 0)
				{
					PlayerPrefs.SetInt("CustomSquirrelActive", 0);
					GameControl.customSquirrelActive = 0;
					PlayerPrefs.SetInt("CustomPigActive", 0);
					GameControl.customPigActive = 0;
					PlayerPrefs.SetInt("CustomFrogActive", 1);
					GameControl.customFrogActive = 1;
					PlayerPrefs.SetInt("CustomKoalaActive", 0);
					GameControl.customKoalaActive = 0;
					PlayerPrefs.SetInt("CustomHippoActive", 0);
					GameControl.customHippoActive = 0;
					PlayerPrefs.SetInt("CustomPandaActive", 0);
					GameControl.customPandaActive = 0;
					PlayerPrefs.SetInt("CustomYetiActive", 0);
					GameControl.customYetiActive = 0;
					PlayerPrefs.SetInt("CustomHipsterActive", 0);
					GameControl.customHipsterActive = 0;
					PlayerPrefs.SetInt("CustomMoustacheActive", 0);
					GameControl.customMoustacheActive = 0;
					
					GameControl.ShareOnFacebook("costume", "frog", "wear");
					
					GameControl.UpdateFlurry("GameShopPurchase", "FrogActive");
				}
				else if(GameControl.customFrogUnlocked == 1 && GameControl.customFrogActive == 1)
				{
					// Unequip for the frog. In every block, taking a costume off sends no
					// analytics event and makes no share call.
					PlayerPrefs.SetInt("CustomFrogActive", 0);
					GameControl.customFrogActive = 0;
				}
				
				frogButtonUnpressed = false;
			}
			else if(custom == "koala")
			{
				// For the koala, as for the others, an Unlocked value of 1 with an Active value
				// other than 0 or 1 also matches none of the three branches.
				if(GameControl.customKoalaUnlocked == 0)
				{
					if(GameControl.totalCoins < koalaPrice)
					{
						MoveToSection("inApp");
					}
					else
					{
						// With exactly koalaPrice coins the unlock is written here. With one coin
						// fewer, the in-app branch above runs instead.
						PlayerPrefs.SetInt("CustomKoalaUnlocked", 1);
						GameControl.customKoalaUnlocked = 1;
						PlayerPrefs.SetInt("CustomSquirrelActive", 0);
						GameControl.customSquirrelActive = 0;
						PlayerPrefs.SetInt("CustomPigActive", 0);
						GameControl.customPigActive = 0;
						PlayerPrefs.SetInt("CustomFrogActive", 0);
						GameControl.customFrogActive = 0;
						PlayerPrefs.SetInt("CustomKoalaActive", 1);
						GameControl.customKoalaActive = 1;
						PlayerPrefs.SetInt("CustomHippoActive", 0);
						GameControl.customHippoActive = 0;
						PlayerPrefs.SetInt("CustomPandaActive", 0);
						GameControl.customPandaActive = 0;
						PlayerPrefs.SetInt("CustomYetiActive", 0);
						GameControl.customYetiActive = 0;
						PlayerPrefs.SetInt("CustomHipsterActive", 0);
						GameControl.customHipsterActive = 0;
						PlayerPrefs.SetInt("CustomMoustacheActive", 0);
						GameControl.customMoustacheActive = 0;
						
						PurchaseCelebration(koalaPrice);
						
						GameControl.ShareOnFacebook("costume", "koala", "wear");
						
						if(PlayerPrefs.GetInt("MissionRoyal28") == 1)
						{
							if(GameControl.selectedStage == 0)
							{
								if(PlayerPrefs.GetInt("CustomPurchased") == 0)
									PlayerPrefs.SetInt("CustomPurchased", 1);
							}
						}
						
						GameControl.UpdateFlurry("GameShopPurchase", "KoalaPurchase");
						
						// A buy path only runs while the costume's Unlocked flag is 0, and it sets
						// that flag to 1 first. A second release of the same costume therefore
						// goes to the equip or remove branches and is not counted again.
						PlayerPrefs.SetInt("TotalCustomsPurchased", PlayerPrefs.GetInt("TotalCustomsPurchased") + 1);
					}
				}
				else if(GameControl.customKoalaUnlocked == 1 && GameControl.customKoalaActive == 0)
				{
					PlayerPrefs.SetInt("CustomSquirrelActive", 0);
					GameControl.customSquirrelActive = 0;
					PlayerPrefs.SetInt("CustomPigActive", 0);
					GameControl.customPigActive = 0;
					PlayerPrefs.SetInt("CustomFrogActive", 0);
					GameControl.customFrogActive = 0;
					PlayerPrefs.SetInt("CustomKoalaActive", 1);
					GameControl.customKoalaActive = 1;
					PlayerPrefs.SetInt("CustomHippoActive", 0);
					GameControl.customHippoActive = 0;
					PlayerPrefs.SetInt("CustomPandaActive", 0);
					GameControl.customPandaActive = 0;
					PlayerPrefs.SetInt("CustomYetiActive", 0);
					GameControl.customYetiActive = 0;
					PlayerPrefs.SetInt("CustomHipsterActive", 0);
					GameControl.customHipsterActive = 0;
					PlayerPrefs.SetInt("CustomMoustacheActive", 0);
					GameControl.customMoustacheActive = 0;
					
					GameControl.ShareOnFacebook("costume", "koala", "wear");
					
					GameControl.UpdateFlurry("GameShopPurchase", "KoalaActive");
				}
				else if(GameControl.customKoalaUnlocked == 1 && GameControl.customKoalaActive == 1)
				{
					PlayerPrefs.SetInt("CustomKoalaActive", 0);
					GameControl.customKoalaActive = 0;
				}
				
				koalaButtonUnpressed = false;
			}
			else if(custom == "hippo")
			{
				// The hippo block follows the same Custom<Name>Unlocked and Custom<Name>Active
				// naming for both its PlayerPrefs keys and its GameControl fields.
				if(GameControl.customHippoUnlocked == 0)
				{
					if(GameControl.totalCoins < hippoPrice)
					{
						MoveToSection("inApp");
					}
					else
					{
						PlayerPrefs.SetInt("CustomHippoUnlocked", 1);
						GameControl.customHippoUnlocked = 1;
						PlayerPrefs.SetInt("CustomSquirrelActive", 0);
						GameControl.customSquirrelActive = 0;
						PlayerPrefs.SetInt("CustomPigActive", 0);
						GameControl.customPigActive = 0;
						PlayerPrefs.SetInt("CustomFrogActive", 0);
						GameControl.customFrogActive = 0;
						PlayerPrefs.SetInt("CustomKoalaActive", 0);
						GameControl.customKoalaActive = 0;
						PlayerPrefs.SetInt("CustomHippoActive", 1);
						GameControl.customHippoActive = 1;
						PlayerPrefs.SetInt("CustomPandaActive", 0);
						GameControl.customPandaActive = 0;
						PlayerPrefs.SetInt("CustomYetiActive", 0);
						GameControl.customYetiActive = 0;
						PlayerPrefs.SetInt("CustomHipsterActive", 0);
						GameControl.customHipsterActive = 0;
						PlayerPrefs.SetInt("CustomMoustacheActive", 0);
						GameControl.customMoustacheActive = 0;
						
						PurchaseCelebration(hippoPrice);
						
						GameControl.ShareOnFacebook("costume", "hippo", "wear");
						
						if(PlayerPrefs.GetInt("MissionRoyal28") == 1)
						{
							if(GameControl.selectedStage == 0)
							{
								if(PlayerPrefs.GetInt("CustomPurchased") == 0)
									PlayerPrefs.SetInt("CustomPurchased", 1);
							}
						}
						
						GameControl.UpdateFlurry("GameShopPurchase", "HippoPurchase");
						
						PlayerPrefs.SetInt("TotalCustomsPurchased", PlayerPrefs.GetInt("TotalCustomsPurchased") + 1);
					}
				}
				else if(GameControl.customHippoUnlocked == 1 && GameControl.customHippoActive == 0)
				{
					// Re-equipping the hippo leaves totalCoins and every Unlocked flag alone. Only
					// the nine Active pairs are written.
					PlayerPrefs.SetInt("CustomSquirrelActive", 0);
					GameControl.customSquirrelActive = 0;
					PlayerPrefs.SetInt("CustomPigActive", 0);
					GameControl.customPigActive = 0;
					PlayerPrefs.SetInt("CustomFrogActive", 0);
					GameControl.customFrogActive = 0;
					PlayerPrefs.SetInt("CustomKoalaActive", 0);
					GameControl.customKoalaActive = 0;
					PlayerPrefs.SetInt("CustomHippoActive", 1);
					GameControl.customHippoActive = 1;
					PlayerPrefs.SetInt("CustomPandaActive", 0);
					GameControl.customPandaActive = 0;
					PlayerPrefs.SetInt("CustomYetiActive", 0);
					GameControl.customYetiActive = 0;
					PlayerPrefs.SetInt("CustomHipsterActive", 0);
					GameControl.customHipsterActive = 0;
					PlayerPrefs.SetInt("CustomMoustacheActive", 0);
					GameControl.customMoustacheActive = 0;
					
					GameControl.ShareOnFacebook("costume", "hippo", "wear");
					
					GameControl.UpdateFlurry("GameShopPurchase", "HippoActive");
				}
				else if(GameControl.customHippoUnlocked == 1 && GameControl.customHippoActive == 1)
				{
					PlayerPrefs.SetInt("CustomHippoActive", 0);
					GameControl.customHippoActive = 0;
				}
				
				hippoButtonUnpressed = false;
			}
			else if(custom == "panda")
			{
				if(GameControl.customPandaUnlocked == 0)
				{
					if(GameControl.totalCoins < pandaPrice)
					{
						MoveToSection("inApp");
					}
					else
					{
						// PlayerPrefs.SetInt updates the stored values in memory. Unity writes
						// them to disk on PlayerPrefs.Save or a normal quit, and neither is called
						// in this method.
						PlayerPrefs.SetInt("CustomPandaUnlocked", 1);
						GameControl.customPandaUnlocked = 1;
						PlayerPrefs.SetInt("CustomSquirrelActive", 0);
						GameControl.customSquirrelActive = 0;
						PlayerPrefs.SetInt("CustomPigActive", 0);
						GameControl.customPigActive = 0;
						PlayerPrefs.SetInt("CustomFrogActive", 0);
						GameControl.customFrogActive = 0;
						PlayerPrefs.SetInt("CustomKoalaActive", 0);
						GameControl.customKoalaActive = 0;
						PlayerPrefs.SetInt("CustomHippoActive", 0);
						GameControl.customHippoActive = 0;
						PlayerPrefs.SetInt("CustomPandaActive", 1);
						GameControl.customPandaActive = 1;
						PlayerPrefs.SetInt("CustomYetiActive", 0);
						GameControl.customYetiActive = 0;
						PlayerPrefs.SetInt("CustomHipsterActive", 0);
						GameControl.customHipsterActive = 0;
						PlayerPrefs.SetInt("CustomMoustacheActive", 0);
						GameControl.customMoustacheActive = 0;
						
						PurchaseCelebration(pandaPrice);
						
						GameControl.ShareOnFacebook("costume", "panda", "wear");
						
						if(PlayerPrefs.GetInt("MissionRoyal28") == 1)
						{
							if(GameControl.selectedStage == 0)
							{
								if(PlayerPrefs.GetInt("CustomPurchased") == 0)
									PlayerPrefs.SetInt("CustomPurchased", 1);
							}
						}
						
						GameControl.UpdateFlurry("GameShopPurchase", "PandaPurchase");
						
						PlayerPrefs.SetInt("TotalCustomsPurchased", PlayerPrefs.GetInt("TotalCustomsPurchased") + 1);
					}
				}
				else if(GameControl.customPandaUnlocked == 1 && GameControl.customPandaActive == 0)
				{
					PlayerPrefs.SetInt("CustomSquirrelActive", 0);
					GameControl.customSquirrelActive = 0;
					PlayerPrefs.SetInt("CustomPigActive", 0);
					GameControl.customPigActive = 0;
					PlayerPrefs.SetInt("CustomFrogActive", 0);
					GameControl.customFrogActive = 0;
					PlayerPrefs.SetInt("CustomKoalaActive", 0);
					GameControl.customKoalaActive = 0;
					PlayerPrefs.SetInt("CustomHippoActive", 0);
					GameControl.customHippoActive = 0;
					PlayerPrefs.SetInt("CustomPandaActive", 1);
					GameControl.customPandaActive = 1;
					PlayerPrefs.SetInt("CustomYetiActive", 0);
					GameControl.customYetiActive = 0;
					PlayerPrefs.SetInt("CustomHipsterActive", 0);
					GameControl.customHipsterActive = 0;
					PlayerPrefs.SetInt("CustomMoustacheActive", 0);
					GameControl.customMoustacheActive = 0;
					
					GameControl.ShareOnFacebook("costume", "panda", "wear");
					
					GameControl.UpdateFlurry("GameShopPurchase", "PandaActive");
				}
				else if(GameControl.customPandaUnlocked == 1 && GameControl.customPandaActive == 1)
				{
					// Taking off the panda leaves CustomPurchased and TotalCustomsPurchased
					// unchanged.
					PlayerPrefs.SetInt("CustomPandaActive", 0);
					GameControl.customPandaActive = 0;
				}
				
				pandaButtonUnpressed = false;
			}
			else if(custom == "yeti")
			{
				// Yeti block: the same three-way choice, using customYetiUnlocked and
				// customYetiActive.
				if(GameControl.customYetiUnlocked == 0)
				{
					if(GameControl.totalCoins < yetiPrice)
					{
						MoveToSection("inApp");
					}
					else
					{
						PlayerPrefs.SetInt("CustomYetiUnlocked", 1);
						GameControl.customYetiUnlocked = 1;
						PlayerPrefs.SetInt("CustomSquirrelActive", 0);
						GameControl.customSquirrelActive = 0;
						PlayerPrefs.SetInt("CustomPigActive", 0);
						GameControl.customPigActive = 0;
						PlayerPrefs.SetInt("CustomFrogActive", 0);
						GameControl.customFrogActive = 0;
						PlayerPrefs.SetInt("CustomKoalaActive", 0);
						GameControl.customKoalaActive = 0;
						PlayerPrefs.SetInt("CustomHippoActive", 0);
						GameControl.customHippoActive = 0;
						PlayerPrefs.SetInt("CustomPandaActive", 0);
						GameControl.customPandaActive = 0;
						// On the yeti buy path only this pair is set to 1, the seventh in the
						// fixed order.
						PlayerPrefs.SetInt("CustomYetiActive", 1);
						GameControl.customYetiActive = 1;
						PlayerPrefs.SetInt("CustomHipsterActive", 0);
						GameControl.customHipsterActive = 0;
						PlayerPrefs.SetInt("CustomMoustacheActive", 0);
						GameControl.customMoustacheActive = 0;
						
						PurchaseCelebration(yetiPrice);
						
						GameControl.ShareOnFacebook("costume", "yeti", "wear");
						
						if(PlayerPrefs.GetInt("MissionRoyal28") == 1)
						{
							if(GameControl.selectedStage == 0)
							{
								if(PlayerPrefs.GetInt("CustomPurchased") == 0)
									PlayerPrefs.SetInt("CustomPurchased", 1);
							}
						}
						
						GameControl.UpdateFlurry("GameShopPurchase", "YetiPurchase");
						
						PlayerPrefs.SetInt("TotalCustomsPurchased", PlayerPrefs.GetInt("TotalCustomsPurchased") + 1);
					}
				}
				else if(GameControl.customYetiUnlocked == 1 && GameControl.customYetiActive == 0)
				{
					PlayerPrefs.SetInt("CustomSquirrelActive", 0);
					GameControl.customSquirrelActive = 0;
					PlayerPrefs.SetInt("CustomPigActive", 0);
					GameControl.customPigActive = 0;
					PlayerPrefs.SetInt("CustomFrogActive", 0);
					GameControl.customFrogActive = 0;
					PlayerPrefs.SetInt("CustomKoalaActive", 0);
					GameControl.customKoalaActive = 0;
					PlayerPrefs.SetInt("CustomHippoActive", 0);
					GameControl.customHippoActive = 0;
					PlayerPrefs.SetInt("CustomPandaActive", 0);
					GameControl.customPandaActive = 0;
					PlayerPrefs.SetInt("CustomYetiActive", 1);
					GameControl.customYetiActive = 1;
					PlayerPrefs.SetInt("CustomHipsterActive", 0);
					GameControl.customHipsterActive = 0;
					PlayerPrefs.SetInt("CustomMoustacheActive", 0);
					GameControl.customMoustacheActive = 0;
					
					GameControl.ShareOnFacebook("costume", "yeti", "wear");
					
					GameControl.UpdateFlurry("GameShopPurchase", "YetiActive");
				}
				else if(GameControl.customYetiUnlocked == 1 && GameControl.customYetiActive == 1)
				{
					PlayerPrefs.SetInt("CustomYetiActive", 0);
					GameControl.customYetiActive = 0;
				}
				
				yetiButtonUnpressed = false;
			}
			else if(custom == "hipster")
			{
				// Hipster block: the price check uses hipsterPrice, and the share name is the
				// lower-case "hipster".
				if(GameControl.customHipsterUnlocked == 0)
				{
					if(GameControl.totalCoins < hipsterPrice)
					{
						MoveToSection("inApp");
					}
					else
					{
						PlayerPrefs.SetInt("CustomHipsterUnlocked", 1);
						GameControl.customHipsterUnlocked = 1;
						PlayerPrefs.SetInt("CustomSquirrelActive", 0);
						GameControl.customSquirrelActive = 0;
						PlayerPrefs.SetInt("CustomPigActive", 0);
						GameControl.customPigActive = 0;
						PlayerPrefs.SetInt("CustomFrogActive", 0);
						GameControl.customFrogActive = 0;
						PlayerPrefs.SetInt("CustomKoalaActive", 0);
						GameControl.customKoalaActive = 0;
						PlayerPrefs.SetInt("CustomHippoActive", 0);
						GameControl.customHippoActive = 0;
						PlayerPrefs.SetInt("CustomPandaActive", 0);
						GameControl.customPandaActive = 0;
						PlayerPrefs.SetInt("CustomYetiActive", 0);
						GameControl.customYetiActive = 0;
						PlayerPrefs.SetInt("CustomHipsterActive", 1);
						GameControl.customHipsterActive = 1;
						PlayerPrefs.SetInt("CustomMoustacheActive", 0);
						GameControl.customMoustacheActive = 0;
						
						PurchaseCelebration(hipsterPrice);
						
						GameControl.ShareOnFacebook("costume", "hipster", "wear");
						
						if(PlayerPrefs.GetInt("MissionRoyal28") == 1)
						{
							if(GameControl.selectedStage == 0)
							{
								if(PlayerPrefs.GetInt("CustomPurchased") == 0)
									PlayerPrefs.SetInt("CustomPurchased", 1);
							}
						}
						
						GameControl.UpdateFlurry("GameShopPurchase", "HipsterPurchase");
						
						PlayerPrefs.SetInt("TotalCustomsPurchased", PlayerPrefs.GetInt("TotalCustomsPurchased") + 1);
					}
				}
				else if(GameControl.customHipsterUnlocked == 1 && GameControl.customHipsterActive == 0)
				{
					PlayerPrefs.SetInt("CustomSquirrelActive", 0);
					GameControl.customSquirrelActive = 0;
					PlayerPrefs.SetInt("CustomPigActive", 0);
					GameControl.customPigActive = 0;
					PlayerPrefs.SetInt("CustomFrogActive", 0);
					GameControl.customFrogActive = 0;
					PlayerPrefs.SetInt("CustomKoalaActive", 0);
					GameControl.customKoalaActive = 0;
					PlayerPrefs.SetInt("CustomHippoActive", 0);
					GameControl.customHippoActive = 0;
					PlayerPrefs.SetInt("CustomPandaActive", 0);
					GameControl.customPandaActive = 0;
					PlayerPrefs.SetInt("CustomYetiActive", 0);
					GameControl.customYetiActive = 0;
					PlayerPrefs.SetInt("CustomHipsterActive", 1);
					GameControl.customHipsterActive = 1;
					PlayerPrefs.SetInt("CustomMoustacheActive", 0);
					GameControl.customMoustacheActive = 0;
					
					GameControl.ShareOnFacebook("costume", "hipster", "wear");
					
					GameControl.UpdateFlurry("GameShopPurchase", "HipsterActive");
				}
				else if(GameControl.customHipsterUnlocked == 1 && GameControl.customHipsterActive == 1)
				{
					// Removing the hipster costume clears only its own Active flag and key.
					PlayerPrefs.SetInt("CustomHipsterActive", 0);
					GameControl.customHipsterActive = 0;
				}
				
				hipsterButtonUnpressed = false;
			}
			else if(custom == "moustache")
			{
				// Moustache is the last release case. A custom value matching none of the nine
				// skips every block, clears no release flag, and goes straight to UpdateCustoms.
				if(GameControl.customMoustacheUnlocked == 0)
				{
					if(GameControl.totalCoins < moustachePrice)
					{
						MoveToSection("inApp");
					}
					else
					{
						PlayerPrefs.SetInt("CustomMoustacheUnlocked", 1);
						GameControl.customMoustacheUnlocked = 1;
						PlayerPrefs.SetInt("CustomSquirrelActive", 0);
						GameControl.customSquirrelActive = 0;
						PlayerPrefs.SetInt("CustomPigActive", 0);
						GameControl.customPigActive = 0;
						PlayerPrefs.SetInt("CustomFrogActive", 0);
						GameControl.customFrogActive = 0;
						PlayerPrefs.SetInt("CustomKoalaActive", 0);
						GameControl.customKoalaActive = 0;
						PlayerPrefs.SetInt("CustomHippoActive", 0);
						GameControl.customHippoActive = 0;
						PlayerPrefs.SetInt("CustomPandaActive", 0);
						GameControl.customPandaActive = 0;
						PlayerPrefs.SetInt("CustomYetiActive", 0);
						GameControl.customYetiActive = 0;
						PlayerPrefs.SetInt("CustomHipsterActive", 0);
						GameControl.customHipsterActive = 0;
						// Moustache is last in the list, so its pair is the final write. After it,
						// every Active flag except the moustache's is 0.
						PlayerPrefs.SetInt("CustomMoustacheActive", 1);
						GameControl.customMoustacheActive = 1;
						
						PurchaseCelebration(moustachePrice);
						
						GameControl.ShareOnFacebook("costume", "moustache", "wear");
						
						if(PlayerPrefs.GetInt("MissionRoyal28") == 1)
						{
							if(GameControl.selectedStage == 0)
							{
								if(PlayerPrefs.GetInt("CustomPurchased") == 0)
									PlayerPrefs.SetInt("CustomPurchased", 1);
							}
						}
						
						GameControl.UpdateFlurry("GameShopPurchase", "MoustachePurchase");
						
						PlayerPrefs.SetInt("TotalCustomsPurchased", PlayerPrefs.GetInt("TotalCustomsPurchased") + 1);
					}
				}
				else if(GameControl.customMoustacheUnlocked == 1 && GameControl.customMoustacheActive == 0)
				{
					PlayerPrefs.SetInt("CustomSquirrelActive", 0);
					GameControl.customSquirrelActive = 0;
					PlayerPrefs.SetInt("CustomPigActive", 0);
					GameControl.customPigActive = 0;
					PlayerPrefs.SetInt("CustomFrogActive", 0);
					GameControl.customFrogActive = 0;
					PlayerPrefs.SetInt("CustomKoalaActive", 0);
					GameControl.customKoalaActive = 0;
					PlayerPrefs.SetInt("CustomHippoActive", 0);
					GameControl.customHippoActive = 0;
					PlayerPrefs.SetInt("CustomPandaActive", 0);
					GameControl.customPandaActive = 0;
					PlayerPrefs.SetInt("CustomYetiActive", 0);
					GameControl.customYetiActive = 0;
					PlayerPrefs.SetInt("CustomHipsterActive", 0);
					GameControl.customHipsterActive = 0;
					PlayerPrefs.SetInt("CustomMoustacheActive", 1);
					GameControl.customMoustacheActive = 1;
					
					GameControl.ShareOnFacebook("costume", "moustache", "wear");
					
					GameControl.UpdateFlurry("GameShopPurchase", "MoustacheActive");
				}
				else if(GameControl.customMoustacheUnlocked == 1 && GameControl.customMoustacheActive == 1)
				{
					// A second release on a worn moustache takes it off. Its Unlocked flag stays
					// 1.
					PlayerPrefs.SetInt("CustomMoustacheActive", 0);
					GameControl.customMoustacheActive = 0;
				}
				
				// Cleared whatever happened above: bought, equipped, removed, or redirected to the
				// in-app section.
				moustacheButtonUnpressed = false;
			}
			
			// Called once after every release, whatever the outcome, including an unmatched name.
			// It runs after all the writes above, so it sees the final flag values.
			UpdateCustoms();
		}
	}
}
