/*
 * Refreshes the store's speed-up, coin-pack and wallpaper sections, and handles coin spending and
 * social gifts. State lives in GameControl statics and PlayerPrefs. Each buy or gift step writes
 * PlayerPrefs first, copies the value back into GameControl, and then calls the Update methods,
 * which restyle buttons from those values. PurchaseCelebration and UpdateStoreInformation redraw
 * every section. The IAP label methods form a sequence: loading text with buttons disabled, then
 * prices with buttons re-enabled, or else a no-internet message.
 */
using UnityEngine;
using System.Collections;

public partial class StoreControl : MonoBehaviour 
{	
	/// <summary>
	/// Restyles the speed-up item and the coin packs. A speedUpRescue of 0 shows the item locked
	/// and buyable with its price visible. A value of 1 shows it sold out with the price hidden.
	/// Any other value leaves those widgets as they were. The buy caption is written only when the
	/// matching billing flag is set, so otherwise the button keeps its earlier text, such as the
	/// loading or no-internet message.
	/// </summary>
	private void UpdateInApp()
	{
		if(GameControl.speedUpRescue == 0)
		{
			if(GameControl.iosBillingSupported == true)
			{
				speedUpRescueButtonText.GetComponent<tk2dTextMesh>().text = buyText;
			}
			speedUpRescueImage.GetComponent<tk2dAnimatedSprite>().Play("SpeedUpRescueLocked");
			speedUpRescueButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
			speedUpRescueButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			speedUpRescueButtonText.renderer.enabled = true;
			speedUpRescuePriceText.renderer.enabled = true;
			speedUpRescueSoldOut.renderer.enabled = false;
		}
		else if(GameControl.speedUpRescue == 1)
		{
			speedUpRescueImage.GetComponent<tk2dAnimatedSprite>().Play("SpeedUpRescue");
			speedUpRescueButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
			speedUpRescueButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
			speedUpRescueButtonText.GetComponent<tk2dTextMesh>().text = utilityOutOfStock;
			speedUpRescueButtonText.renderer.enabled = true;
			speedUpRescuePriceText.renderer.enabled = false;
			speedUpRescueSoldOut.renderer.enabled = true;
		}
		
		// Coin packs have no owned state, so each is reset to the normal white button look on
		// every call.
		inAppOneButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
		inAppOneButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		inAppOnePriceText.renderer.enabled = true;
		if(GameControl.iosBillingSupported == true)
		{
			inAppOneButtonText.GetComponent<tk2dTextMesh>().text = buyText;
		}
		
		inAppTwoButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
		inAppTwoButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		inAppTwoPriceText.renderer.enabled = true;
		if(GameControl.iosBillingSupported == true)
		{
			inAppTwoButtonText.GetComponent<tk2dTextMesh>().text = buyText;
		}
		
		inAppThreeButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
		inAppThreeButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		inAppThreePriceText.renderer.enabled = true;
		if(GameControl.iosBillingSupported == true)
		{
			inAppThreeButtonText.GetComponent<tk2dTextMesh>().text = buyText;
		}
		
		inAppFourButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
		inAppFourButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		inAppFourButtonText.renderer.enabled = true;
		// Packs four and five test GameControl.androidBillingSupported rather than the iOS flag
		// before writing the buy caption.
		if(GameControl.androidBillingSupported == true)
		{
			inAppFourPriceText.GetComponent<tk2dTextMesh>().text = buyText;
		}
		
		inAppFiveButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
		inAppFiveButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		inAppFiveButtonText.renderer.enabled = true;
		if(GameControl.androidBillingSupported == true)
		{
			inAppFiveButtonText.GetComponent<tk2dTextMesh>().text = buyText;
		}
		
		// PurchaseCelebration and UpdateStoreInformation call UpdatePowers themselves and then
		// call this method, so UpdatePowers runs twice on those paths.
		UpdatePowers();
		UpdateTextData();
	}
	
