/*
 * Runs the game-over screen after a run. It shows a reward bubble and a meters bar for the current
 * prize interval, animates the bar from the meters held before the run to the total after it, and
 * grants the prize when the total passes the interval's limit. UpdateInitialMetersBarSize sets the
 * bubble and the starting bar. UpdateFinalMetersBarSize sets the label and starts the tween, and
 * when the tween completes it calls NewPriceAvailable. That method either grants the prize through
 * ValidatePowers or shows the buttons through ShowButtons. All of this state lives in GameControl
 * statics and PlayerPrefs counters. Each button handler restores its sprite, sets
 * generalButtonPlay, does its action and clears its own pressed flag.
 */
using UnityEngine;
using System.Collections;

public partial class GameOverControl : MonoBehaviour {
	
	void ShowButtons () {
		
		// Set on both branches, every time the buttons are reached.
		GameControl.checkForAppReview = true;
		
		// While a weather medal is pending, CelebrateWeather runs instead. TagButtonPressed later
		// clears celebrateWeatherMedal and calls this method again, so the else branch is not
		// final.
		if (celebrateWeatherMedal == false) {
		
			// Only y changes, to 0. x and z are kept from the current local position.
			ButtonsArea.localPosition = new Vector3(ButtonsArea.localPosition.x, 0, ButtonsArea.localPosition.z);
			
			int currentCoins = PlayerPrefs.GetInt("TotalCoins");
			
			// Each 500 coins counts as one product, rounded down. For example, 1250 coins gives
			// 1250 / 500f = 2.5, which floors to 2. The count is then capped at 99.
			GameControl.productsAvailable = Mathf.FloorToInt(currentCoins / 500f);
			if (GameControl.productsAvailable > 99)	GameControl.productsAvailable = 99;
			
			// The alert badge is only switched on here, never off. With zero products it keeps
			// whatever renderer state it already had.
			if (GameControl.productsAvailable >= 1) {
				ButtonStoreAlert.GetComponent<Renderer>().enabled = true;
				ButtonStoreAlertNumber.GetComponent<Renderer>().enabled = true;
				// "F0" prints the count with no decimals. Commit applies the new text to the tk2d
				// mesh.
				ButtonStoreAlertNumber.GetComponent<tk2dTextMesh>().text = GameControl.productsAvailable.ToString("F0");
				ButtonStoreAlertNumber.GetComponent<tk2dTextMesh>().Commit();
			}
			
			GameStick.controlSelection = 1;
			
			ScaleStoreAlert();
			
		} else {
			CelebrateWeather();
		}
		
		// Runs after either branch, so the game-over screen is activated whether or not a
		// celebration was shown.
		ActivateGameoverScreen();
	}
	
	/// <summary>
	/// Closes the tag overlay, in one of two ways. After a weather celebration it returns to the
	/// button flow. Otherwise it reruns both bar passes in the "After" state. That reset and
	/// re-tween is measured against the current stageLastInterval, so once a grant has advanced
	/// that counter, the bar plays again for the next interval.
	/// </summary>
	void TagButtonPressed () {
		ButtonCloseTag.GetComponent<Renderer>().enabled = true;
		ButtonCloseTagGlossy.GetComponent<Renderer>().enabled = false;
		
		GameControl.generalButtonPlay = true;
		
		if (weatherCelebration == true) {
			// The medal flag must be cleared before ShowButtons is called. If it were still set,
			// ShowButtons would start CelebrateWeather again instead of laying out the buttons.
			celebrateWeatherMedal = false;
			ShowButtons();
			weatherCelebration = false;
		} else {
			
			//CLOSE CHINA UNLOCK
			metersBarBottom.GetComponent<Renderer>().enabled = false;
			// The initial pass in "After" state snaps the bar back to metersBarInit. The final
			// pass then tweens it out after a 1 second delay and ends in NewPriceAvailable again.
			UpdateInitialMetersBarSize("After");
			UpdateFinalMetersBarSize("After");
		}
		
		// The glow sprite only appears when a gamestick is available.
		if (GameControl.gamestickAvailable == true)	ButtonCloseTagGlow.GetComponent<Renderer>().enabled = true;
		
		gameScreenPowerUnlocked = false;
		gameScreenPowerUnlockedOneTime = true;
		// The collider is disabled so the button cannot be pressed again while the screen changes.
		ButtonCloseTag.collider.enabled = false;
		
		tagActive = false;
		tagButtonPressed = false;
		
				
	}
	
	/// <summary>
	/// Leaves for the loader with both loader indexes at 0 and records playing time. The collider
	/// is disabled so a second press cannot start another Loader coroutine.
	/// </summary>
	void HomeButtonPressed () {
		ButtonHome.GetComponent<Renderer>().enabled = true;
		ButtonHomeGlossy.GetComponent<Renderer>().enabled = false;
		
		GameControl.loaderOld = 0;
		GameControl.loader = 0;
		
		GameControl.generalButtonPlay = true;
		
		StartCoroutine(Loader());
		
		GameControl.UpdatePlayingTime();
		ButtonHome.collider.enabled = false;
		
		homeButtonPressed = false;
		
	}
	
