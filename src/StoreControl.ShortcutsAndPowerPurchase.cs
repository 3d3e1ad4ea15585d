/*
 * Turns releases of the store's shortcut and power buttons into actions, in two phases per button.
 * A "pressed" call only changes the button's look and clears that button's pressed field. An
 * "unpressed" call does the work. For a shortcut, that means moving to a store section and
 * refreshing the store information. For a power, it means buying the power, buying its next
 * upgrade, or sending the player to the "inApp" section when coins are short, then refreshing the
 * powers display. Purchases write their new state to PlayerPrefs and pass the price to
 * PurchaseCelebration.
 */
using UnityEngine;

public partial class StoreControl : MonoBehaviour {

	/// <summary>
	/// Any status other than "pressed" or "unpressed" does nothing, and so does an unknown shortcut
	/// name in the pressed phase. Each case also sets its matching field to false.
	/// </summary>
	private void ValidateShortcut(string status, string shortcut)
	{
		// In the pressed phase only the sprite changes to its "Pressed" animation. No navigation
		// happens until the matching unpressed call.
		if (status == "pressed") {
			switch (shortcut) {
			case "powers":
				powersShortcut.GetComponent<tk2dAnimatedSprite>().Play ("ShortCutPowersPressed");
				powersShortcutPressed = false;
				break;
			case "customs":
				customsShortcut.GetComponent<tk2dAnimatedSprite>().Play ("ShortCutCostumesPressed");
				customsShortcutPressed = false;
				break;
			case "utilities":
				utilitiesShortcut.GetComponent<tk2dAnimatedSprite>().Play ("ShortCutUtilitiesPressed");
				utilitiesShortcutPressed = false;
				break;
			case "inApp":
				inAppShortcut.GetComponent<tk2dAnimatedSprite>().Play ("ShortCutCoinsPressed");
				inAppShortcutPressed = false;
				break;
			}
		}
		else if (status == "unpressed") {
			// updateStore is set to false before the section move, for every shortcut name, even
			// one that matches no case.
			updateStore = false;
			switch (shortcut) {
			case "powers":
				powersShortcut.GetComponent<tk2dAnimatedSprite>().Play ("ShortCutPowers");
				// Playing the plain animation first puts the button back to its resting look
				// before the store scrolls to the chosen section.
				MoveToSection("powers");
				powersShortcutUnpressed = false;
				break;
			case "customs":
				customsShortcut.GetComponent<tk2dAnimatedSprite>().Play ("ShortCutCostumes");
				MoveToSection("customs");
				customsShortcutUnpressed = false;
				break;
			case "utilities":
				utilitiesShortcut.GetComponent<tk2dAnimatedSprite>().Play ("ShortCutUtilities");
				MoveToSection("utilities");
				utilitiesShortcutUnpressed = false;
				break;
			case "inApp":
				inAppShortcut.GetComponent<tk2dAnimatedSprite>().Play ("ShortCutCoins");
				MoveToSection("inApp");
				inAppShortcutUnpressed = false;
				break;
			}
			// This runs after the switch, so store information is refreshed even when the shortcut
			// name matched no case.
			UpdateStoreInformation();
		}
	}
	