	/// <summary>
	/// Puts every IAP button into a waiting state. Unless GameControl.gamestickAvailable is set,
	/// each collider is disabled so taps are ignored, and the loading message is written. Commit()
	/// follows each text change so tk2d rebuilds the mesh; without it the old label stays on
	/// screen.
	/// </summary>
	private void UpdateInAppButtonTextLoading()
	{
		if(GameControl.gamestickAvailable == false)
		{
			speedUpRescueButton.collider.enabled = false;
		}
		speedUpRescueButtonText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		speedUpRescueButtonText.GetComponent<tk2dTextMesh>().Commit();
		
		if(GameControl.gamestickAvailable == false)
		{
			inAppOneButton.collider.enabled = false;
		}
		inAppOneButtonText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		inAppOneButtonText.GetComponent<tk2dTextMesh>().Commit();
		
		if(GameControl.gamestickAvailable == false)
		{
			inAppTwoButton.collider.enabled = false;
		}
		inAppTwoButtonText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		inAppTwoButtonText.GetComponent<tk2dTextMesh>().Commit();
		
		if(GameControl.gamestickAvailable == false)
		{
			inAppThreeButton.collider.enabled = false;
		}
		inAppThreeButtonText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		inAppThreeButtonText.GetComponent<tk2dTextMesh>().Commit();
		
		if(GameControl.gamestickAvailable == false)
		{
			inAppFourButton.collider.enabled = false;
		}
		inAppFourPriceText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		inAppFourPriceText.GetComponent<tk2dTextMesh>().Commit();
		
		if(GameControl.gamestickAvailable == false)
		{
			inAppFiveButton.collider.enabled = false;
		}
		inAppFivePriceText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		inAppFivePriceText.GetComponent<tk2dTextMesh>().Commit();
		
		Debug.Log("Store IAP Loading");
		// MainCamera.message accumulates a slash-separated trace of store events, so each call
		// appends to it rather than replacing it.
		MainCamera.message = MainCamera.message + "Store IAP Loading / ";
		updateButtonTextLoading = false;
	}
	
	/// <summary>
	/// Re-enables the IAP buttons, again skipped when a gamestick is available, and fills each
	/// price label. If GameControl.productsSuccessfullyReceived is false, the label shows the
	/// loading message instead, so the buttons become tappable while prices are still unknown.
	/// </summary>
	private void UpdateInAppButtonTextPrices()
	{
		if(GameControl.gamestickAvailable == false)
		{
			speedUpRescueButton.collider.enabled = true;
		}
		if(GameControl.productsSuccessfullyReceived == true)
		{
			// The price string comes from GameControl as is, already formatted, so no number
			// formatting is applied here.
			speedUpRescuePriceText.GetComponent<tk2dTextMesh>().text = GameControl.inAppPriceSpeedUp;
		}
		else
		{
			speedUpRescuePriceText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		}
		speedUpRescuePriceText.GetComponent<tk2dTextMesh>().Commit();
		// This forces the speed-up price visible even when the item is sold out.
		// UpdateInAppButtons calls UpdateInApp right after this method, which hides the price
		// again for speedUpRescue 1, so that call order matters.
		speedUpRescuePriceText.renderer.enabled = true;

		if(GameControl.gamestickAvailable == false)
		{
			inAppOneButton.collider.enabled = true;
		}
		if(GameControl.productsSuccessfullyReceived == true)
		{
			inAppOnePriceText.GetComponent<tk2dTextMesh>().text = GameControl.inAppPrice1;
		}
		else
		{
			inAppOnePriceText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		}
		inAppOnePriceText.GetComponent<tk2dTextMesh>().Commit();
		inAppOnePriceText.renderer.enabled = true;
		if(GameControl.gamestickAvailable == false)
		{
			inAppTwoButton.collider.enabled = true;
		}
		if(GameControl.productsSuccessfullyReceived == true)
		{
			inAppTwoPriceText.GetComponent<tk2dTextMesh>().text = GameControl.inAppPrice2;
		}
		else
		{
			inAppTwoPriceText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		}
		inAppTwoPriceText.GetComponent<tk2dTextMesh>().Commit();
		inAppTwoPriceText.renderer.enabled = true;
		if(GameControl.gamestickAvailable == false)
		{
			inAppThreeButton.collider.enabled = true;
		}
		if(GameControl.productsSuccessfullyReceived == true)
		{
			inAppThreePriceText.GetComponent<tk2dTextMesh>().text = GameControl.inAppPrice3;
		}
		else
		{
			inAppThreePriceText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		}
		inAppThreePriceText.GetComponent<tk2dTextMesh>().Commit();
		inAppThreePriceText.renderer.enabled = true;
		if(GameControl.gamestickAvailable == false)
		{
			inAppFourButton.collider.enabled = true;
		}
		if(GameControl.productsSuccessfullyReceived == true)
		{
			inAppFourPriceText.GetComponent<tk2dTextMesh>().text = GameControl.inAppPrice4;
		}
		else
		{
			inAppFourPriceText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		}
		inAppFourPriceText.GetComponent<tk2dTextMesh>().Commit();
		inAppFourPriceText.renderer.enabled = true;
		if(GameControl.gamestickAvailable == false)
		{
			inAppFiveButton.collider.enabled = true;
		}
		if(GameControl.productsSuccessfullyReceived == true)
		{
			inAppFivePriceText.GetComponent<tk2dTextMesh>().text = GameControl.inAppPrice5;
		}
		else
		{
			inAppFivePriceText.GetComponent<tk2dTextMesh>().text = loadingMessage;
		}
		inAppFivePriceText.GetComponent<tk2dTextMesh>().Commit();
		inAppFivePriceText.renderer.enabled = true;
		
		Debug.Log("Store IAP prices updated");
		MainCamera.message = MainCamera.message + "Store IAP prices updated / ";
		// Both the prices flag and the loading flag end false after this runs, whichever of them
		// was set.
		updateButtonTextPrices = false;
		updateButtonTextLoading = false;
	}
	
