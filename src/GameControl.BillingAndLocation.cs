/*
 * Runs Google in-app billing and a location-based weather lookup. LoadGoogleProducts asks
 * GoogleIAB for three product ids, and QueryInventorySucceeded then fills the store's display
 * prices. A purchase goes through PurchaseSucceeded, which consumes the product, and the reward is
 * given only in ConsumePurchaseSucceeded, chosen by inAppActive. Each handler detaches itself once
 * it fires, so each is attached again before the next request. The shared state is PlayerPrefs
 * keys, StoreControl redraw flags and MainCamera.message as an on-screen log. The two coroutines
 * save a weather code in "WeatherType", where "0" means none.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Globalization;

public partial class GameControl : MonoBehaviour {
	
	/// <summary>
	/// Sends the three product ids and attaches the inventory result handlers; both handlers detach
	/// themselves, so each new call attaches them again.
	/// </summary>
	public static void LoadGoogleProducts() {
		string[] productIdentifiers = new string[] { "sky_hero.coinspack1", "sky_hero.coinspack2", "sky_hero.coinspack3" };
		GoogleIAB.queryInventory( productIdentifiers );
		GoogleIABManager.queryInventorySucceededEvent += QueryInventorySucceeded;
		GoogleIABManager.queryInventoryFailedEvent += QueryInventoryFailed;	
	}
		
	/// <summary>
	/// Adds each owned purchase to the console and on-screen log, marks products as received and
	/// refreshes the display prices. Only the success handler detaches here.
	/// </summary>
	public static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> sku) {

		Debug.Log( "Query Inventory Succeeded:" );
		MainCamera.message += "Query Inventory Succeeded: ";				
		foreach( var purchase in purchases )
		{
			Debug.Log( purchase.ToString() + " " );
			MainCamera.message = MainCamera.message + purchase.ToString() + " ";
		}
		Debug.Log( "/ " );
		MainCamera.message += "/ ";
		productsSuccessfullyReceived = true;
		UpdateAndroidStorePrices();
		GoogleIABManager.queryInventorySucceededEvent -= QueryInventorySucceeded;
	}
	
	public static void QueryInventoryFailed(string error){
		
		Debug.Log("QueryInventoryFailed " + error);
		MainCamera.message = MainCamera.message + "QueryInventoryFailed " + error + " / ";
		GoogleIABManager.queryInventoryFailedEvent -= QueryInventoryFailed;
	}
	
	/// <summary>
	/// Writes the five display price strings while StoreControl.loadingPrices is true, then clears
	/// it and raises updateButtonTextPrices so StoreControl redraws its buttons. Values 1 to 12 of
	/// languageSelection each choose a set; any other value keeps the previous strings but still
	/// raises the flags.
	/// </summary>
	public static void UpdateAndroidStorePrices(){
		
		Debug.Log ("Updating Prices");
		StoreControl.loadingPrices = true;
		StoreControl.updateButtonTextLoading = true;
		if(languageSelection == 1){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 2){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 3){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 4){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 5){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 6){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 7){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 8){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 9){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 10){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 11){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}else if(languageSelection == 12){
			inAppPrice1 = "$0.99";
			inAppPrice2 = "$4.99";
			inAppPrice3 = "$9.99";
			inAppPrice4 = "$39.99";
			inAppPrice5 = "$99.99";
		}
		StoreControl.loadingPrices = false;
		StoreControl.updateButtonTextPrices = true;
}

	/// <summary>
	/// Called once GoogleIAB has consumed a product, and gives the reward for the item named by
	/// inAppActive.
	/// </summary>
	public static void ConsumePurchaseSucceeded(GooglePurchase purchase)
	{
		Debug.Log("Consume Purchase Succeeded " + purchase);
		MainCamera.message = MainCamera.message + "Consume Purchase Succeeded " + purchase;
		// GetInt gives 0 when the key is missing, so the paying-user flag is written only once.
		if(PlayerPrefs.GetInt("UniquePayingUser") == 0){
			PlayerPrefs.SetInt("UniquePayingUser",1);
		}
		// The coin packs add a StoreControl amount to "TotalCoins" and copy the new total into
		// totalCoins. For example, 100 stored coins plus an inAppTwoPurchase of 500 saves 600.
		// "Dragons" unlocks a stage instead, "Ruins" only reports to UpdateFlurry, and an
		// unmatched string gives nothing but still refreshes the buttons.
		switch(inAppActive){
		case "Tip":
			
			// PlayerPrefs holds the real total; totalCoins is reread from it after the write so
			// the two agree.
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") + StoreControl.inAppOnePurchase);
			StoreControl.updateTotalCoins = true;
			totalCoins = PlayerPrefs.GetInt("TotalCoins");
			UpdateFlurry("PurchaseMade", "Tip");
			break;
		case "Money":
			
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") + StoreControl.inAppTwoPurchase);
			StoreControl.updateTotalCoins = true;
			totalCoins = PlayerPrefs.GetInt("TotalCoins");
			UpdateFlurry("PurchaseMade", "Job");
			break;	
		case "Stars":
			
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") + StoreControl.inAppThreePurchase);
			StoreControl.updateTotalCoins = true;
			totalCoins = PlayerPrefs.GetInt("TotalCoins");
			UpdateFlurry("PurchaseMade", "Job");
			break;
		case "Job":
			
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") + StoreControl.inAppFourPurchase);
			StoreControl.updateTotalCoins = true;
			totalCoins = PlayerPrefs.GetInt("TotalCoins");
			UpdateFlurry("PurchaseMade", "Vegas");
			break;	
		case "Vegas":
			
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") + StoreControl.inAppFivePurchase);
			StoreControl.updateTotalCoins = true;
			totalCoins = PlayerPrefs.GetInt("TotalCoins");
			UpdateFlurry("PurchaseMade", "Vegas");
			break;				
		case "Dragons":
			PlayerPrefs.SetInt("UnlockChina",2);
			chinaAvailable = 2;
			PlayerPrefs.SetInt("UnlockChinaAnimation",1);
			chinaUnlockAnimation = 1;
			MenuControl.unlockStage = true;
			UpdateFlurry("PurchaseMade", "Dragons");
			break;
		case "Ruins":
			UpdateFlurry("PurchaseMade", "Ruins");
			break;
		case "SpeedUp":
			PlayerPrefs.SetInt("SpeedUpRescue",1);
			UpdateFlurry("PurchaseMade", "SpeedUp");
			break;
		}
		StoreControl.updateInAppButtons = true;
		UpdateAndroidStorePrices();
		// Detaching both consume handlers makes the pair one-shot; PurchaseSucceeded attaches them
		// again for the next purchase.
		GoogleIABManager.consumePurchaseSucceededEvent -= ConsumePurchaseSucceeded;
		GoogleIABManager.consumePurchaseFailedEvent -= ConsumePurchaseFailed;
	}

	/// <summary>
	/// Gives no reward; it only resets the buttons and prices and detaches both consume handlers.
	/// </summary>
	public static void ConsumePurchaseFailed(string error)
	{
		Debug.Log("Consume Purchase Failed " + error);
		MainCamera.message = MainCamera.message + "Consume Purchase Failed " + error;
		StoreControl.updateInAppButtons = true;
		UpdateAndroidStorePrices();
		GoogleIABManager.consumePurchaseFailedEvent -= ConsumePurchaseFailed;
		GoogleIABManager.consumePurchaseSucceededEvent -= ConsumePurchaseSucceeded;
	}	
		
	/// <summary>
	/// Gives no coins itself. It attaches the consume handlers before calling consumeProduct so
	/// that the result event finds them, and the reward comes from ConsumePurchaseSucceeded.
	/// </summary>
	public static void PurchaseSucceeded(GooglePurchase purchase){
		
		Debug.Log("Purchase Succeeded " + purchase);
		MainCamera.message = MainCamera.message + " Purchase Succeeded " + purchase + " ";
		if(PlayerPrefs.GetInt("UniquePayingUser") == 0){
			PlayerPrefs.SetInt("UniquePayingUser",1);
		}
		GoogleIABManager.consumePurchaseSucceededEvent += ConsumePurchaseSucceeded;
		GoogleIABManager.consumePurchaseFailedEvent += ConsumePurchaseFailed;
		GoogleIAB.consumeProduct(purchase.productId);
		StoreControl.updateInAppButtons = true;
		GoogleIABManager.purchaseSucceededEvent -= PurchaseSucceeded;
		GoogleIABManager.purchaseFailedEvent -= PurchaseFailed;
	}	
		
	/// <summary>
	/// Restores the store buttons and prices and detaches both purchase handlers so a later
	/// purchase attaches them again.
	/// </summary>
	public static void PurchaseFailed(string error){
		
		Debug.Log("Purchase Failed " + error);
		MainCamera.message = MainCamera.message + " Purchase Failed " + error + " ";
		StoreControl.updateInAppButtons = true;
		UpdateAndroidStorePrices();
		GoogleIABManager.purchaseFailedEvent -= PurchaseFailed;
		GoogleIABManager.purchaseSucceededEvent -= PurchaseSucceeded;
	}	
	
	/// <summary>
	/// Runs only when "Telemetry" is 1. It starts the location service, waits for a fix, and may
	/// fetch a weather code for the position. Every branch inside saves "WeatherType" ("0" when
	/// nothing usable is found) and stops the service at the end.
	/// </summary>
	public static IEnumerator UpdateLocationServices()
    {
		if(PlayerPrefs.GetInt("Telemetry") == 1){
			
			latitude = 0;
			longitude = 0;
			Input.location.Start();
			yield return new WaitForSeconds(1f);
			// Waits one second per pass, for up to 20 passes, and stops early when the user
			// disables location or initializing ends, so the whole wait is about 21 seconds at
			// most.
			for(int wait = 0; wait < 20 && Input.location.isEnabledByUser && Input.location.status == LocationServiceStatus.Initializing; wait++) {
				yield return new WaitForSeconds(1f);
			}
			// Still initializing after the wait counts as a failure, the same as stopped, failed
			// or disabled.
			if(!Input.location.isEnabledByUser || Input.location.status == LocationServiceStatus.Stopped || Input.location.status == LocationServiceStatus.Failed || Input.location.status == LocationServiceStatus.Initializing) {
				PlayerPrefs.SetInt("LocationServices",0);
				PlayerPrefs.SetString("WeatherType","0");
				Debug.Log("Location status " + Input.location.status + " - Is Enabled " + Input.location.isEnabledByUser);
				MainCamera.message = MainCamera.message + "Location status " + Input.location.status + " - Is Enabled " + Input.location.isEnabledByUser + " / ";
			} else {
				PlayerPrefs.SetInt("LocationServices",1);
				latitude = Input.location.lastData.latitude;
				longitude = Input.location.lastData.longitude;
				// A latitude or longitude of exactly 0 counts as no fix. The request also needs a
				// running service and a reachable network.
				if(PlayerPrefs.GetInt("LocationServicesGame") == 1 && latitude != 0 && longitude != 0 && Input.location.status == LocationServiceStatus.Running && Application.internetReachability != NetworkReachability.NotReachable) {
						// The invariant culture keeps a dot as the decimal mark, so 40.4168 is
						// never sent as "40,4168" under a comma locale.
						weatherLocationUrl = "https://www.weather-gateway.example/gps/proveedor1.php?lat=" + latitude.ToString(CultureInfo.InvariantCulture) + "&lon=" + longitude.ToString(CultureInfo.InvariantCulture) + "&token=" + token;
						weatherLocationSite = new WWW(weatherLocationUrl);
						yield return weatherLocationSite;
						// A transport error or a reply body of exactly "error" both fall back to
						// "0".
						if (string.IsNullOrEmpty(weatherLocationSite.error) && weatherLocationSite.text != "error") {
							PlayerPrefs.SetString("WeatherType",weatherLocationSite.text);
							Debug.Log("Download Complete " + latitude + " - " + longitude + " - " + weatherLocationSite.text);
							MainCamera.message = MainCamera.message + "Download Complete " + latitude + " - " + longitude + " - " + weatherLocationSite.text + " / ";
						} else {
							PlayerPrefs.SetString("WeatherType","0");
					}
				} else {
					PlayerPrefs.SetString("WeatherType","0");
				}
			}
			Input.location.Stop();
		}
	}
	
	/// <summary>
	/// Gets a position from a server by IP instead of GPS. A reply of "lat;lon" is passed on to the
	/// weather request.
	/// </summary>
	public static IEnumerator GameStickLocationServices(){
		
		if(PlayerPrefs.GetInt("LocationServicesGame") == 1){
			string locationURL = "https://www.weather-gateway.example/gps/ip2location.php";
			WWW locationRequest = new WWW (locationURL);
			yield return locationRequest; 
			
			// Here the check is isDone and the body, not the error field, so an error reply that
			// isn't "error" is still split.
			if (locationRequest.isDone && locationRequest.text != "error") { 
				char delimiter = ";"[0];
				string[] split = locationRequest.text.Split(delimiter);
				// With fewer than two parts the coroutine ends without touching "WeatherType".
				if (split.Length < 2) {
					yield break;
				}
				
				string weatherLocationUrl = "https://www.weather-gateway.example/gps/proveedor1.php?lat=" + split[0] + "&lon=" + split[1] + "&token=YOUR_WEATHER_TOKEN";
				WWW weatherLocationSite = new WWW(weatherLocationUrl);
				yield return weatherLocationSite; 
				
				if (string.IsNullOrEmpty(weatherLocationSite.error) && weatherLocationSite.text != "error") {
					PlayerPrefs.SetString("WeatherType",weatherLocationSite.text);
					
				} else {
					PlayerPrefs.SetString("WeatherType","0");
				}
				Debug.Log("GameStickLocationServices WeatherType " + PlayerPrefs.GetString("WeatherType"));
			}
		}else{
			// Yields once, then clears the weather code when location use in game is off.
			yield return new WaitForSeconds(0);
			PlayerPrefs.SetString("WeatherType","0");
		}	
	}
	
}