	/// <summary>
	/// Opens the shop through Loader with loader 2. During the unlock animation
	/// (chinaUnlockAnimation == 1) it first saves UnlockChinaAnimationButton and uses loaderOld 0
	/// instead of 1.
	/// </summary>
	void StoreButtonPressed () {
		ButtonStore.GetComponent<Renderer>().enabled = true;
		ButtonStoreGlossy.GetComponent<Renderer>().enabled = false;
		
		GameControl.generalButtonPlay = true;
		
		// Only the exact value 1 takes the unlock-animation branch. Any other value uses the
		// normal path.
		if (GameControl.chinaUnlockAnimation != 1) {
			GameControl.loaderOld = 1;
			GameControl.loader = 2;
			StartCoroutine(Loader());
		} else {
			PlayerPrefs.SetInt("UnlockChinaAnimationButton", 1);
			GameControl.loaderOld = 0;
			GameControl.loader = 2;
			StartCoroutine(Loader());
		}
		
		// Logs the shop visit whichever branch was taken.
		GameControl.UpdateFlurry("InGameShop", "True");
		
		GameControl.UpdatePlayingTime();
		ButtonStore.collider.enabled = false;
		
		storeButtonPressed = false;
		
	}
	
	/// <summary>
	/// A normal restart goes straight to LoadGame with both loader indexes at 1. During the unlock
	/// animation it instead saves UnlockChinaAnimationButton and goes through Loader with both
	/// indexes at 0, the same values as the Home button.
	/// </summary>
	void RestartButtonPressed () {
		ButtonRestart.GetComponent<Renderer>().enabled = true;
		ButtonRestartGlossy.GetComponent<Renderer>().enabled = false;
		
		GameControl.generalButtonPlay = true;
		
		if (GameControl.chinaUnlockAnimation != 1) {
			GameControl.loaderOld = 1;
			GameControl.loader = 1;
			StartCoroutine(LoadGame());
		} else {
			PlayerPrefs.SetInt("UnlockChinaAnimationButton", 1);
			GameControl.loaderOld = 0;
			GameControl.loader = 0;
			StartCoroutine(Loader());
		}
		
		// An analytics event is logged only for stages 0 and 1. Any other stage logs nothing.
		if (GameControl.selectedStage == 0) {
			GameControl.UpdateFlurry("ReplayRoyal", "True");
		} else if (GameControl.selectedStage == 1) {
			GameControl.UpdateFlurry("ReplayDragon", "True");
		}
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first retry stores 1.
		PlayerPrefs.SetInt("RetryGame", PlayerPrefs.GetInt("RetryGame")+1);
		
		GameControl.UpdatePlayingTime();
		ButtonRestart.collider.enabled = false;
		
		restartButtonPressed = false;
		
	}
	
	/// <summary>
	/// Does nothing beyond the sprite swap without internet. With internet, it opens the composer
	/// only when both publish flags are true; otherwise it sets loginFacebook.
	/// </summary>
	void FacebookButtonPressed () {
		GameControl.generalButtonPlay = true;
		ButtonFacebook.GetComponent<Renderer>().enabled = true;
		ButtonFacebookGlossy.GetComponent<Renderer>().enabled = false;
			
		if (GameControl.internetAvailable == true) {
			
			if (GameControl.HasFacebookPublishActions == true && GameControl.HasFacebookPublishPermission == true) {
				OpenFacebookComposer();
			} else {
				GameControl.loginFacebook = true;
			}
			
		}
		
		facebookButtonPressed = false;
	}
		
	/// <summary>
	/// The composer opens only if the internet is available and canUseTweetSheet is true. Otherwise
	/// the press only swaps the sprite.
	/// </summary>
	void TwitterButtonPressed () {
		GameControl.generalButtonPlay = true;		
		ButtonTwitter.GetComponent<Renderer>().enabled = true;
		ButtonTwitterGlossy.GetComponent<Renderer>().enabled = false;
			
		if (GameControl.internetAvailable == true && canUseTweetSheet == true) {
			OpenTwitterComposer();
		}
		
		twitterButtonPressed = false;
	}
	