	/// <summary>
	/// Writes the no-internet message on every IAP caption and commits it. Unlike the loading and
	/// price passes, it leaves colliders and price visibility untouched and clears no flags.
	/// </summary>
	private void UpdateInAppButtonTextInternetMessage()
	{
		speedUpRescueButtonText.GetComponent<tk2dTextMesh>().text = noInternetMessage;
		speedUpRescueButtonText.GetComponent<tk2dTextMesh>().Commit();
		
		inAppOneButtonText.GetComponent<tk2dTextMesh>().text = noInternetMessage;
		inAppOneButtonText.GetComponent<tk2dTextMesh>().Commit();
		
		inAppTwoButtonText.GetComponent<tk2dTextMesh>().text = noInternetMessage;
		inAppTwoButtonText.GetComponent<tk2dTextMesh>().Commit();
		
		inAppThreeButtonText.GetComponent<tk2dTextMesh>().text = noInternetMessage;
		inAppThreeButtonText.GetComponent<tk2dTextMesh>().Commit();
		
		inAppFourButtonText.GetComponent<tk2dTextMesh>().text = noInternetMessage;
		inAppFourButtonText.GetComponent<tk2dTextMesh>().Commit();
		
		inAppFiveButtonText.GetComponent<tk2dTextMesh>().text = noInternetMessage;
		inAppFiveButtonText.GetComponent<tk2dTextMesh>().Commit();
		
		Debug.Log("IAP No Internet");
	}
	
