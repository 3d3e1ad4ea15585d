/*
 * Drives the utilities, free-coins and store-purchase parts of the store screen. Counts, flags and
 * the selected stage live in GameControl statics, with some values mirrored in PlayerPrefs. The
 * Validate methods react to taps by changing those values, starting a reward coroutine or
 * requesting a GoogleIAB purchase, and the Update methods then restyle each button from the
 * values. Billing outcomes reach GameControl's handlers through GoogleIABManager events.
 * UpdateInAppButtons later clears the in-progress product tag, sets the restore button, and fills
 * prices.
 */
using UnityEngine;

	public partial class StoreControl : MonoBehaviour {
	
	// Update Utilities /////////////////////////////////////////////////////////////////////////////////////	
	
	private void UpdateUtilities(){
			// Restyles the utilities tab from GameControl counts. The revive price steps with the
			// owned count: 0 shows revivePrice1, 1 shows revivePrice2, and 2 shows revivePrice3.
			// At 3 or more the button switches to sold out with the price hidden. A negative count
			// matches no branch and leaves the previous styling in place. Each count label shows
			// the raw number.
			reviveCount.GetComponent<tk2dTextMesh>().text = GameControl.utilityRevive.ToString ();
		if(GameControl.utilityRevive == 0)
			{
				reviveButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
				reviveButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				reviveButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
				// The n0 format prints the price with group separators, for example 1500 as 1,500
				// under an English culture. Commit() makes the new price visible.
				revivePriceText.GetComponent<tk2dTextMesh>().text = revivePrice1.ToString ("n0");
				revivePriceText.GetComponent<tk2dTextMesh>().Commit();	
				revivePriceText.renderer.enabled = true;
				reviveSoldOut.renderer.enabled = false;
			}
			if(GameControl.utilityRevive == 1)
			{
				reviveButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
				reviveButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				reviveButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
				revivePriceText.GetComponent<tk2dTextMesh>().text = revivePrice2.ToString ("n0");
				revivePriceText.GetComponent<tk2dTextMesh>().Commit ();
				revivePriceText.renderer.enabled = true;
				reviveSoldOut.renderer.enabled = false;
			}
			if(GameControl.utilityRevive == 2)
			{
				reviveButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
				reviveButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				reviveButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
				revivePriceText.GetComponent<tk2dTextMesh>().text = revivePrice3.ToString ("n0");
				revivePriceText.GetComponent<tk2dTextMesh>().Commit();	
				revivePriceText.renderer.enabled = true;
				reviveSoldOut.renderer.enabled = false;
			}
			// Three is the revive cap. From there on, the button uses the pressed look with
			// colorUtilities, which is how this tab marks an item as unavailable.
			if(GameControl.utilityRevive >= 3)
			{
				reviveButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
				reviveButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				reviveButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
				revivePriceText.renderer.enabled = false;
				reviveSoldOut.renderer.enabled = true;
			}
		// Super head start has a cap of 99 instead. Counts 0 and 1 map to the first two prices,
		// every count from 2 to 99 shares superHeadStartPrice3, and 100 or more is sold out. For
		// example, a count of 57 still shows price three and stays buyable.
		superHeadStartCount.GetComponent<tk2dTextMesh>().text = GameControl.utilitySuperHeadStart.ToString ();
		if(GameControl.utilitySuperHeadStart == 0)
		{
			superHeadStartButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			superHeadStartButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			superHeadStartButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			superHeadStartPriceText.GetComponent<tk2dTextMesh>().text = superHeadStartPrice1.ToString ("n0");
			superHeadStartPriceText.GetComponent<tk2dTextMesh>().Commit();	
			superHeadStartPriceText.renderer.enabled = true;
			superHeadStartSoldOut.renderer.enabled = false;
		}
		if(GameControl.utilitySuperHeadStart == 1)
		{
			superHeadStartButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			superHeadStartButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			superHeadStartButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			superHeadStartPriceText.GetComponent<tk2dTextMesh>().text = superHeadStartPrice2.ToString ("n0");
			superHeadStartPriceText.GetComponent<tk2dTextMesh>().Commit();	
			superHeadStartPriceText.renderer.enabled = true;
			superHeadStartSoldOut.renderer.enabled = false;
		}
		if(GameControl.utilitySuperHeadStart >= 2 && GameControl.utilitySuperHeadStart <= 99)
		{
			superHeadStartButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			superHeadStartButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			superHeadStartButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			superHeadStartPriceText.GetComponent<tk2dTextMesh>().text = superHeadStartPrice3.ToString ("n0");
			superHeadStartPriceText.GetComponent<tk2dTextMesh>().Commit();	
			superHeadStartPriceText.renderer.enabled = true;
			superHeadStartSoldOut.renderer.enabled = false;
		}
		if(GameControl.utilitySuperHeadStart > 99)
		{
			superHeadStartButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
			superHeadStartButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
			superHeadStartButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
			superHeadStartPriceText.renderer.enabled = false;
			superHeadStartSoldOut.renderer.enabled = true;
		}
		// Head start uses the same tiers and the same 99 cap as super head start, with its own
		// three prices.
		headStartCount.GetComponent<tk2dTextMesh>().text = GameControl.utilityHeadStart.ToString ();
		if(GameControl.utilityHeadStart == 0)
		{
			headStartButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			headStartButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			headStartButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			headStartPriceText.GetComponent<tk2dTextMesh>().text = headStartPrice1.ToString ("n0");
			headStartPriceText.GetComponent<tk2dTextMesh>().Commit();	
			headStartPriceText.renderer.enabled = true;
			headStartSoldOut.renderer.enabled = false;
		}
		if(GameControl.utilityHeadStart == 1)
		{
			headStartButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			headStartButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			headStartButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			headStartPriceText.GetComponent<tk2dTextMesh>().text = headStartPrice2.ToString ("n0");
			headStartPriceText.GetComponent<tk2dTextMesh>().Commit();	
			headStartPriceText.renderer.enabled = true;
			headStartSoldOut.renderer.enabled = false;
		}
		if(GameControl.utilityHeadStart >= 2 && GameControl.utilityHeadStart <= 99)
		{
			headStartButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			headStartButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			headStartButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			headStartPriceText.GetComponent<tk2dTextMesh>().text = headStartPrice3.ToString ("n0");
			headStartPriceText.GetComponent<tk2dTextMesh>().Commit();	
			headStartPriceText.renderer.enabled = true;
			headStartSoldOut.renderer.enabled = false;
		}
		if(GameControl.utilityHeadStart > 99)
		{
			headStartButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
			headStartButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
			headStartButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
			headStartPriceText.renderer.enabled = false;
			headStartSoldOut.renderer.enabled = true;
		}
		// Mission One ////////////////////////////////////////////////////////////////////////////////////////////
		if (GameControl.selectedStage == 0) {
				// Mission buttons depend on GameControl.selectedStage, and this branch handles
				// stage 0. A slot is sold out once its count is at least 1, or once the stage's
				// missions-complete key in PlayerPrefs equals 1. Because of the key, finishing the
				// stage closes all three slots even when their counts are 0. Otherwise a count of
				// 0 makes the slot buyable. A negative count with the key unset changes nothing.
				if (GameControl.utilityMisionOne >= 1 || PlayerPrefs.GetInt ("RoyalCastleMissionsComplete") == 1) {
						missionOneButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
						missionOneButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
						missionOneButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
						missionOnePriceText.renderer.enabled = false;
						missionOneSoldOut.renderer.enabled = true;
				}
				else if (GameControl.utilityMisionOne == 0) {
						missionOneButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
						missionOneButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
						missionOneButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
						missionOnePriceText.renderer.enabled = true;
						missionOneSoldOut.renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 1) {
				// Stage 1 applies the same rule against its own missions-complete key.
				if (GameControl.utilityMisionOne >= 1 || PlayerPrefs.GetInt ("DragonsTempleMissionsComplete") == 1) {
						missionOneButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
						missionOneButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
						missionOneButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
						missionOnePriceText.renderer.enabled = false;
						missionOneSoldOut.renderer.enabled = true;
				}
				else if (GameControl.utilityMisionOne == 0) {
						missionOneButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
						missionOneButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
						missionOneButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
						missionOnePriceText.renderer.enabled = true;
						missionOneSoldOut.renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 2) {
				// In stage 2 every mission slot is forced to sold out regardless of counts. Stage
				// values other than 0, 1 and 2 leave all three mission buttons as they were.
				missionOneButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
				missionOneButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				missionOneButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
				missionOnePriceText.renderer.enabled = false;
				missionOneSoldOut.renderer.enabled = true;
		}
		// Mission Two /////////////////////////////////////////////////////////////////////////////////
		if (GameControl.selectedStage == 0) {
				// Mission two, and mission three below, repeat the same per-stage rules using
				// their own counts.
				if (GameControl.utilityMisionTwo >= 1 || PlayerPrefs.GetInt ("RoyalCastleMissionsComplete") == 1) {
					missionTwoButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
					missionTwoButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					missionTwoButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
					missionTwoPriceText.renderer.enabled = false;
					missionTwoSoldOut.renderer.enabled = true;
				}
				else if (GameControl.utilityMisionTwo == 0) {
					missionTwoButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
					missionTwoButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
					missionTwoButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
					missionTwoPriceText.renderer.enabled = true;
					missionTwoSoldOut.renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 1) {
				if (GameControl.utilityMisionTwo >= 1 || PlayerPrefs.GetInt ("DragonsTempleMissionsComplete") == 1) {
						missionTwoButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
						missionTwoButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
						missionTwoButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
						missionTwoPriceText.renderer.enabled = false;
						missionTwoSoldOut.renderer.enabled = true;
				}
				else if (GameControl.utilityMisionTwo == 0) {
						missionTwoButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
						missionTwoButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
						missionTwoButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
						missionTwoPriceText.renderer.enabled = true;
						missionTwoSoldOut.renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 2) {
				missionTwoButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
				missionTwoButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				missionTwoButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
				missionTwoPriceText.renderer.enabled = false;
				missionTwoSoldOut.renderer.enabled = true;
		}
		// Mission Three /////////////////////////////////////////////////////////////////////////////
		if (GameControl.selectedStage == 0) {
				if (GameControl.utilityMisionThree >= 1 || PlayerPrefs.GetInt ("RoyalCastleMissionsComplete") == 1) {
						missionThreeButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
						missionThreeButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
						missionThreeButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
						missionThreePriceText.renderer.enabled = false;
						missionThreeSoldOut.renderer.enabled = true;
				}
				else if (GameControl.utilityMisionThree == 0) {
						missionThreeButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
						missionThreeButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
						missionThreeButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
						missionThreePriceText.renderer.enabled = true;
						missionThreeSoldOut.renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 1) {
				if (GameControl.utilityMisionThree >= 1 || PlayerPrefs.GetInt ("DragonsTempleMissionsComplete") == 1) {
						missionThreeButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
						missionThreeButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
						missionThreeButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
						missionThreePriceText.renderer.enabled = false;
						missionThreeSoldOut.renderer.enabled = true;
				}
				else if (GameControl.utilityMisionThree == 0) {
						missionThreeButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
						missionThreeButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
						missionThreeButtonText.GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
						missionThreePriceText.renderer.enabled = true;
						missionThreeSoldOut.renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 2) {
				missionThreeButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
				missionThreeButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				missionThreeButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
				missionThreePriceText.renderer.enabled = false;
				missionThreeSoldOut.renderer.enabled = true;
		}
	}

	// ValidateFreeCoinsPurchase /////////////////////////////////////////////////////////////////////////////////////

	private void ValidateFreeCoinsPurchase(string selection){
			// Grants social rewards. For facebook there are three cases. Without both the
			// publish-actions and publish-permission flags, it starts the connect flow, which
			// through GiftCelebration only raises GameControl.loginFacebook. With both flags and
			// freeCoinsFacebook at 0, it records the like, saves it and pays facebookPrice. With
			// both flags and the reward already taken, nothing happens. Twitter pays twitterPrice
			// once, guarded by freeCoinsTwitter being 0. Unknown selections do nothing.
			switch (selection)
			{
				case "facebook":    	
				if (!GameControl.HasFacebookPublishActions || !GameControl.HasFacebookPublishPermission) {
						GameControl.purchasePlay = true;				
						UpdateFreeCoins();
						StartCoroutine(GiftCelebration(facebookPrice, "facebookConnect"));
						GameControl.UpdateFlurry("FreeCoins", "FacebookConnect");
				}
				else if (GameControl.HasFacebookPublishActions && GameControl.HasFacebookPublishPermission && GameControl.freeCoinsFacebook == 0) {
						// The flag is saved and copied back before UpdateFreeCoins, so the button
						// switches to the thank-you look at once. The coins are added later, after
						// the coroutine's 0.01 s and 0.1 s waits.
						PlayerPrefs.SetInt ("FacebookLiked", 1);
						GameControl.freeCoinsFacebook = PlayerPrefs.GetInt ("FacebookLiked");
						GameControl.purchasePlay = true;				
						UpdateFreeCoins();
						StartCoroutine(GiftCelebration(facebookPrice, "facebook"));
						GameControl.UpdateFlurry("FreeCoins", "Facebook");
				}	
			break;
			case "twitter":
			if (GameControl.freeCoinsTwitter == 0) {
					// TwitterLiked is saved before the reward is paid, so a second tap finds
					// freeCoinsTwitter at 1 and is ignored even while the coroutine is still
					// waiting.
					PlayerPrefs.SetInt ("TwitterLiked", 1);
					GameControl.freeCoinsTwitter = PlayerPrefs.GetInt ("TwitterLiked");
					GameControl.purchasePlay = true;				
					UpdateFreeCoins();
					StartCoroutine(GiftCelebration(twitterPrice, "twitter"));
					GameControl.UpdateFlurry("FreeCoins", "Twitter");
			}
			break;
			}
		}

	/// <summary>
	/// Restyles the social reward buttons. The three facebook checks are mutually exclusive.
	/// Missing either permission flag shows the connect caption. Both flags with no reward taken
	/// show the like caption. Both flags with the reward taken (1 or more) show the pressed
	/// thank-you state in colorFreeCoins. Twitter shows the offer at 0 and the thank-you at 1;
	/// other values leave it unchanged.
	/// </summary>
	private void UpdateFreeCoins(){
			// Facebook ////////////////////////////////////////////////////////////////////////////////
			if (!GameControl.HasFacebookPublishActions || !GameControl.HasFacebookPublishPermission) {
					facebookButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
					facebookButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
					facebookButtonText.GetComponent<tk2dTextMesh>().text = facebookMessageConnect;
			}
			if (GameControl.HasFacebookPublishActions && GameControl.HasFacebookPublishPermission && GameControl.freeCoinsFacebook == 0) {
					facebookButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
					facebookButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
					facebookButtonText.GetComponent<tk2dTextMesh>().text = facebookMessage;
			} 
			if (GameControl.HasFacebookPublishActions && GameControl.HasFacebookPublishPermission && GameControl.freeCoinsFacebook >= 1) {
					facebookButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
					facebookButton.GetComponent<tk2dAnimatedSprite>().color = colorFreeCoins;
					facebookButtonText.GetComponent<tk2dTextMesh>().text = facebookThankMessage;
			}
			// Twitter ////////////////////////////////////////////////////////////////////////////////
			if (GameControl.freeCoinsTwitter == 0) {
					twitterButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
					twitterButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
					twitterButtonText.GetComponent<tk2dTextMesh>().text = twitterMessage;
			} else if (GameControl.freeCoinsTwitter == 1) {
					twitterButton.GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
					twitterButton.GetComponent<tk2dAnimatedSprite>().color = colorFreeCoins;
					twitterButtonText.GetComponent<tk2dTextMesh>().text = twitterThankMessage;
			}
			// storeFacebookLoginSucceeded is reset on every redraw, so it stays true only until
			// the next call here.
			if (storeFacebookLoginSucceeded) {
					storeFacebookLoginSucceeded = false;
			}
			UpdateTextData ();	
		}

	/// <summary>
	/// Handles IAP button input in two phases keyed by status. "pressed" only shows the pressed
	/// look and clears that item's pressed flag. "unpressed" starts the purchase: it sets
	/// loadingPrices and disables all six colliders unless a gamestick is available, so further
	/// taps are ignored. It then tags the product in GameControl.inAppActive, shows the loading
	/// caption, asks GoogleIAB to buy the product, and subscribes GameControl's success and failure
	/// handlers. Any other status does nothing.
	/// </summary>
	private void ValidateInAppPurchase(string status, string selection){
		if(status == "pressed")	{
				switch (selection)
				{
				case "speed":
					speedUpRescueButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					speedUpRescueButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					speedUpRescueButtonPressed = false;
					break;
				case "coins1":
					inAppOneButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					inAppOneButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					inAppOneButtonPressed = false;
					break;
				case "coins2":
					inAppTwoButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					inAppTwoButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					inAppTwoButtonPressed = false;
					break;
			case "coins3":
				inAppThreeButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				inAppThreeButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				inAppThreeButtonPressed = false;
					break;
			case "coins4":
				inAppFourButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				inAppFourButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				inAppFourButtonPressed = false;
					break;
			case "coins5":
				inAppFiveButton.GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				inAppFiveButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				inAppFiveButtonPressed = false;
					break;
				}
		}
		else if(status == "unpressed")	{
				// loadingPrices and the collider shutdown run even when selection matches no case,
				// and so does setting generalButtonPlay after the switch.
				loadingPrices = true;
				if (!GameControl.gamestickAvailable) {
						speedUpRescueButton.collider.enabled = false;
						inAppOneButton.collider.enabled = false;
						inAppTwoButton.collider.enabled = false;
						inAppThreeButton.collider.enabled = false;
						inAppFourButton.collider.enabled = false;
						inAppFiveButton.collider.enabled = false;
						}
				switch (selection)
				{
				case "speed":
					// The tag is written before the purchase request, and each product has its own
					// tag; for example, coins1 maps to Tip and coins5 to Vegas.
					GameControl.inAppActive = "SpeedUp";
					speedUpRescueButtonText.GetComponent<tk2dTextMesh>().text = loadingMessage;
					speedUpRescueButtonText.GetComponent<tk2dTextMesh>().Commit();
					GoogleIAB.purchaseProduct("sky_hero.speedup");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					speedUpRescueButtonUnpressed = false ;
					break;
				case "coins1":
					GameControl.inAppActive = "Tip";
					inAppOneButtonText.GetComponent<tk2dTextMesh>().text = loadingMessage;
					inAppOneButtonText.GetComponent<tk2dTextMesh>().Commit();
					GoogleIAB.purchaseProduct("sky_hero.coinspack1");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					inAppOneButtonUnpressed = false ;
					break;
				case "coins2":
					inAppTwoButtonText.GetComponent<tk2dTextMesh>().text = loadingMessage;
					inAppTwoButtonText.GetComponent<tk2dTextMesh>().Commit();
					GameControl.inAppActive = "Money";
					GoogleIAB.purchaseProduct("sky_hero.coinspack2");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					inAppTwoButtonUnpressed = false ;
					break;
				case "coins3":
					inAppThreeButtonText.GetComponent<tk2dTextMesh>().text = loadingMessage;
					inAppThreeButtonText.GetComponent<tk2dTextMesh>().Commit();
					GameControl.inAppActive = "Stars";
					GoogleIAB.purchaseProduct("sky_hero.coinspack3");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					inAppThreeButtonUnpressed = false ;
					break;
				case "coins4":
					inAppFourButtonText.GetComponent<tk2dTextMesh>().text = loadingMessage;
					inAppFourButtonText.GetComponent<tk2dTextMesh>().Commit();
					GameControl.inAppActive = "Job";
					GoogleIAB.purchaseProduct("sky_hero.coinspack4");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					inAppFourButtonUnpressed = false ;
					break;
				case "coins5":
					inAppFiveButtonText.GetComponent<tk2dTextMesh>().text = loadingMessage;
					inAppFiveButtonText.GetComponent<tk2dTextMesh>().Commit();
					GameControl.inAppActive = "Vegas";
					GoogleIAB.purchaseProduct("sky_hero.coinspack5");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					inAppFiveButtonUnpressed = false ;
					break;
				}
				GameControl.generalButtonPlay = true;
				Debug.Log("Validate IAP Purchase " + selection);
		}
	}

	// UpdateInAppButtons ///////////////////////////////////////////////////////////////////////

	private void UpdateInAppButtons(){
			// Resets the store after a billing round. The in-progress tag is cleared, then the
			// restore button reflects whether iOS billing and the product list are both available.
			// When both are, prices are filled first and UpdateInApp runs second, so UpdateInApp's
			// sold-out styling wins. Otherwise the restore button is disabled if it exists, and
			// the IAP labels are left as they were.
			GameControl.inAppActive = string.Empty;
			if (!GameControl.iosBillingSupported  || !GameControl.productsSuccessfullyReceived) {
				if (RestoreButton) {
					RestoreButton.GetComponent<tk2dSpriteAnimator>().Play("RestorePurchasesDisabled");
					RestoreButton.collider.enabled = false;
				}
			} else 
			{
					RestoreButton.GetComponent<tk2dSpriteAnimator>().Play("RestorePurchases");
					RestoreButton.collider.enabled = true;
					UpdateInAppButtonTextPrices ();
					UpdateInApp();
			}
			// The request flag is cleared on both branches, whether or not prices were filled.
			updateInAppButtons = false ;
		}
}