	/// <summary>
	/// Picks the game-over animation from the custom character flags in a fixed order, and the
	/// first flag equal to 1 wins. For example, if both the pig and yeti flags are 1, the pig clip
	/// plays. With no flag set, the default clip plays.
	/// </summary>
	void SelectJohnImage () {
		
		if (GameControl.customSquirrelActive == 1) {
			John.GetComponent<tk2dAnimatedSprite>().Play("Alert_Gameover_Squirrel");
		} else if (GameControl.customPigActive == 1) {
			John.GetComponent<tk2dAnimatedSprite>().Play("Alert_Gameover_Pig");
		} else if (GameControl.customFrogActive == 1) {
			John.GetComponent<tk2dAnimatedSprite>().Play("Alert_Gameover_Frog");
		} else if (GameControl.customKoalaActive == 1) {
			John.GetComponent<tk2dAnimatedSprite>().Play("Alert_Gameover_Koala");
		} else if (GameControl.customHippoActive == 1) {
			John.GetComponent<tk2dAnimatedSprite>().Play("Alert_Gameover_Hippo");
		} else if (GameControl.customPandaActive == 1) {
			John.GetComponent<tk2dAnimatedSprite>().Play("Alert_Gameover_Panda");
		} else if (GameControl.customYetiActive == 1) {
			John.GetComponent<tk2dAnimatedSprite>().Play("Alert_Gameover_Yeti");
		} else if (GameControl.customHipsterActive == 1) {
			John.GetComponent<tk2dAnimatedSprite>().Play("Alert_Gameover_Hipster");
		} else if (GameControl.customMoustacheActive == 1) {
			John.GetComponent<tk2dAnimatedSprite>().Play("Alert_Gameover_Moustache");
		} else {
			John.GetComponent<tk2dAnimatedSprite>().Play("Alert_Gameover_John");
		}
	}
	
	/// <summary>
	/// Waits 1.5 seconds before marking missions. ValidatePowers calls StopAllCoroutines, so a
	/// grant during that wait cancels this coroutine before MarkMissions runs.
	/// </summary>
	IEnumerator ValidateMissions () {
		 
		// P31: MARKE MISSIONS
		
		yield return new WaitForSeconds (1.5f);
		GameControl.MarkMissions();
	}
	