	/// <summary>
	/// Handles a tap on one of four wallpaper items, keyed memories1 to memories4; any other string
	/// does nothing. An unowned item (state 0) is bought only when GameControl.totalCoins covers
	/// memoriesPrice; otherwise the store moves to the in-app coin section. An owned item (state 1)
	/// is only restyled and gets its image path set, with no charge.
	/// </summary>
	private void ValidateMemoriesPurchase(string memory)
	{
		switch(memory)
		{	
		case "memories1":
			if(GameControl.memoriesOne == 0)
			{
				if(GameControl.totalCoins >= memoriesPrice)
				{
					// The ownership flag is saved and read back into GameControl before
					// UpdateMemories, so the button restyles as sold out. PurchaseCelebration then
					// deducts memoriesPrice from the saved total: for example, 2000 saved coins
					// and a price of 500 leave 1500.
					PlayerPrefs.SetInt("Memories1", 1);
					GameControl.memoriesOne = PlayerPrefs.GetInt("Memories1");
					UpdateMemories();
					PurchaseCelebration(memoriesPrice);
					// imagePath is set to the wallpaper file under Application.dataPath in both
					// the purchase branch and the already-owned branch.
					imagePath = Application.dataPath + "/wallpaper1.jpg";
					// The analytics event names the wallpaper bought; each case sends its own
					// number.
					GameControl.UpdateFlurry("GameShopPurchase", "Wallpaper1");
				}
				else
				{
					MoveToSection("inApp");
				}
			}
			else if(GameControl.memoriesOne == 1)
			{
				UpdateMemories();
				imagePath = Application.dataPath + "/wallpaper1.jpg";
			}
			break;
		case "memories2":
			if(GameControl.memoriesTwo == 0)
			{
				if(GameControl.totalCoins >= memoriesPrice)
				{
					PlayerPrefs.SetInt("Memories2", 1);
					GameControl.memoriesTwo = PlayerPrefs.GetInt("Memories2");
					UpdateMemories();
					PurchaseCelebration(memoriesPrice);
					imagePath = Application.dataPath + "/wallpaper2.jpg";
					GameControl.UpdateFlurry("GameShopPurchase", "Wallpaper2");
				}
				else
				{
					MoveToSection("inApp");
				}
			}
			else if(GameControl.memoriesTwo == 1)
			{
				UpdateMemories();
				imagePath = Application.dataPath + "/wallpaper2.jpg";
			}
			break;
		case "memories3":
			if(GameControl.memoriesThree == 0)
			{
				if(GameControl.totalCoins >= memoriesPrice)
				{
					PlayerPrefs.SetInt("Memories3", 1);
					GameControl.memoriesThree = PlayerPrefs.GetInt("Memories3");
					UpdateMemories();
					PurchaseCelebration(memoriesPrice);
					imagePath = Application.dataPath + "/wallpaper3.jpg";
					GameControl.UpdateFlurry("GameShopPurchase", "Wallpaper3");
				}
				else
				{
					MoveToSection("inApp");
				}
			}
			else if(GameControl.memoriesThree == 1)
			{
				UpdateMemories();
				imagePath = Application.dataPath + "/wallpaper3.jpg";
			}
			break;
		case "memories4":
			if(GameControl.memoriesFour == 0)
			{
				if(GameControl.totalCoins >= memoriesPrice)
				{
					PlayerPrefs.SetInt("Memories4", 1);
					GameControl.memoriesFour = PlayerPrefs.GetInt("Memories4");
					UpdateMemories();
					PurchaseCelebration(memoriesPrice);
					imagePath = Application.dataPath + "/wallpaper4.jpg";
					GameControl.UpdateFlurry("GameShopPurchase", "Wallpaper4");
				}
				else
				{
					MoveToSection("inApp");
				}
			}
			else if(GameControl.memoriesFour == 1)
			{
				UpdateMemories();
				imagePath = Application.dataPath + "/wallpaper4.jpg";
			}
			break;
		}
	}
	
	/// <summary>
	/// Restyles all four wallpaper buttons. Each one gets the white normal look and the save
	/// caption. State 0 then shows the price and hides the sold-out label, while state 1 does the
	/// reverse. Values other than 0 or 1 leave those two renderers as they were.
	/// </summary>
	private void UpdateMemories()
	{
		memoriesOneButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
		memoriesOneButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		memoriesOneButtonText.GetComponent<tk2dTextMesh>().text = memoriesSaveText;
		if(GameControl.memoriesOne == 0)
		{
			memoriesOnePriceText.renderer.enabled = true;
			memoriesOneSoldOut.renderer.enabled = false;
		}
		else if(GameControl.memoriesOne == 1)
		{
			memoriesOnePriceText.renderer.enabled = false;
			memoriesOneSoldOut.renderer.enabled = true;
		}
		
		memoriesTwoButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
		memoriesTwoButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		memoriesTwoButtonText.GetComponent<tk2dTextMesh>().text = memoriesSaveText;
		if(GameControl.memoriesTwo == 0)
		{
			memoriesTwoPriceText.renderer.enabled = true;
			memoriesTwoSoldOut.renderer.enabled = false;
		}
		else if(GameControl.memoriesTwo == 1)
		{
			memoriesTwoPriceText.renderer.enabled = false;
			memoriesTwoSoldOut.renderer.enabled = true;
		}
		
		memoriesThreeButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
		memoriesThreeButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		memoriesThreeButtonText.GetComponent<tk2dTextMesh>().text = memoriesSaveText;
		if(GameControl.memoriesThree == 0)
		{
			memoriesThreePriceText.renderer.enabled = true;
			memoriesThreeSoldOut.renderer.enabled = false;
		}
		else if(GameControl.memoriesThree == 1)
		{
			memoriesThreePriceText.renderer.enabled = false;
			memoriesThreeSoldOut.renderer.enabled = true;
		}
		
		memoriesFourButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
		memoriesFourButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		memoriesFourButtonText.GetComponent<tk2dTextMesh>().text = memoriesSaveText;
		if(GameControl.memoriesFour == 0)
		{
			memoriesFourPriceText.renderer.enabled = true;
			memoriesFourSoldOut.renderer.enabled = false;
		}
		else if(GameControl.memoriesFour == 1)
		{
			memoriesFourPriceText.renderer.enabled = false;
			memoriesFourSoldOut.renderer.enabled = true;
		}
		
		UpdateTextData();
	}
	