	/// <summary>
	/// Handles the six powers: shield, sweet, cannon, lucky, super and magnet. Each power goes
	/// through the same steps, using its own PlayerPrefs keys, GameControl fields and price fields
	/// (unlockXLevel1 to unlockXLevel4). Unknown status strings do nothing. In the unpressed phase
	/// an unknown item still reaches UpdatePowers.
	/// </summary>
	private void ValidatePowerPurchase(string status, string item)
	{
		// The pressed phase tints the button with colorPowers and plays "Button_Down". It spends
		// no coins and changes no saved state.
		if (status == "pressed") {
			switch (item) {
			case "shield":
				shieldButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
				shieldButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				shieldButtonPressed = false;
				break;
			case "sweet":
				sweetButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
				sweetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				sweetButtonPressed = false;
				break;
			case "cannon":
				cannonButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
				cannonButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				cannonButtonPressed = false;
				break;
			case "lucky":
				luckyButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
				luckyButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				luckyButtonPressed = false;
				break;
			case "super":
				superButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
				superButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				superButtonPressed = false;
				break;
			case "magnet":
				magnetButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
				magnetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				magnetButtonPressed = false;
				break;
			}
		}
		else if (status == "unpressed") {
			// For each power, an unlocked value of 1 or less takes the first-purchase path, and 2
			// or more takes the upgrade path. The upgrade path reads the power's current length
			// and compares it with powerUpLevel1, 2 and 3 in turn to find which step to sell next.
			switch (item) {
			case "shield":
				// First purchase of the shield: compared against unlockShieldLevel1. For example,
				// with 300 coins and a price of 500, 300 < 500, so the player is sent to the inApp
				// section and nothing is saved.
				if(GameControl.powerUpShieldUnlocked <= 1){
					if(GameControl.totalCoins < unlockShieldLevel1) {
						MoveToSection("inApp");
					}else{
						// Buying writes UnlockShield = 2, which moves later presses onto the
						// upgrade path. It also sets ShieldLenght to the literal 6, not to
						// powerUpLevel1. The upgrade chain only continues if the stored length
						// equals one of powerUpLevel1 to powerUpLevel3.
						PlayerPrefs.SetInt("UnlockShield",2);
						PlayerPrefs.SetInt("ShieldLenght",6);
						// The price is passed to PurchaseCelebration. This method itself never
						// changes totalCoins.
						PurchaseCelebration(unlockShieldLevel1);
						GameControl.UpdateFlurry("GameShopPurchase", "ShieldPowerPurchase");
					}
				}
				else if(GameControl.powerUpShieldUnlocked >= 2){
					// The step is found by exact equality of the current length with a level
					// value. If the length matches none of powerUpLevel1 to powerUpLevel3, as
					// after the last upgrade, no branch runs and the press only clears the flag.
					if(GameControl.powerUpShieldLenght == GameControl.powerUpLevel1 && GameControl.totalCoins < unlockShieldLevel2){
						MoveToSection("inApp");
					}else if(GameControl.powerUpShieldLenght == GameControl.powerUpLevel1 && GameControl.totalCoins >= unlockShieldLevel2){
						// Upgrading from level 1 stores powerUpLevel2 as the new length. The next
						// press then falls into the level-2 branches, with unlockShieldLevel3 as
						// the price.
						PlayerPrefs.SetInt("ShieldLenght",GameControl.powerUpLevel2);
						PurchaseCelebration(unlockShieldLevel2);
						// The mission 13 flag is set only on an upgrade, never on the first
						// purchase. All three must hold: MissionRoyalSet5 is 1, ValidateMission13
						// is still 0, and the selected stage is 0. Because it is set to 1 here,
						// later upgrades skip it.
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "ShieldPowerUpgrade1");
					}else if(GameControl.powerUpShieldLenght == GameControl.powerUpLevel2 && GameControl.totalCoins < unlockShieldLevel3){
						MoveToSection("inApp");
					}else if(GameControl.powerUpShieldLenght == GameControl.powerUpLevel2 && GameControl.totalCoins >= unlockShieldLevel3){
						PlayerPrefs.SetInt("ShieldLenght",GameControl.powerUpLevel3);
						PurchaseCelebration(unlockShieldLevel3);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "ShieldPowerUpgrade2");
					}else if(GameControl.powerUpShieldLenght == GameControl.powerUpLevel3 && GameControl.totalCoins < unlockShieldLevel4){
						MoveToSection("inApp");
					}else if(GameControl.powerUpShieldLenght == GameControl.powerUpLevel3 && GameControl.totalCoins >= unlockShieldLevel4){
						// Level 4 is the last step. No branch compares the length with
						// powerUpLevel4, so nothing further can be bought for this power.
						PlayerPrefs.SetInt("ShieldLenght",GameControl.powerUpLevel4);
						PurchaseCelebration(unlockShieldLevel4);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "ShieldPowerUpgrade3");
						// UpgradedPowerUps is increased only on this final upgrade. Each power
						// adds 1 at most once through this method, so six fully upgraded powers
						// give a count of 6 if it started at 0.
						PlayerPrefs.SetInt("UpgradedPowerUps",PlayerPrefs.GetInt("UpgradedPowerUps")+1);
					}
				}
				// The unpressed field is cleared whatever happened above: a purchase, a redirect
				// to inApp, or no match.
				shieldButtonUnpressed = false;
				break;
			case "sweet":
				// Sweet follows the same steps as the shield, with the UnlockSweet and SweetLenght
				// keys and the unlockSweetLevel prices.
				if(GameControl.powerUpSweetUnlocked <= 1){
					if(GameControl.totalCoins < unlockSweetLevel1) {
						MoveToSection("inApp");
					}else{
						PlayerPrefs.SetInt("UnlockSweet",2);
						PlayerPrefs.SetInt("SweetLenght",6);
						PurchaseCelebration(unlockSweetLevel1);
						GameControl.UpdateFlurry("GameShopPurchase", "SweetPowerPurchase");
					}
				}
				else if(GameControl.powerUpSweetUnlocked >= 2){
					// For example, if the sweet length equals powerUpLevel1 and coins are below
					// unlockSweetLevel2, the player goes to the inApp section. Coins at or above
					// that price store powerUpLevel2 instead.
					if(GameControl.powerUpSweetLenght == GameControl.powerUpLevel1 && GameControl.totalCoins < unlockSweetLevel2){
						MoveToSection("inApp");
					}else if(GameControl.powerUpSweetLenght == GameControl.powerUpLevel1 && GameControl.totalCoins >= unlockSweetLevel2){
						PlayerPrefs.SetInt("SweetLenght",GameControl.powerUpLevel2);
						PurchaseCelebration(unlockSweetLevel2);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "SweetPowerUpgrade1");
					}else if(GameControl.powerUpSweetLenght == GameControl.powerUpLevel2 && GameControl.totalCoins < unlockSweetLevel3){
						MoveToSection("inApp");
					}else if(GameControl.powerUpSweetLenght == GameControl.powerUpLevel2 && GameControl.totalCoins >= unlockSweetLevel3){
						PlayerPrefs.SetInt("SweetLenght",GameControl.powerUpLevel3);
						PurchaseCelebration(unlockSweetLevel3);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "SweetPowerUpgrade2");
					}else if(GameControl.powerUpSweetLenght == GameControl.powerUpLevel3 && GameControl.totalCoins < unlockSweetLevel4){
						MoveToSection("inApp");
					}else if(GameControl.powerUpSweetLenght == GameControl.powerUpLevel3 && GameControl.totalCoins >= unlockSweetLevel4){
						PlayerPrefs.SetInt("SweetLenght",GameControl.powerUpLevel4);
						PurchaseCelebration(unlockSweetLevel4);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "SweetPowerUpgrade3");
						// As with the shield, only the upgrade to powerUpLevel4 increases
						// UpgradedPowerUps.
						PlayerPrefs.SetInt("UpgradedPowerUps",PlayerPrefs.GetInt("UpgradedPowerUps")+1);
					}
				}
				sweetButtonUnpressed = false;
				break;
			case "cannon":
				// Cannon uses UnlockCannon and CannonLenght with the unlockCannonLevel prices. The
				// flow matches the shield case branch for branch.
				if(GameControl.powerUpCannonUnlocked <= 1){
					if(GameControl.totalCoins < unlockCannonLevel1) {
						MoveToSection("inApp");
					}else{
						PlayerPrefs.SetInt("UnlockCannon",2);
						PlayerPrefs.SetInt("CannonLenght",6);
						PurchaseCelebration(unlockCannonLevel1);
						GameControl.UpdateFlurry("GameShopPurchase", "CannonPowerPurchase");
					}
				}
				else if(GameControl.powerUpCannonUnlocked >= 2){
					// When coins fall short at any cannon step, the player is sent to the inApp
					// section and the saved state stays as it was.
					if(GameControl.powerUpCannonLenght == GameControl.powerUpLevel1 && GameControl.totalCoins < unlockCannonLevel2){
						MoveToSection("inApp");
					}else if(GameControl.powerUpCannonLenght == GameControl.powerUpLevel1 && GameControl.totalCoins >= unlockCannonLevel2){
						PlayerPrefs.SetInt("CannonLenght",GameControl.powerUpLevel2);
						PurchaseCelebration(unlockCannonLevel2);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "CannonPowerUpgrade1");
					}else if(GameControl.powerUpCannonLenght == GameControl.powerUpLevel2 && GameControl.totalCoins < unlockCannonLevel3){
						MoveToSection("inApp");
					}else if(GameControl.powerUpCannonLenght == GameControl.powerUpLevel2 && GameControl.totalCoins >= unlockCannonLevel3){
						PlayerPrefs.SetInt("CannonLenght",GameControl.powerUpLevel3);
						PurchaseCelebration(unlockCannonLevel3);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "CannonPowerUpgrade2");
					}else if(GameControl.powerUpCannonLenght == GameControl.powerUpLevel3 && GameControl.totalCoins < unlockCannonLevel4){
						MoveToSection("inApp");
					}else if(GameControl.powerUpCannonLenght == GameControl.powerUpLevel3 && GameControl.totalCoins >= unlockCannonLevel4){
						PlayerPrefs.SetInt("CannonLenght",GameControl.powerUpLevel4);
						PurchaseCelebration(unlockCannonLevel4);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "CannonPowerUpgrade3");
						PlayerPrefs.SetInt("UpgradedPowerUps",PlayerPrefs.GetInt("UpgradedPowerUps")+1);
					}
				}
				cannonButtonUnpressed = false;
				break;
			case "lucky":
				// Lucky uses UnlockLucky and LuckyLenght with the unlockLuckyLevel prices. A first
				// purchase again stores the literal length 6.
				if(GameControl.powerUpLuckyUnlocked <= 1){
					if(GameControl.totalCoins < unlockLuckyLevel1) {
						MoveToSection("inApp");
					}else{
						PlayerPrefs.SetInt("UnlockLucky",2);
						PlayerPrefs.SetInt("LuckyLenght",6);
						PurchaseCelebration(unlockLuckyLevel1);
						GameControl.UpdateFlurry("GameShopPurchase", "LuckyPowerPurchase");
					}
				}
				else if(GameControl.powerUpLuckyUnlocked >= 2){
					if(GameControl.powerUpLuckyLenght == GameControl.powerUpLevel1 && GameControl.totalCoins < unlockLuckyLevel2){
						MoveToSection("inApp");
					}else if(GameControl.powerUpLuckyLenght == GameControl.powerUpLevel1 && GameControl.totalCoins >= unlockLuckyLevel2){
						PlayerPrefs.SetInt("LuckyLenght",GameControl.powerUpLevel2);
						PurchaseCelebration(unlockLuckyLevel2);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "LuckyPowerUpgrade1");
					}else if(GameControl.powerUpLuckyLenght == GameControl.powerUpLevel2 && GameControl.totalCoins < unlockLuckyLevel3){
						MoveToSection("inApp");
					}else if(GameControl.powerUpLuckyLenght == GameControl.powerUpLevel2 && GameControl.totalCoins >= unlockLuckyLevel3){
						PlayerPrefs.SetInt("LuckyLenght",GameControl.powerUpLevel3);
						PurchaseCelebration(unlockLuckyLevel3);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "LuckyPowerUpgrade2");
					}else if(GameControl.powerUpLuckyLenght == GameControl.powerUpLevel3 && GameControl.totalCoins < unlockLuckyLevel4){
						MoveToSection("inApp");
					}else if(GameControl.powerUpLuckyLenght == GameControl.powerUpLevel3 && GameControl.totalCoins >= unlockLuckyLevel4){
						// The final lucky upgrade stores powerUpLevel4. Later presses match no
						// branch and only clear the flag.
						PlayerPrefs.SetInt("LuckyLenght",GameControl.powerUpLevel4);
						PurchaseCelebration(unlockLuckyLevel4);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "LuckyPowerUpgrade3");
						PlayerPrefs.SetInt("UpgradedPowerUps",PlayerPrefs.GetInt("UpgradedPowerUps")+1);
					}
				}
				luckyButtonUnpressed = false;
				break;
			case "super":
				// Super uses UnlockSuper and SuperLenght with the unlockSuperLevel prices, in the
				// same order of checks.
				if(GameControl.powerUpSuperUnlocked <= 1){
					if(GameControl.totalCoins < unlockSuperLevel1) {
						MoveToSection("inApp");
					}else{
						PlayerPrefs.SetInt("UnlockSuper",2);
						PlayerPrefs.SetInt("SuperLenght",6);
						PurchaseCelebration(unlockSuperLevel1);
						GameControl.UpdateFlurry("GameShopPurchase", "SuperPowerPurchase");
					}
				}
				else if(GameControl.powerUpSuperUnlocked >= 2){
					if(GameControl.powerUpSuperLenght == GameControl.powerUpLevel1 && GameControl.totalCoins < unlockSuperLevel2){
						MoveToSection("inApp");
					}else if(GameControl.powerUpSuperLenght == GameControl.powerUpLevel1 && GameControl.totalCoins >= unlockSuperLevel2){
						PlayerPrefs.SetInt("SuperLenght",GameControl.powerUpLevel2);
						PurchaseCelebration(unlockSuperLevel2);
						// The mission 13 condition here is identical to every other power's.
						// Whichever power is upgraded first while the condition holds sets the
						// flag.
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "SuperPowerUpgrade1");
					}else if(GameControl.powerUpSuperLenght == GameControl.powerUpLevel2 && GameControl.totalCoins < unlockSuperLevel3){
						MoveToSection("inApp");
					}else if(GameControl.powerUpSuperLenght == GameControl.powerUpLevel2 && GameControl.totalCoins >= unlockSuperLevel3){
						PlayerPrefs.SetInt("SuperLenght",GameControl.powerUpLevel3);
						PurchaseCelebration(unlockSuperLevel3);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "SuperPowerUpgrade2");
					}else if(GameControl.powerUpSuperLenght == GameControl.powerUpLevel3 && GameControl.totalCoins < unlockSuperLevel4){
						MoveToSection("inApp");
					}else if(GameControl.powerUpSuperLenght == GameControl.powerUpLevel3 && GameControl.totalCoins >= unlockSuperLevel4){
						PlayerPrefs.SetInt("SuperLenght",GameControl.powerUpLevel4);
						PurchaseCelebration(unlockSuperLevel4);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "SuperPowerUpgrade3");
						PlayerPrefs.SetInt("UpgradedPowerUps",PlayerPrefs.GetInt("UpgradedPowerUps")+1);
					}
				}
				superButtonUnpressed = false;
				break;
			case "magnet":
				// Magnet uses UnlockMagnet and MagnetLenght with the unlockMagnetLevel prices.
				// This is the last of the six powers.
				if(GameControl.powerUpMagnetUnlocked <= 1){
					if(GameControl.totalCoins < unlockMagnetLevel1) {
						MoveToSection("inApp");
					}else{
						PlayerPrefs.SetInt("UnlockMagnet",2);
						PlayerPrefs.SetInt("MagnetLenght",6);
						PurchaseCelebration(unlockMagnetLevel1);
						GameControl.UpdateFlurry("GameShopPurchase", "MagnetPowerPurchase");
					}
				}
				else if(GameControl.powerUpMagnetUnlocked >= 2){
					// Each shortfall branch is checked before its matching purchase branch for the
					// same level. Exactly one of the pair runs when the length matches that level.
					if(GameControl.powerUpMagnetLenght == GameControl.powerUpLevel1 && GameControl.totalCoins < unlockMagnetLevel2){
						MoveToSection("inApp");
					}else if(GameControl.powerUpMagnetLenght == GameControl.powerUpLevel1 && GameControl.totalCoins >= unlockMagnetLevel2){
						PlayerPrefs.SetInt("MagnetLenght",GameControl.powerUpLevel2);
						PurchaseCelebration(unlockMagnetLevel2);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "MagnetPowerUpgrade1");
					}else if(GameControl.powerUpMagnetLenght == GameControl.powerUpLevel2 && GameControl.totalCoins < unlockMagnetLevel3){
						MoveToSection("inApp");
					}else if(GameControl.powerUpMagnetLenght == GameControl.powerUpLevel2 && GameControl.totalCoins >= unlockMagnetLevel3){
						PlayerPrefs.SetInt("MagnetLenght",GameControl.powerUpLevel3);
						PurchaseCelebration(unlockMagnetLevel3);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "MagnetPowerUpgrade2");
					}else if(GameControl.powerUpMagnetLenght == GameControl.powerUpLevel3 && GameControl.totalCoins < unlockMagnetLevel4){
						MoveToSection("inApp");
					}else if(GameControl.powerUpMagnetLenght == GameControl.powerUpLevel3 && GameControl.totalCoins >= unlockMagnetLevel4){
						// Buying magnet level 4 writes powerUpLevel4 to MagnetLenght and reports
						// "MagnetPowerUpgrade3", not "Upgrade4". The event names count upgrades
						// after the first purchase.
						PlayerPrefs.SetInt("MagnetLenght",GameControl.powerUpLevel4);
						PurchaseCelebration(unlockMagnetLevel4);
						if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1 && PlayerPrefs.GetInt("ValidateMission13") == 0 && GameControl.selectedStage == 0){
							PlayerPrefs.SetInt("ValidateMission13",1);
						}
						GameControl.UpdateFlurry("GameShopPurchase", "MagnetPowerUpgrade3");
						// Reads and writes back UpgradedPowerUps in PlayerPrefs. A missing key
						// counts as 0, since GetInt defaults to 0 here.
						PlayerPrefs.SetInt("UpgradedPowerUps",PlayerPrefs.GetInt("UpgradedPowerUps")+1);
					}
				}
				// This is cleared even for a press that bought nothing.
				magnetButtonUnpressed = false;
				break;
			}
			// Runs after every unpressed power call, including unknown items and failed purchases,
			// so the displayed powers are refreshed after the PlayerPrefs writes above.
			UpdatePowers();
		}
	}
}