	//Verify the state of the Meters Bar. 
	//First update the Bubble and the text depending of the new price, then update the meters bar size
	void UpdateInitialMetersBarSize (string state) {
		//STAGE 1.1 ****************************************************
		if (GameControl.stageLastInterval == 1) {
			// Intervals 1, 5 and 9 show a stage-specific power while its unlock value is at most
			// 1, and coins after that. This matches the choice ValidatePowers makes for the same
			// interval, so the bubble, the label and the prize must be changed together.
			if (GameControl.selectedStage == 0) {
				if (GameControl.powerUpShieldUnlocked <= 1) {
					UpdateBubble(GameControl.colorShield, "Gameover_Bubble_Shield");
				} else {
					UpdateBubble(Color.yellow, "Gameover_Bubble_Coins");
				}
			} else if (GameControl.selectedStage == 1) {
				if (GameControl.powerUpLuckyUnlocked <= 1) {
					UpdateBubble(GameControl.colorLucky, "Gameover_Bubble_Lucky");
				} else {
					UpdateBubble(Color.yellow, "Gameover_Bubble_Coins2");
				}
			}
		}
		
		//STAGE 1.2 ****************************************************
		if (GameControl.stageLastInterval == 2) {
			// Intervals 2, 6 and 10 always show head start, 3, 7 and 11 coins, and 4, 8 and 12
			// revive, on both stages.
			UpdateBubble(Color.yellow, "Gameover_Bubble_HeadStart");
		}
		
		
		//STAGE 1.3 ****************************************************
		if (GameControl.stageLastInterval == 3) {
			UpdateBubble(Color.yellow, "Gameover_Bubble_Coins");
		}
		
		//STAGE 1.4 ****************************************************
		if (GameControl.stageLastInterval == 4) {
			UpdateBubble(Color.yellow, "Gameover_Bubble_Revive");
		}
		
		//STAGE 2.1 ****************************************************
		if (GameControl.stageLastInterval == 5) {
			if (GameControl.selectedStage == 0) {
				if (GameControl.powerUpSweetUnlocked <= 1) {
					UpdateBubble(GameControl.colorSweet, "Gameover_Bubble_Sweet");
				} else {
					UpdateBubble(Color.yellow, "Gameover_Bubble_Coins");
				}
			} else if (GameControl.selectedStage == 1) {
				if (GameControl.powerUpSuperUnlocked <= 1) {
					UpdateBubble(GameControl.colorSuper, "Gameover_Bubble_Super");
				} else {
					UpdateBubble(Color.yellow, "Gameover_Bubble_Coins2");
				}
			}
		}
		
		//STAGE 2.2 ****************************************************
		if (GameControl.stageLastInterval == 6) {
			UpdateBubble(Color.yellow, "Gameover_Bubble_HeadStart");
		}
		
		//STAGE 2.3 ****************************************************
		if (GameControl.stageLastInterval == 7) {
			UpdateBubble(Color.yellow, "Gameover_Bubble_Coins");
		}
		
		//STAGE 2.4 ****************************************************
		if (GameControl.stageLastInterval == 8) {
			UpdateBubble(Color.yellow, "Gameover_Bubble_Revive");
		}
		
		//STAGE 3.1 ****************************************************
		if (GameControl.stageLastInterval == 9) {
			if (GameControl.selectedStage == 0) {
				if (GameControl.powerUpCannonUnlocked <= 1) {
					UpdateBubble(GameControl.colorCannon, "Gameover_Bubble_Cannon");
				} else {
					UpdateBubble(Color.yellow, "Gameover_Bubble_Coins");
				}
			} else if (GameControl.selectedStage == 1) {
				if (GameControl.powerUpMagnetUnlocked <= 1) {
					UpdateBubble(GameControl.colorMagnet, "Gameover_Bubble_Magnet");
				} else {
					UpdateBubble(Color.yellow, "Gameover_Bubble_Coins2");
				}
			}
		}
		
		//STAGE 3.2 ****************************************************
		if (GameControl.stageLastInterval == 10) {
			UpdateBubble(Color.yellow, "Gameover_Bubble_HeadStart");
		}
		
		//STAGE 3.3 ****************************************************
		if (GameControl.stageLastInterval == 11) {
			UpdateBubble(Color.yellow, "Gameover_Bubble_Coins");
		}
		
		//STAGE 3.4 ****************************************************
		if (GameControl.stageLastInterval == 12) {
			UpdateBubble(Color.yellow, "Gameover_Bubble_Revive");
		}
		
		//STAGE 4.1 ****************************************************
		//GIFT: SACRED RUINS
		if (GameControl.stageLastInterval == 13) {
			if (GameControl.selectedStage == 0) {
				// Interval 13 differs by stage: stage 0 shows this red bubble, and stage 1 shows
				// coins.
				UpdateBubble(Color.red, "Gameover_Bubble_China");
			} else if (GameControl.selectedStage == 1) {
				UpdateBubble(Color.yellow, "Gameover_Bubble_Coins");
			}
		}
		
		//STAGE 4.2+ ****************************************************
		//GIFT: BIG BONUS (Ciclying between Cash, Head Start, Revive) 
		if (GameControl.stageLastInterval >= 14) {
			if (GameControl.selectedStage == 0) {
				// From interval 14 onward the bubble follows the saved prize counter (0 to 3).
				// ValidatePowers advances that counter after each grant. Any other stored value
				// matches no case, and the bubble is left unchanged.
				switch (PlayerPrefs.GetInt("PrizeRoyalCastle")) {
				case 0:
					UpdateBubble(Color.yellow, "Gameover_Bubble_Coins2"); break;
				case 1:
					UpdateBubble(Color.yellow, "Gameover_Bubble_HeadStart"); break;
				case 2:
					UpdateBubble(Color.yellow, "Gameover_Bubble_SuperHeadStart"); break;
				case 3:
					UpdateBubble(Color.yellow, "Gameover_Bubble_Revive"); break;
				}
			} else if (GameControl.selectedStage == 1) {
				switch (PlayerPrefs.GetInt("PrizeDragonsTemple")) {
				case 0:
					UpdateBubble(Color.yellow, "Gameover_Bubble_Coins2"); break;
				case 1:
					UpdateBubble(Color.yellow, "Gameover_Bubble_HeadStart"); break;
				case 2:
					UpdateBubble(Color.yellow, "Gameover_Bubble_SuperHeadStart"); break;
				case 3:
					UpdateBubble(Color.yellow, "Gameover_Bubble_Revive"); break;
				}
			}
		}
		
		//aject the amount of meters to show (before reward and with text UP)
		AnimateInitialMetersBarSize(state, GameControl.stageLastInterval);
	}
	
	/// <summary>
	/// Sets the bar to the meters held before the run, relative to this interval's price limits.
	/// interval must be at least 1, because it reads pricesLimits[interval - 1], and it cannot be
	/// the last index, because it reads pricesLimits[interval]. The two limits must also differ,
	/// since their difference is a divisor.
	/// </summary>
	void AnimateInitialMetersBarSize (string state, int interval) {
		currentInitialIntervalMeters = GameControl.pricesLimits[(interval-1)];
		currentFinalIntervalMeters = GameControl.pricesLimits[(interval)];
		currentMetersForAnimation = GameControl.initialMeters;
		
		// Linear interpolation between the two bar lengths, capped only from above. For example,
		// with lengths 0.1 and 1.0, limits 500 and 1000, and 750 initial meters: 0.1 + (0.9 / 500)
		// × 250 = 0.55. Meters below the interval start would give a length below the first value.
		metersBarScale = metersBarLongitude[0] + (((metersBarLongitude[1]-metersBarLongitude[0])
		/(currentFinalIntervalMeters-currentInitialIntervalMeters))*(currentMetersForAnimation-currentInitialIntervalMeters));
		if (metersBarScale > metersBarLimit) {
			metersBarScale = metersBarLimit;
		}
		
		//CAMERA FIXES FOR DIFFERENT SIZES *********************************************
		metersBottomBarPos = 0;
		
		//960H
		if (GameControl.deviceVersion == 0) {
			// The bottom cap's y is linear in the bar scale, then scaled per device: halved for
			// version 0, unchanged for 1 and 2, doubled for 3. For a scale of 0.55 the base is
			// 0.3164, so version 0 gets 0.1582 and version 3 gets 0.6328. Any other version leaves
			// the cap at 0.
			metersBottomBarPos = (-0.09689441f * metersBarScale + 0.36969f) / 2f;
		//960H or 768H
		} else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			metersBottomBarPos = (-0.09689441f * metersBarScale + 0.36969f);
		//1024H
		} else if (GameControl.deviceVersion == 3) {
			metersBottomBarPos = (-0.09689441f * metersBarScale + 0.36969f);
			metersBottomBarPos = metersBottomBarPos * 2;
		}	
		
		
		//ANIMATE VALUES *********************************************
		