	/// <summary>
	/// Charges coinsToSubstract and redraws the store. The spent and remaining totals are read and
	/// written through PlayerPrefs rather than GameControl.totalCoins, and the GameControl value is
	/// then copied from the saved one. For example, TotalCoins 5000 and a cost of 1500 give 3500,
	/// and TotalCoinsSpent rises by 1500. Callers check affordability first, as
	/// ValidateMemoriesPurchase does, since nothing here keeps the total from going below zero.
	/// </summary>
	private void PurchaseCelebration(int coinsToSubstract)
	{
		PlayerPrefs.SetInt("TotalCoinsSpent", PlayerPrefs.GetInt("TotalCoinsSpent") + coinsToSubstract);
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - coinsToSubstract);
		// The n0 format prints the total with group separators and no decimals, for example 3500
		// as 3,500 under an English culture. Commit() then makes the new text appear.
		TotalCoins.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("TotalCoins").ToString("n0");
		TotalCoins.GetComponent<tk2dTextMesh>().Commit();
		GameControl.totalCoins = PlayerPrefs.GetInt("TotalCoins");
		GameControl.UpdateMemoryVariables();

		GameControl.purchasePlay = true;
		
		// All six section refreshers run here, the same set and order that UpdateStoreInformation
		// uses.
		UpdatePowers();
		UpdateCustoms();
		UpdateUtilities();
		UpdateFreeCoins();
		UpdateInApp();
		UpdateMemories();
	}
	
	/// <summary>
	/// Coroutine for social rewards, started by ValidateFreeCoinsPurchase. After a 0.01 s wait it
	/// branches on network. facebookConnect only sets GameControl.loginFacebook and does not use
	/// giftCoins. facebook and twitter open the public page, wait 0.1 s, then add giftCoins to the
	/// saved total and redraw it. Any other network only resyncs GameControl.totalCoins.
	/// </summary>
	private IEnumerator GiftCelebration(int giftCoins, string network)
	{
		yield return new WaitForSeconds(0.01f);
		switch(network)
		{
		case "facebookConnect":
			GameControl.loginFacebook = true;
			break;
		case "facebook":
			Application.OpenURL("https://www.facebook.com/examplegame");
			yield return new WaitForSeconds(0.1f);
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + giftCoins);
			TotalCoins.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("TotalCoins").ToString("n0");
			TotalCoins.GetComponent<tk2dTextMesh>().Commit();
			break;
		case "twitter":
			Application.OpenURL("https://twitter.com/ExampleGame");
			yield return new WaitForSeconds(0.1f);
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + giftCoins);
			TotalCoins.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("TotalCoins").ToString("n0");
			TotalCoins.GetComponent<tk2dTextMesh>().Commit();
			break;
		}
		// This runs for every branch, so GameControl.totalCoins always ends equal to the saved
		// total. For example, 3500 saved plus a 250 gift gives 3750 in both places.
		GameControl.totalCoins = PlayerPrefs.GetInt("TotalCoins");
	}
	
	/// <summary>
	/// Sets the four shortcut icons to their animations, then redraws every section in the same
	/// order PurchaseCelebration uses.
	/// </summary>
	private void UpdateStoreInformation()
	{
		powersShortcut.GetComponent<tk2dAnimatedSprite>().Play("ShortCutPowers");
		customsShortcut.GetComponent<tk2dAnimatedSprite>().Play("ShortCutCostumes");
		utilitiesShortcut.GetComponent<tk2dAnimatedSprite>().Play("ShortCutUtilities");
		inAppShortcut.GetComponent<tk2dAnimatedSprite>().Play("ShortCutCoins");
		
		UpdatePowers();
		UpdateCustoms();
		UpdateUtilities();
		UpdateFreeCoins();
		UpdateInApp();
		UpdateMemories();
	}
}
