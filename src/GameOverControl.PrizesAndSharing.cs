/*
 * Grants end-of-run prizes and social-share rewards on the game-over screen, and drives its
 * follow-up screens and scene loads. Each prize method writes the reward into PlayerPrefs, mirrors
 * it into GameControl's static fields where one exists, reports it through
 * GameControl.UpdateFlurry and fills the price-tag bubble, title and description. CelebrateWeather
 * does the same for weather medals and then starts ShowUnlockedScreen. The Facebook and Twitter
 * completion handlers share GiveSocialCoins and hide their button on success. State passes between
 * screens through PlayerPrefs keys such as TotalCoins and through GameControl statics.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GameOverControl : MonoBehaviour {

	/// <summary>
	/// Only 200 and 500 are handled; any other amount falls through the switch and changes neither
	/// the balance nor the tag. The balance is read from PlayerPrefs, raised, written back and read
	/// again so GameControl.totalCoins matches the stored value. For example, a stored 1234 plus
	/// 200 becomes 1434 and shows as 1,434 under the n0 format, with separators taken from the
	/// current culture.
	/// </summary>
	private void GiveCoins(int amount){
		switch(amount){
		case 200:
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Coins");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = packOfCoinsTitle1;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = packOfCoinsDescription1;
			GameControl.UpdateFlurry("Prizes", "200Coins");
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")+200);
			GameControl.totalCoins = PlayerPrefs.GetInt("TotalCoins");
			TotalCoins.GetComponent<tk2dTextMesh>().text = GameControl.totalCoins.ToString("n0");
			// A tk2dTextMesh rebuilds only on Commit, so the new total appears on screen once this
			// runs.
			TotalCoins.GetComponent<tk2dTextMesh>().Commit();
			break;
		case 500:
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Coins2");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = packOfCoinsTitle2;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = packOfCoinsDescription2;
			GameControl.UpdateFlurry("Prizes", "500Coins");
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")+500);
			GameControl.totalCoins = PlayerPrefs.GetInt("TotalCoins");
			TotalCoins.GetComponent<tk2dTextMesh>().text = GameControl.totalCoins.ToString("n0");
			TotalCoins.GetComponent<tk2dTextMesh>().Commit();
			break;
		}
	}

	/// <summary>
	/// Only the PlayerPrefs counter is raised by one here; no GameControl field is updated.
	/// GiveHeadStart and GiveSuperHeadStart follow the same pattern with their own keys.
	/// </summary>
	private void GiveRevive(){
		PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Revive");
		PriceTagTitle.GetComponent<tk2dTextMesh>().text = reviveText;
		PriceTagDescription.GetComponent<tk2dTextMesh>().text = reviveDescription;
		GameControl.UpdateFlurry("Prizes", "Revive");
		PlayerPrefs.SetInt("Revive", PlayerPrefs.GetInt("Revive")+1);
	}

	private void GiveHeadStart(){
		PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("HeadStart");
		PriceTagTitle.GetComponent<tk2dTextMesh>().text = headStartText;
		PriceTagDescription.GetComponent<tk2dTextMesh>().text = headStartDescription;
		GameControl.UpdateFlurry("Prizes", "HeadStart");
		PlayerPrefs.SetInt("HeadStart", PlayerPrefs.GetInt("HeadStart")+1);;
	}
	
	private void GiveSuperHeadStart(){
		PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("SuperHeadStart");
		PriceTagTitle.GetComponent<tk2dTextMesh>().text = superHeadStartText;
		PriceTagDescription.GetComponent<tk2dTextMesh>().text = superHeadStartDescription;
		GameControl.UpdateFlurry("Prizes", "SuperHeadStart");
		PlayerPrefs.SetInt("SuperHeadStart", PlayerPrefs.GetInt("SuperHeadStart")+1);
	}

	/// <summary>
	/// A name that matches no case leaves prefs and the tag untouched. Each power-up case stores 2
	/// under its Unlock key and sets its length key to GameControl.powerUpLevel1, overwriting any
	/// earlier length rather than adding to it.
	/// </summary>
	private void GivePrice(string price){
		switch(price){
		case "Shield":
			PlayerPrefs.SetInt("UnlockShield", 2);
			PlayerPrefs.SetInt("ShieldLenght", GameControl.powerUpLevel1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Shield");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = shieldPowerTitle;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = shieldPowerDescription;
			GameControl.UpdateFlurry("Prizes", price);
			break;
		case "Lucky":
			PlayerPrefs.SetInt("UnlockLucky", 2);
			PlayerPrefs.SetInt("LuckyLenght", GameControl.powerUpLevel1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Lucky");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = luckyPowerTitle;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = luckyPowerDescription;
			GameControl.UpdateFlurry("Prizes", price);
			break;
		case "Sweet":
			PlayerPrefs.SetInt("UnlockSweet", 2);
			PlayerPrefs.SetInt("SweetLenght", GameControl.powerUpLevel1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Sweet");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = sweetPowerTitle;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = sweetPowerDescription;
			GameControl.UpdateFlurry("Prizes", price);
			break;
		case "Super":
			PlayerPrefs.SetInt("UnlockSuper", 2);
			PlayerPrefs.SetInt("SuperLenght", GameControl.powerUpLevel1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Super");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = superPowerTitle;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = superPowerDescription;
			GameControl.UpdateFlurry("Prizes", price);
			break;
		case "Cannon":
			PlayerPrefs.SetInt("UnlockCannon", 2);
			PlayerPrefs.SetInt("CannonLenght", GameControl.powerUpLevel1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Cannon");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = cannonPowerTitle;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = cannonPowerDescription;
			GameControl.UpdateFlurry("Prizes", price);
			break;
		case "Magnet":
			PlayerPrefs.SetInt("UnlockMagnet", 2);
			PlayerPrefs.SetInt("MagnetLenght", GameControl.powerUpLevel1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Magnet");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = magnetPowerTitle;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = magnetPowerDescription;
			GameControl.UpdateFlurry("Prizes", price);
			break;
		// Stage prizes persist the unlock and also mirror it in GameControl (available = 2, unlock
		// animation = 1), so the running session sees it without rereading prefs. This case also
		// stores 2 under PrizeRoyalCastle.
		case "DragonsTemple":
			PlayerPrefs.SetInt("UnlockChina", 2);
			GameControl.chinaAvailable = 2;
			PlayerPrefs.SetInt("UnlockChinaAnimation", 1);
			GameControl.chinaUnlockAnimation = 1;
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Stage_China");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = dragonsTempleTitle;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = dragonsTempleDescription;
			PlayerPrefs.SetInt("PrizeRoyalCastle", 2);
			GameControl.UpdateFlurry("Prizes", price);
			break;
		// Follows the DragonsTemple steps for the ruins keys, using the Stage_China animation and
		// the dragons-temple title and description, and stores 2 under PrizeDragonsTemple.
		case "SacredRuins":
			PlayerPrefs.SetInt("UnlockRuins", 2);
			GameControl.sacredRuinsAvailable = 2;
			PlayerPrefs.SetInt("UnlockRuinsAnimation", 1);
			GameControl.sacredRuinsUnlockAnimation = 1;
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("Stage_China");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = dragonsTempleTitle;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = dragonsTempleDescription;
			PlayerPrefs.SetInt("PrizeDragonsTemple", 2);
			GameControl.UpdateFlurry("Prizes", price);
			break;
		}
	}

	/// <summary>
	/// The run total is initialMeters + scoreMeters. Once that total passes
	/// pricesLimits[stageLastInterval], the count shows 0; otherwise it is prizeMetersToGo minus
	/// the total, for example 1000 - (200 + 350) = 450.
	/// </summary>
	private void UpdateMetersText(int prizeMetersToGo, string prizeName, Color color, string state){
		if(GameControl.initialMeters + GameControl.scoreMeters > GameControl.pricesLimits[GameControl.stageLastInterval]){
			metersToGoText = 0;
		}else{
			metersToGoText = prizeMetersToGo - (GameControl.initialMeters + GameControl.scoreMeters);
		}
		// Intervals 1, 5, 9 and 13 get the unlock line with the prize name on a second line; every
		// other interval gets the generic next-prize line. The text is always drawn white.
		if(GameControl.stageLastInterval == 1 || GameControl.stageLastInterval == 5 || GameControl.stageLastInterval == 9 || GameControl.stageLastInterval == 13){
				prizeText = metersToGoText.ToString("n0") + unlockText +"\n"+ prizeName;
		}else{
				prizeText = metersToGoText.ToString("n0") + nextPrizeText;
		}
		metersText.GetComponent<tk2dTextMesh>().color = Color.white;
		metersText.GetComponent<tk2dTextMesh>().text = prizeText;
		metersText.GetComponent<tk2dTextMesh>().Commit();
	}

	/// <summary>
	/// The bubble animation is always shown in white, while the three meter-bar sprites take the
	/// given color.
	/// </summary>
	private void UpdateBubble(Color color, string bubbleImage){
		bubble.GetComponent<tk2dAnimatedSprite>().Play(bubbleImage);
		bubble.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		metersBarBottom.GetComponent<tk2dSprite>().color = color;
		metersBarMiddle.GetComponent<tk2dSprite>().color = color;
		metersBarMiddleExtra.GetComponent<tk2dSprite>().color = color;
	}

	/// <summary>
	/// Writes a log line with facebookSharingText and builds a path under Application.dataPath; no
	/// share is started in this method.
	/// </summary>
	private void OpenFacebookComposer(){
		Debug.Log("Post Facebook With Composer " + facebookSharingText);
		string screenshot_path = Application.dataPath + "/icon.jpg";
	}

	/// <summary>
	/// Handler for FacebookManager.facebookComposerCompletedEvent. On success, the achievement flag
	/// is raised only while PlayerPrefs Achievement2 is still 0, then 50 coins are granted and the
	/// button is hidden. On failure, the plain button is swapped for its glossy layer and its
	/// collider stays enabled, so it can be tapped again.
	/// </summary>
	private void FacebookComposerCompleted(bool complete){

		if (complete){
			if(PlayerPrefs.GetInt("Achievement2") == 0){
				GameControl.achievementFacebook = true;
			}
			GiveSocialCoins();
			HideFacebookButton();
			GameControl.UpdateFlurry("ShareFacebook", "True");
		}else{
			ButtonFacebook.renderer.enabled = false;
			ButtonFacebookGlossy.renderer.enabled = true;
		}
		// The handler removes itself in both outcomes, so a later share needs the event subscribed
		// again before its result is received.
		FacebookManager.facebookComposerCompletedEvent -= FacebookComposerCompleted;
	}

	/// <summary>
	/// All five button layers are hidden, and the collider on the main button is disabled so the
	/// share cannot be triggered a second time.
	/// </summary>
	public void HideFacebookButton(){
		ButtonFacebook.renderer.enabled = false;
		ButtonFacebookGlossy.renderer.enabled = false;
		ButtonFacebookBackground.renderer.enabled = false;
		ButtonFacebookOver.renderer.enabled = false;
		ButtonFacebookPlus.renderer.enabled = false;
		ButtonFacebook.collider.enabled = false;
	}

	private void OpenTwitterComposer(){
		Debug.Log("Post Twitter With Composer");
	}

	/// <summary>
	/// Same flow as FacebookComposerCompleted, keyed on Achievement3 and achievementTwitter.
	/// </summary>
	private void TweetSheetCompleted(bool complete){
		if(complete){
			if(PlayerPrefs.GetInt("Achievement3") == 0){
				GameControl.achievementTwitter = true;
			}
			GiveSocialCoins();
			HideTwitterButton();
			GameControl.UpdateFlurry("ShareTwitter", "True");
		}else{
			ButtonTwitter.renderer.enabled = false;
			ButtonTwitterGlossy.renderer.enabled = true;
		}
	}

	private void HideTwitterButton(){
		ButtonTwitter.renderer.enabled = false;
		ButtonTwitterGlossy.renderer.enabled = false;
		ButtonTwitterBackground.renderer.enabled = false;
		ButtonTwitterOver.renderer.enabled = false;
		ButtonTwitterPlus.renderer.enabled = false;
		ButtonTwitter.collider.enabled = false;
	}

	/// <summary>
	/// Static so it can be called without an instance, which means TotalCoins is a static field. It
	/// adds a flat 50 coins (1434 becomes 1484), syncs GameControl.totalCoins, redraws the total,
	/// and sets purchasePlay to true on every grant.
	/// </summary>
	public static void GiveSocialCoins(){
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")+50);
		GameControl.totalCoins = PlayerPrefs.GetInt("TotalCoins");
		GameControl.purchasePlay = true;
		TotalCoins.GetComponent<tk2dTextMesh>().text = GameControl.totalCoins.ToString("n0");
		TotalCoins.GetComponent<tk2dTextMesh>().Commit();
	}

	/// <summary>
	/// StopAllCoroutines cancels every coroutine this component started, including a pending
	/// UpdateMissions or the star coroutine from StartStars, before ShowUnlockedScreen begins.
	/// celebrateWeather values 0 to 6 pick a medal and set its celebration key to 1. Any other
	/// value keeps the tag's previous content but still reapplies fonts and sets
	/// weatherCelebration.
	/// </summary>
	private void CelebrateWeather(){
		StopAllCoroutines();
		StartCoroutine(ShowUnlockedScreen());
		Game_Alerts.startConfetti = true;
		GameControl.menuStopAnimations = false;

		if(celebrateWeather == 0){
			PlayerPrefs.SetInt("WeatherDayCelebration", 1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("WeatherDayMedal");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = weatherDayMedal;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = weatherDayMedalDescription;
		} else if(celebrateWeather == 1){
			PlayerPrefs.SetInt("WeatherNightCelebration", 1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("WeatherNightMedal");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = weatherNightMedal;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = weatherNightMedalDescription;
		} else if(celebrateWeather == 2){
			PlayerPrefs.SetInt("WeatherSnowyCelebration", 1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("WeatherSnowyMedal");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = weatherSnowyMedal;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = weatherSnowyMedalDescription;
		} else if(celebrateWeather == 3){
			PlayerPrefs.SetInt("WeatherRainyCelebration", 1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("WeatherRainyMedal");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = weatherRainyMedal;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = weatherRainyMedalDescription;
		} else if(celebrateWeather == 4){
			PlayerPrefs.SetInt("WeatherCloudyCelebration", 1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("WeatherCloudyMedal");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = weatherCloudyMedal;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = weatherCloudyMedalDescription;
		} else if(celebrateWeather == 5){
			PlayerPrefs.SetInt("WeatherStormyCelebration", 1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("WeatherStormyMedal");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = weatherStormyMedal;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = weatherStormyMedalDescription;
		} else if(celebrateWeather == 6){
			PlayerPrefs.SetInt("WeatherWindyCelebration", 1);
			PriceTagBubble.GetComponent<tk2dAnimatedSprite>().Play("WeatherWindyMedal");
			PriceTagTitle.GetComponent<tk2dTextMesh>().text = weatherWindyMedal;
			PriceTagDescription.GetComponent<tk2dTextMesh>().text = weatherWindyMedalDescription;
		}
		// Fonts are reassigned and committed after the text change, so the tk2d meshes rebuild
		// with the selected font and the new strings together.
		PriceTagTitle.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedFont.data;
		PriceTagTitle.GetComponent<tk2dTextMesh>().Commit();
		PriceTagDescription.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedFont.data;
		PriceTagDescription.GetComponent<tk2dTextMesh>().Commit();
		weatherCelebration = true;
	}

	private void ActivateButtons(){
		GameControl.menuStopAnimations = true;
	}

	/// <summary>
	/// ActivateGameoverScreen and ActivateTagScreen set buttonsAreaActive and tagActive as
	/// opposites, so only one of the two areas is active at a time.
	/// </summary>
	private void ActivateGameoverScreen(){
		buttonsAreaActive = true;
		tagActive = false;
		GameControl.menuStopAnimations = true;
	}

	private void ActivateTagScreen(){
		buttonsAreaActive = false;
		tagActive = true;
		GameControl.menuStopAnimations = true;
	}

	/// <summary>
	/// Both flags change before the async load starts; the coroutine then waits until the Loader
	/// scene has finished loading.
	/// </summary>
	private IEnumerator Loader(){
		GameControl.loaderActive = true;
		GameControl.gameActive = false;
		AsyncOperation async = Application.LoadLevelAsync("Loader");
		yield return async;

	}

	/// <summary>
	/// deviceVersion picks the scene: 0 loads Game480, 1 or 2 load Game1024, and 3 loads Game2048.
	/// Any other value loads nothing, but loaderActive and gameActive have already been changed.
	/// </summary>
	private IEnumerator LoadGame(){
		GameControl.loaderActive = true;
		GameControl.gameActive = false;
		if(GameControl.deviceVersion == 0){
			//SD
			AsyncOperation async = Application.LoadLevelAsync("Game480");
			yield return async;
		}else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			//HD
			AsyncOperation async = Application.LoadLevelAsync("Game1024");
			yield return async;
		}else if(GameControl.deviceVersion == 3){
			//UHD
			AsyncOperation async = Application.LoadLevelAsync("Game2048");
			yield return async;
		}
	}

	/// <summary>
	/// controlSelection becomes 4 when a gamestick is available and 0 otherwise. The close button
	/// gets its collider only after 0.5 seconds of scaled time, so a tap in the first half second
	/// cannot close the tag. The glossy layer is shown instead of the plain one.
	/// </summary>
	private IEnumerator ShowUnlockedScreen(){
		if(GameControl.gamestickAvailable){
			GameStick.controlSelection = 4;
		}else{
			GameStick.controlSelection = 0;
		}
		yield return new WaitForSeconds(0.5f);
		ButtonCloseTag.renderer.enabled = false;
		ButtonCloseTag.collider.enabled = true;
		ButtonCloseTagGlossy.renderer.enabled = true;
		gameScreenPowerUnlocked = true;
		gameScreenPowerUnlockedOneTime = true;
	}

	/// <summary>
	/// After half a second, missionsCheckBoxEmpty is raised only for stage 0 or 1 whose
	/// missions-complete key is not 1; other stages leave the flag as it was. The name and
	/// meters-bar refresh flags are set only after GameControl.UpdateMissions returns.
	/// </summary>
	private IEnumerator UpdateMissions(){
		yield return new WaitForSeconds(0.5f);
		if(GameControl.selectedStage == 0 && PlayerPrefs.GetInt("RoyalCastleMissionsComplete") != 1){
			GameControl.missionsCheckBoxEmpty = true;
		}else if(GameControl.selectedStage == 1 && PlayerPrefs.GetInt("DragonsTempleMissionsComplete") != 1){
			GameControl.missionsCheckBoxEmpty = true;
		}
		GameControl.UpdateMissions();
		GameControl.updateNameMission1 = true;
		GameControl.updateNameMission2 = true;
		GameControl.updateNameMission3 = true;
		GameControl.updateGameOverScreenMetersBar = true;
	}

}