		switch (state) {
		case "Before":
			// "Before" applies the computed scale and cap position at once, with no tween.
			metersBarMiddle.transform.localScale = new Vector3(metersBarMiddle.transform.localScale.x, metersBarScale, metersBarMiddle.transform.localScale.z);
			metersBarMiddleExtra.transform.localScale = new Vector3(metersBarMiddleExtra.transform.localScale.x, metersBarScale, metersBarMiddleExtra.transform.localScale.z);
			metersBarBottom.transform.localPosition = new Vector3(metersBarBottom.transform.localPosition.x, metersBottomBarPos, metersBarBottom.transform.localPosition.z);
			break;
			
		case "After":
			// "After" ignores the computed values and resets the bar and cap to their initial
			// fields. The fields computed above are still overwritten.
			metersBarMiddle.transform.localScale = new Vector3(metersBarMiddle.transform.localScale.x, metersBarInit, metersBarMiddle.transform.localScale.z);
			metersBarMiddleExtra.transform.localScale = new Vector3(metersBarMiddleExtra.transform.localScale.x, metersBarInit, metersBarMiddleExtra.transform.localScale.z);
			metersBarBottom.transform.localPosition = new Vector3(metersBarBottom.transform.localPosition.x, metersBottomBarInit, metersBarBottom.transform.localPosition.z);
			break;
		}
		
	}
	
	/// <summary>
	/// Sets the label for the prize of stageLastInterval, showing the meters target
	/// pricesLimits[stageCurrentInterval]. The label choice mirrors the bubble choice in
	/// UpdateInitialMetersBarSize case by case, then the method hands off to the tween.
	/// </summary>
	void UpdateFinalMetersBarSize(string state) {
		//STAGE 1.1 ****************************************************
		if (GameControl.stageLastInterval == 1) {
			if (GameControl.selectedStage == 0) {
				if (GameControl.powerUpShieldUnlocked <= 1) {
					// stageCurrentInterval is used as an index here, so it must be within
					// pricesLimits.
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], shieldPowerName, GameControl.colorShield, state);
				} else {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle1, Color.yellow, state);
				}
			} else if (GameControl.selectedStage == 1) {
				if (GameControl.powerUpLuckyUnlocked <= 1) {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], luckyPowerName, GameControl.colorLucky, state);
				} else {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle2, Color.yellow, state);
				}
			}
		}
		
		//STAGE 1.2 ****************************************************
		if (GameControl.stageLastInterval == 2) {
			UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], headStartText, Color.yellow, state);
		}
		
		//STAGE 1.3 ****************************************************
		if (GameControl.stageLastInterval == 3) {
			UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle1, Color.yellow, state);
		}
		
		//STAGE 1.4 ****************************************************
		if (GameControl.stageLastInterval == 4) {
			UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], reviveText, Color.yellow, state);
		}
		
		//STAGE 2.1 ****************************************************
		if (GameControl.stageLastInterval == 5) {
			if (GameControl.selectedStage == 0) {
				if (GameControl.powerUpSweetUnlocked <= 1) {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], sweetPowerName, GameControl.colorSweet, state);
				} else {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle1, Color.yellow, state);
				}
			} else if (GameControl.selectedStage == 1) {
				if (GameControl.powerUpSuperUnlocked <= 1) {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], superPowerName, GameControl.colorSuper, state);
				} else {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle2, Color.yellow, state);
				}
			}
		}
		
		//STAGE 2.2 ****************************************************
		if (GameControl.stageLastInterval == 6) {
			UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], headStartText, Color.yellow, state);
		}
		
		//STAGE 2.3 ****************************************************
		if (GameControl.stageLastInterval == 7) {
			UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle1, Color.yellow, state);
		}
		
		//STAGE 2.4 ****************************************************
		if (GameControl.stageLastInterval == 8) {
			UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], reviveText, Color.yellow, state);
		}
		
		//STAGE 3.1 ****************************************************
		if (GameControl.stageLastInterval == 9) {
			if (GameControl.selectedStage == 0) {
				if (GameControl.powerUpCannonUnlocked <= 1) {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], cannonPowerName, GameControl.colorCannon, state);
				} else {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle1, Color.yellow, state);
				}
			} else if (GameControl.selectedStage == 1) {
				if (GameControl.powerUpMagnetUnlocked <= 1) {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], magnetPowerName, GameControl.colorMagnet, state);
				} else {
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle2, Color.yellow, state);
				}
			}
		}
		
		//STAGE 3.2 ****************************************************
		if (GameControl.stageLastInterval == 10) {
			UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], headStartText, Color.yellow, state);
		}
		
		//STAGE 3.3 ****************************************************
		if (GameControl.stageLastInterval == 11) {
			UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle1, Color.yellow, state);
		}
		
		//STAGE 3.4 ****************************************************
		if (GameControl.stageLastInterval == 12) {
			UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], reviveText, Color.yellow, state);
		}
		
		//STAGE 4.1 ****************************************************
		//GIFT: SACRED RUINS
		if (GameControl.stageLastInterval == 13) {
			if (GameControl.selectedStage == 0) {
				UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], dragonsTempleName, Color.red, state);
			} else if (GameControl.selectedStage == 1) {
				UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle2, Color.yellow, state);
			}
		}
		
		//STAGE 4.2+ ****************************************************
		//GIFT: BIG BONUS (Ciclying between Cash, Head Start, Revive) 
		if (GameControl.stageLastInterval >= 14) {
			if (GameControl.selectedStage == 0) {
				// The prize counter is read again here. It is only advanced in ValidatePowers,
				// after both labels have been built, so the bubble and the label agree.
				switch (PlayerPrefs.GetInt("PrizeRoyalCastle")) {
				case 0:
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle2, Color.yellow, state);
					break;
				case 1:
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], headStartText, Color.yellow, state);
					break;
				case 2:
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], superHeadStartText, Color.yellow, state);
					break;
				case 3:
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], reviveText, Color.yellow, state);
					break;
				}
			} else if (GameControl.selectedStage == 1) {
				switch (PlayerPrefs.GetInt("PrizeDragonsTemple")) {
				case 0:
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], packOfCoinsTitle2, Color.yellow, state);
					break;
				case 1:
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], headStartText, Color.yellow, state);
					break;
				case 2:
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], superHeadStartText, Color.yellow, state);
					break;
				case 3:
					UpdateMetersText(GameControl.pricesLimits[GameControl.stageCurrentInterval], reviveText, Color.yellow, state);
					break;
				}
			}
		}
		
		//aject the amount of meters to show (after reward and without text)
		AnimateFinalMetersBarSize(state, GameControl.stageLastInterval);
	}
	
	/// <summary>
	/// Tweens the bar from its starting length to the meters held after the run. When the total
	/// exceeds the interval's limit, it also saves that the next interval is reached.
	/// </summary>
	void AnimateFinalMetersBarSize (string state, int interval) {
		//CURRENT ANIMATION
		metersBarBottom.GetComponent<Renderer>().enabled = true;
		
		// The limits are read for the interval passed in, which UpdateFinalMetersBarSize takes
		// from stageLastInterval.
		currentInitialIntervalMeters = GameControl.pricesLimits[(interval-1)];
		currentFinalIntervalMeters = GameControl.pricesLimits[(interval)];
		//in case of non default circunstances
		if ((GameControl.initialMeters + GameControl.scoreMeters) > (GameControl.pricesLimits[(interval)])) {
			currentMetersForAnimation = GameControl.pricesLimits[(interval)];
			//the meters passed this interval's limit: the next interval is reached and its price is given
			if (GameControl.selectedStage == 0) {
				// The saved count is set to interval + 1 and read back into stageCurrentInterval.
				// That mismatch with stageLastInterval is what makes NewPriceAvailable grant a
				// prize.
				PlayerPrefs.SetInt("RoyalCastlePriceCount", interval + 1);
				GameControl.stageCurrentInterval = PlayerPrefs.GetInt("RoyalCastlePriceCount");
			} else if (GameControl.selectedStage == 1) {
				PlayerPrefs.SetInt("DragonsTemplePriceCount", interval + 1);
				GameControl.stageCurrentInterval = PlayerPrefs.GetInt("DragonsTemplePriceCount");
			}
		} else {
			currentMetersForAnimation = GameControl.initialMeters + GameControl.scoreMeters;
		}
		
		// Same interpolation as the initial pass. A bar clamped to the limit lands at the second
		// length, unless metersBarLimit is lower.
		metersBarScale = metersBarLongitude[0] + (((metersBarLongitude[1]-metersBarLongitude[0])
			/(currentFinalIntervalMeters-currentInitialIntervalMeters))*(currentMetersForAnimation-currentInitialIntervalMeters));
		if (metersBarScale > metersBarLimit) {
			metersBarScale = metersBarLimit;
		}
			
		//CAMERA FIXES FOR DIFFERENT SIZES *********************************************
		metersBottomBarPos = 0;
		
		//960H
		if (GameControl.deviceVersion == 0) {
			// Same device-dependent cap placement as in AnimateInitialMetersBarSize.
			metersBottomBarPos = (-0.09689441f * metersBarScale + 0.36969f) / 2f;
		//960H or 768H
		} else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			metersBottomBarPos = (-0.09689441f * metersBarScale + 0.36969f);
		//1024H
		} else if (GameControl.deviceVersion == 3) {
			metersBottomBarPos = (-0.09689441f * metersBarScale + 0.36969f);
			metersBottomBarPos = metersBottomBarPos * 2;
		}
		
		
		//ANIMATE VALUES *********************************************
		
		switch (state) {
		case "Before":
			// iTween sends NewPriceAvailable to this game object when the one-second scale ends.
			// The cap's move has no callback, so only the scale tween continues the flow.
			iTween.ScaleTo(metersBarMiddleExtra, iTween.Hash("y", metersBarScale, "time", 1, "onComplete", "NewPriceAvailable", "onCompleteTarget", this.gameObject));
			iTween.MoveTo(metersBarBottom, iTween.Hash("y", metersBottomBarPos, "time", 1, "islocal", true));
			break;
			
		case "After":
			// The "After" tweens wait 1 second before running. They start from the values
			// AnimateInitialMetersBarSize just reset, and end in the same callback.
			iTween.ScaleTo(metersBarMiddleExtra, iTween.Hash("y", metersBarScale, "delay", 1, "time", 1, "onComplete", "NewPriceAvailable", "onCompleteTarget", this.gameObject));
			iTween.MoveTo(metersBarBottom, iTween.Hash("y", metersBottomBarPos, "delay", 1, "time", 1, "islocal", true));
			break;
		}
		
	}
	
	
	/// <summary>
	/// Called when the bar tween completes. If the saved current interval has moved past the last
	/// rewarded one, the prize is granted; otherwise the screen moves on to the buttons.
	/// </summary>
	void NewPriceAvailable () {
		if (GameControl.stageCurrentInterval != GameControl.stageLastInterval) {
			ValidatePowers();
		} else {
			ShowButtons();
		}
	}
	
	
	void ValidatePowers () {
		// Stops every coroutine on this component, such as a pending ValidateMissions or Loader,
		// before starting ShowUnlockedScreen.
		StopAllCoroutines();
		
		bubble.GetComponent<tk2dAnimatedSprite>().Play("BubbleExplosion");
		StartCoroutine(ShowUnlockedScreen());
		
		// Static flags read elsewhere start the confetti and re-enable the menu animations.
		Game_Alerts.startConfetti = true;
		
		GameControl.menuStopAnimations = false;
		
		//PRICE 1 ******************************************************
		if (GameControl.stageLastInterval == 1) {
			if (GameControl.selectedStage == 0) {
				if (GameControl.powerUpShieldUnlocked <= 1) {
					GivePrice("Shield");
				} else if (GameControl.powerUpShieldUnlocked >= 2) {
					GiveCoins(200);
				}
			} else if (GameControl.selectedStage == 1) {
				if (GameControl.powerUpLuckyUnlocked <= 1) {
					GivePrice("Lucky");
				} else if (GameControl.powerUpLuckyUnlocked >= 2) {
					GiveCoins(200);
				}
			}
		} 
		
		//PRICE 2 ******************************************************
		else if (GameControl.stageLastInterval == 2) {
			GiveHeadStart();
		} 
		
		//PRICE 3 ******************************************************
		else if (GameControl.stageLastInterval == 3) {
			GiveCoins(200);
		} 
		
		//PRICE 4 ******************************************************
		else if (GameControl.stageLastInterval == 4) {
			GiveRevive();
		} 
			
		//PRICE 5 ******************************************************
		else if (GameControl.stageLastInterval == 5) {
			if (GameControl.selectedStage == 0) {
				if (GameControl.powerUpSweetUnlocked <= 1) {
					GivePrice("Sweet");
				} else if (GameControl.powerUpSweetUnlocked >= 2) {
					GiveCoins(200);
				}
			} else if (GameControl.selectedStage == 1) {
				if (GameControl.powerUpSuperUnlocked <= 1) {
					GivePrice("Super");
				} else if (GameControl.powerUpSuperUnlocked >= 2) {
					GiveCoins(200);
				}
			}
		} 
		
		//PRICE 6 ******************************************************
		else if (GameControl.stageLastInterval == 6) {
			GiveHeadStart();
		} 
		
		//PRICE 7 ******************************************************
		else if (GameControl.stageLastInterval == 7) {
			GiveCoins(200);
		} 
		
		//PRICE 8 ******************************************************
		else if (GameControl.stageLastInterval == 8) {
			GiveRevive();
		} 
		
		//PRICE 9 ******************************************************
		else if (GameControl.stageLastInterval == 9) {
			if (GameControl.selectedStage == 0) {
				if (GameControl.powerUpCannonUnlocked <= 1) {
					GivePrice("Cannon");
				} else if (GameControl.powerUpCannonUnlocked >= 2) {
					GiveCoins(200);
				}
			} else if (GameControl.selectedStage == 1) {
				if (GameControl.powerUpMagnetUnlocked <= 1) {
					GivePrice("Magnet");
				} else if (GameControl.powerUpMagnetUnlocked >= 2) {
					GiveCoins(200);
				}
			}
		} 
		
		//PRICE 10 ******************************************************
		else if (GameControl.stageLastInterval == 10) {
			GiveHeadStart();
		} 
		
		//PRICE 11 ******************************************************
		else if (GameControl.stageLastInterval == 11) {
			GiveCoins(500);
		} 
		
		//PRICE 12 ******************************************************
		else if (GameControl.stageLastInterval == 12) {
			GiveRevive();
		} 
		
		//PRICE 13 ******************************************************
		else if (GameControl.stageLastInterval == 13) {
			if (GameControl.selectedStage == 0) {
				// Stage 0 unlocks the other stage at interval 13. Stage 1 gets 500 coins and logs
				// an unlock event instead.
				GivePrice("DragonsTemple");
			} else if (GameControl.selectedStage == 1) {
				GiveCoins(500);
				GameControl.UpdateFlurry("UnlockSacredRuins", "True");
			}
		} 
		
		//PRICE 14+ ******************************************************
		else if (GameControl.stageLastInterval >= 14) {
			if (GameControl.selectedStage == 0) {
				// Prizes from interval 14 cycle with period four: coins, head start, super head
				// start, revive. For example, counter 2 grants a super head start and stores 3,
				// and the next grant gives a revive and resets the counter to 0.
				switch (PlayerPrefs.GetInt("PrizeRoyalCastle")) {
				case 0: 
					GiveCoins(500);
					PlayerPrefs.SetInt("PrizeRoyalCastle", PlayerPrefs.GetInt("PrizeRoyalCastle") + 1);
					break;
					
				case 1: 
					GiveHeadStart();
					PlayerPrefs.SetInt("PrizeRoyalCastle", PlayerPrefs.GetInt("PrizeRoyalCastle") + 1);
					break;
					
				case 2: 
					GiveSuperHeadStart();
					PlayerPrefs.SetInt("PrizeRoyalCastle", PlayerPrefs.GetInt("PrizeRoyalCastle") + 1);
					break;
					
				case 3: 
					GiveRevive();
					PlayerPrefs.SetInt("PrizeRoyalCastle", 0);
					break;
				}
			} else if (GameControl.selectedStage == 1) {
				switch (PlayerPrefs.GetInt("PrizeDragonsTemple")) {
				case 0: 
					GiveCoins(500);
					PlayerPrefs.SetInt("PrizeDragonsTemple", PlayerPrefs.GetInt("PrizeDragonsTemple") + 1);
					break;
					
				case 1: 
					GiveHeadStart();
					PlayerPrefs.SetInt("PrizeDragonsTemple", PlayerPrefs.GetInt("PrizeDragonsTemple") + 1);
					break;
					
				case 2: 
					GiveSuperHeadStart();
					PlayerPrefs.SetInt("PrizeDragonsTemple", PlayerPrefs.GetInt("PrizeDragonsTemple") + 1);
					break;
					
				case 3: 
					GiveRevive();
					PlayerPrefs.SetInt("PrizeDragonsTemple", 0);
					break;
				}	
			}	
		} 
		
		//Update and save the last interval based in the previous interval
		if (GameControl.selectedStage == 0) {
			// The saved last-interval counter rises by exactly one per grant, and
			// stageLastInterval is reloaded from it. A stage other than 0 or 1 gets no prize and
			// no counter change.
			PlayerPrefs.SetInt("RoyalCastleLastPriceCount", PlayerPrefs.GetInt("RoyalCastleLastPriceCount") + 1);
			GameControl.stageLastInterval = PlayerPrefs.GetInt("RoyalCastleLastPriceCount");
		} else if (GameControl.selectedStage == 1) {
			PlayerPrefs.SetInt("DragonsTempleLastPriceCount", PlayerPrefs.GetInt("DragonsTempleLastPriceCount") + 1);
			GameControl.stageLastInterval = PlayerPrefs.GetInt("DragonsTempleLastPriceCount");
		}
		
		// Runs after the counters are saved, so it sees the advanced stageLastInterval.
		UpdateFonts();
		
	}
	
}
