using UnityEngine;

	public partial class StoreControl : MonoBehaviour {
	
	// Update Utilities /////////////////////////////////////////////////////////////////////////////////////	
	
	private void UpdateUtilities(){
			((Component)reviveCount).GetComponent<tk2dTextMesh>().text = GameControl.utilityRevive.ToString ();
		if(GameControl.utilityRevive == 0)
			{
				((Component)reviveButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
				((Component)reviveButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
				((Component)reviveButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
				((Component)revivePriceText).GetComponent<tk2dTextMesh>().text = revivePrice1.ToString ("n0");
				((Component)revivePriceText).GetComponent<tk2dTextMesh>().Commit();	
				((Component)revivePriceText).renderer.enabled = true;
				((Component)reviveSoldOut).renderer.enabled = false;
			}
			if(GameControl.utilityRevive == 1)
			{
				((Component)reviveButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
				((Component)reviveButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
				((Component)reviveButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
				((Component)revivePriceText).GetComponent<tk2dTextMesh>().text = revivePrice2.ToString ("n0");
				((Component)revivePriceText).GetComponent<tk2dTextMesh>().Commit ();
				((Component)revivePriceText).renderer.enabled = true;
				((Component)reviveSoldOut).renderer.enabled = false;
			}
			if(GameControl.utilityRevive == 2)
			{
				((Component)reviveButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
				((Component)reviveButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
				((Component)reviveButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
				((Component)revivePriceText).GetComponent<tk2dTextMesh>().text = revivePrice3.ToString ("n0");
				((Component)revivePriceText).GetComponent<tk2dTextMesh>().Commit();	
				((Component)revivePriceText).renderer.enabled = true;
				((Component)reviveSoldOut).renderer.enabled = false;
			}
			if(GameControl.utilityRevive >= 3)
			{
				((Component)reviveButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
				((Component)reviveButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				((Component)reviveButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
				((Component)revivePriceText).renderer.enabled = false;
				((Component)reviveSoldOut).renderer.enabled = true;
			}
		((Component)superHeadStartCount).GetComponent<tk2dTextMesh>().text = GameControl.utilitySuperHeadStart.ToString ();
		if(GameControl.utilitySuperHeadStart == 0)
		{
			((Component)superHeadStartButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			((Component)superHeadStartButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
			((Component)superHeadStartButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			((Component)superHeadStartPriceText).GetComponent<tk2dTextMesh>().text = superHeadStartPrice1.ToString ("n0");
			((Component)superHeadStartPriceText).GetComponent<tk2dTextMesh>().Commit();	
			((Component)superHeadStartPriceText).renderer.enabled = true;
			((Component)superHeadStartSoldOut).renderer.enabled = false;
		}
		if(GameControl.utilitySuperHeadStart == 1)
		{
			((Component)superHeadStartButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			((Component)superHeadStartButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
			((Component)superHeadStartButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			((Component)superHeadStartPriceText).GetComponent<tk2dTextMesh>().text = superHeadStartPrice2.ToString ("n0");
			((Component)superHeadStartPriceText).GetComponent<tk2dTextMesh>().Commit();	
			((Component)superHeadStartPriceText).renderer.enabled = true;
			((Component)superHeadStartSoldOut).renderer.enabled = false;
		}
		if(GameControl.utilitySuperHeadStart >= 2 && GameControl.utilitySuperHeadStart <= 99)
		{
			((Component)superHeadStartButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			((Component)superHeadStartButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
			((Component)superHeadStartButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			((Component)superHeadStartPriceText).GetComponent<tk2dTextMesh>().text = superHeadStartPrice3.ToString ("n0");
			((Component)superHeadStartPriceText).GetComponent<tk2dTextMesh>().Commit();	
			((Component)superHeadStartPriceText).renderer.enabled = true;
			((Component)superHeadStartSoldOut).renderer.enabled = false;
		}
		if(GameControl.utilitySuperHeadStart > 99)
		{
			((Component)superHeadStartButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
			((Component)superHeadStartButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
			((Component)superHeadStartButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
			((Component)superHeadStartPriceText).renderer.enabled = false;
			((Component)superHeadStartSoldOut).renderer.enabled = true;
		}
		((Component)headStartCount).GetComponent<tk2dTextMesh>().text = GameControl.utilityHeadStart.ToString ();
		if(GameControl.utilityHeadStart == 0)
		{
			((Component)headStartButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			((Component)headStartButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
			((Component)headStartButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			((Component)headStartPriceText).GetComponent<tk2dTextMesh>().text = headStartPrice1.ToString ("n0");
			((Component)headStartPriceText).GetComponent<tk2dTextMesh>().Commit();	
			((Component)headStartPriceText).renderer.enabled = true;
			((Component)headStartSoldOut).renderer.enabled = false;
		}
		if(GameControl.utilityHeadStart == 1)
		{
			((Component)headStartButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			((Component)headStartButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
			((Component)headStartButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			((Component)headStartPriceText).GetComponent<tk2dTextMesh>().text = headStartPrice2.ToString ("n0");
			((Component)headStartPriceText).GetComponent<tk2dTextMesh>().Commit();	
			((Component)headStartPriceText).renderer.enabled = true;
			((Component)headStartSoldOut).renderer.enabled = false;
		}
		if(GameControl.utilityHeadStart >= 2 && GameControl.utilityHeadStart <= 99)
		{
			((Component)headStartButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
			((Component)headStartButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
			((Component)headStartButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
			((Component)headStartPriceText).GetComponent<tk2dTextMesh>().text = headStartPrice3.ToString ("n0");
			((Component)headStartPriceText).GetComponent<tk2dTextMesh>().Commit();	
			((Component)headStartPriceText).renderer.enabled = true;
			((Component)headStartSoldOut).renderer.enabled = false;
		}
		if(GameControl.utilityHeadStart > 99)
		{
			((Component)headStartButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
			((Component)headStartButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
			((Component)headStartButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
			((Component)headStartPriceText).renderer.enabled = false;
			((Component)headStartSoldOut).renderer.enabled = true;
		}
		// Mission One ////////////////////////////////////////////////////////////////////////////////////////////
		if (GameControl.selectedStage == 0) {
				if (GameControl.utilityMisionOne >= 1 || PlayerPrefs.GetInt ("RoyalCastleMissionsComplete") == 1) {
						((Component)missionOneButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
						((Component)missionOneButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
						((Component)missionOneButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
						((Component)missionOnePriceText).renderer.enabled = false;
						((Component)missionOneSoldOut).renderer.enabled = true;
				}
				else if (GameControl.utilityMisionOne == 0) {
						((Component)missionOneButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
						((Component)missionOneButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
						((Component)missionOneButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
						((Component)missionOnePriceText).renderer.enabled = true;
						((Component)missionOneSoldOut).renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 1) {
				if (GameControl.utilityMisionOne >= 1 || PlayerPrefs.GetInt ("DragonsTempleMissionsComplete") == 1) {
						((Component)missionOneButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
						((Component)missionOneButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
						((Component)missionOneButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
						((Component)missionOnePriceText).renderer.enabled = false;
						((Component)missionOneSoldOut).renderer.enabled = true;
				}
				else if (GameControl.utilityMisionOne == 0) {
						((Component)missionOneButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
						((Component)missionOneButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
						((Component)missionOneButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
						((Component)missionOnePriceText).renderer.enabled = true;
						((Component)missionOneSoldOut).renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 2) {
				((Component)missionOneButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
				((Component)missionOneButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				((Component)missionOneButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
				((Component)missionOnePriceText).renderer.enabled = false;
				((Component)missionOneSoldOut).renderer.enabled = true;
		}
		// Mission Two /////////////////////////////////////////////////////////////////////////////////
		if (GameControl.selectedStage == 0) {
				if (GameControl.utilityMisionTwo >= 1 || PlayerPrefs.GetInt ("RoyalCastleMissionsComplete") == 1) {
					((Component)missionTwoButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
					((Component)missionTwoButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					((Component)missionTwoButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
					((Component)missionTwoPriceText).renderer.enabled = false;
					((Component)missionTwoSoldOut).renderer.enabled = true;
				}
				else if (GameControl.utilityMisionTwo == 0) {
					((Component)missionTwoButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
					((Component)missionTwoButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
					((Component)missionTwoButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
					((Component)missionTwoPriceText).renderer.enabled = true;
					((Component)missionTwoSoldOut).renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 1) {
				if (GameControl.utilityMisionTwo >= 1 || PlayerPrefs.GetInt ("DragonsTempleMissionsComplete") == 1) {
						((Component)missionTwoButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
						((Component)missionTwoButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
						((Component)missionTwoButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
						((Component)missionTwoPriceText).renderer.enabled = false;
						((Component)missionTwoSoldOut).renderer.enabled = true;
				}
				else if (GameControl.utilityMisionTwo == 0) {
						((Component)missionTwoButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
						((Component)missionTwoButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
						((Component)missionTwoButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
						((Component)missionTwoPriceText).renderer.enabled = true;
						((Component)missionTwoSoldOut).renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 2) {
				((Component)missionTwoButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
				((Component)missionTwoButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				((Component)missionTwoButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
				((Component)missionTwoPriceText).renderer.enabled = false;
				((Component)missionTwoSoldOut).renderer.enabled = true;
		}
		// Mission Three /////////////////////////////////////////////////////////////////////////////
		if (GameControl.selectedStage == 0) {
				if (GameControl.utilityMisionThree >= 1 || PlayerPrefs.GetInt ("RoyalCastleMissionsComplete") == 1) {
						((Component)missionThreeButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
						((Component)missionThreeButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
						((Component)missionThreeButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
						((Component)missionThreePriceText).renderer.enabled = false;
						((Component)missionThreeSoldOut).renderer.enabled = true;
				}
				else if (GameControl.utilityMisionThree == 0) {
						((Component)missionThreeButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
						((Component)missionThreeButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
						((Component)missionThreeButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
						((Component)missionThreePriceText).renderer.enabled = true;
						((Component)missionThreeSoldOut).renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 1) {
				if (GameControl.utilityMisionThree >= 1 || PlayerPrefs.GetInt ("DragonsTempleMissionsComplete") == 1) {
						((Component)missionThreeButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
						((Component)missionThreeButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
						((Component)missionThreeButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
						((Component)missionThreePriceText).renderer.enabled = false;
						((Component)missionThreeSoldOut).renderer.enabled = true;
				}
				else if (GameControl.utilityMisionThree == 0) {
						((Component)missionThreeButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
						((Component)missionThreeButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
						((Component)missionThreeButtonText).GetComponent<tk2dTextMesh>().text = utilityBuyOneText;
						((Component)missionThreePriceText).renderer.enabled = true;
						((Component)missionThreeSoldOut).renderer.enabled = false;
				}
		} else if (GameControl.selectedStage == 2) {
				((Component)missionThreeButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
				((Component)missionThreeButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				((Component)missionThreeButtonText).GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
				((Component)missionThreePriceText).renderer.enabled = false;
				((Component)missionThreeSoldOut).renderer.enabled = true;
		}
	}

	// ValidateFreeCoinsPurchase /////////////////////////////////////////////////////////////////////////////////////

	private void ValidateFreeCoinsPurchase(string selection){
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

	private void UpdateFreeCoins(){
			// Facebook ////////////////////////////////////////////////////////////////////////////////
			if (!GameControl.HasFacebookPublishActions || !GameControl.HasFacebookPublishPermission) {
					((Component)facebookButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
					((Component)facebookButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
					((Component)facebookButtonText).GetComponent<tk2dTextMesh>().text = facebookMessageConnect;
			}
			if (GameControl.HasFacebookPublishActions && GameControl.HasFacebookPublishPermission && GameControl.freeCoinsFacebook == 0) {
					((Component)facebookButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
					((Component)facebookButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
					((Component)facebookButtonText).GetComponent<tk2dTextMesh>().text = facebookMessage;
			} 
			if (GameControl.HasFacebookPublishActions && GameControl.HasFacebookPublishPermission && GameControl.freeCoinsFacebook >= 1) {
					((Component)facebookButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
					((Component)facebookButton).GetComponent<tk2dAnimatedSprite>().color = colorFreeCoins;
					((Component)facebookButtonText).GetComponent<tk2dTextMesh>().text = facebookThankMessage;
			}
			// Twitter ////////////////////////////////////////////////////////////////////////////////
			if (GameControl.freeCoinsTwitter == 0) {
					((Component)twitterButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Over");
					((Component)twitterButton).GetComponent<tk2dAnimatedSprite>().color = Color.white;
					((Component)twitterButtonText).GetComponent<tk2dTextMesh>().text = twitterMessage;
			} else if (GameControl.freeCoinsTwitter == 1) {
					((Component)twitterButton).GetComponent<tk2dAnimatedSprite>().Play ("Button_Down");
					((Component)twitterButton).GetComponent<tk2dAnimatedSprite>().color = colorFreeCoins;
					((Component)twitterButtonText).GetComponent<tk2dTextMesh>().text = twitterThankMessage;
			}
			if (storeFacebookLoginSucceeded) {
					storeFacebookLoginSucceeded = false;
			}
			UpdateTextData ();	
		}

	private void ValidateInAppPurchase(string status, string selection){
		if(status == "pressed")	{
				switch (selection)
				{
				case "speed":
					((Component)speedUpRescueButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					((Component)speedUpRescueButton).GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					speedUpRescueButtonPressed = false;
					break;
				case "coins1":
					((Component)inAppOneButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					((Component)inAppOneButton).GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					inAppOneButtonPressed = false;
					break;
				case "coins2":
					((Component)inAppTwoButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
					((Component)inAppTwoButton).GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
					inAppTwoButtonPressed = false;
					break;
			case "coins3":
				((Component)inAppThreeButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				((Component)inAppThreeButton).GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				inAppThreeButtonPressed = false;
					break;
			case "coins4":
				((Component)inAppFourButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				((Component)inAppFourButton).GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				inAppFourButtonPressed = false;
					break;
			case "coins5":
				((Component)inAppFiveButton).GetComponent<tk2dAnimatedSprite>().color = colorUtilities;
				((Component)inAppFiveButton).GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
				inAppFiveButtonPressed = false;
					break;
				}
		}
		else if(status == "unpressed")	{
				loadingPrices = true;
				if (!GameControl.gamestickAvailable) {
						((Component)speedUpRescueButton).collider.enabled = false;
						((Component)inAppOneButton).collider.enabled = false;
						((Component)inAppTwoButton).collider.enabled = false;
						((Component)inAppThreeButton).collider.enabled = false;
						((Component)inAppFourButton).collider.enabled = false;
						((Component)inAppFiveButton).collider.enabled = false;
						}
				switch (selection)
				{
				case "speed":
					GameControl.inAppActive = "SpeedUp";
					((Component)speedUpRescueButtonText).GetComponent<tk2dTextMesh>().text = loadingMessage;
					((Component)speedUpRescueButtonText).GetComponent<tk2dTextMesh>().Commit();
					GoogleIAB.purchaseProduct("sky_hero.speedup");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					speedUpRescueButtonUnpressed = false ;
					break;
				case "coins1":
					GameControl.inAppActive = "Tip";
					((Component)inAppOneButtonText).GetComponent<tk2dTextMesh>().text = loadingMessage;
					((Component)inAppOneButtonText).GetComponent<tk2dTextMesh>().Commit();
					GoogleIAB.purchaseProduct("sky_hero.coinspack1");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					inAppOneButtonUnpressed = false ;
					break;
				case "coins2":
					((Component)inAppTwoButtonText).GetComponent<tk2dTextMesh>().text = loadingMessage;
					((Component)inAppTwoButtonText).GetComponent<tk2dTextMesh>().Commit();
					GameControl.inAppActive = "Money";
					GoogleIAB.purchaseProduct("sky_hero.coinspack2");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					inAppTwoButtonUnpressed = false ;
					break;
				case "coins3":
					((Component)inAppThreeButtonText).GetComponent<tk2dTextMesh>().text = loadingMessage;
					((Component)inAppThreeButtonText).GetComponent<tk2dTextMesh>().Commit();
					GameControl.inAppActive = "Stars";
					GoogleIAB.purchaseProduct("sky_hero.coinspack3");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					inAppThreeButtonUnpressed = false ;
					break;
				case "coins4":
					((Component)inAppFourButtonText).GetComponent<tk2dTextMesh>().text = loadingMessage;
					((Component)inAppFourButtonText).GetComponent<tk2dTextMesh>().Commit();
					GameControl.inAppActive = "Job";
					GoogleIAB.purchaseProduct("sky_hero.coinspack4");
					GoogleIABManager.purchaseSucceededEvent += GameControl.PurchaseSucceeded;
					GoogleIABManager.purchaseFailedEvent += GameControl.PurchaseFailed;
					inAppFourButtonUnpressed = false ;
					break;
				case "coins5":
					((Component)inAppFiveButtonText).GetComponent<tk2dTextMesh>().text = loadingMessage;
					((Component)inAppFiveButtonText).GetComponent<tk2dTextMesh>().Commit();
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
			GameControl.inAppActive = string.Empty;
			if (!GameControl.iosBillingSupported  || !GameControl.productsSuccessfullyReceived) {
				if (RestoreButton) {
					((Component)RestoreButton).GetComponent<tk2dSpriteAnimator>().Play("RestorePurchasesDisabled");
					((Component)RestoreButton).collider.enabled = false;
				}
			} else 
			{
					((Component)RestoreButton).GetComponent<tk2dSpriteAnimator>().Play("RestorePurchases");
					((Component)RestoreButton).collider.enabled = true;
					UpdateInAppButtonTextPrices ();
					UpdateInApp();
			}
			updateInAppButtons = false ;
		}
}
