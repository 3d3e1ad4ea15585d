using UnityEngine;
using Prime31;
using SimpleJSON;
using System;

public partial class StoreControl : MonoBehaviour {

	void Update () {
		for (var i = 0; i < Input.touchCount; ++i) {
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				
				if(Physics.Raycast(ray, out hit, 300)){
					if(hit.collider.transform == ButtonBack){
						buttonBackPressed = true;
					}
				}
			}
			else if(Input.GetTouch(i).phase == TouchPhase.Ended){
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				
				if(Physics.Raycast(ray, out hit, 300)){
					if(hit.collider.transform == ButtonBack){
						ButtonBack.GetComponent<tk2dAnimatedSprite>().Play("ButtonBack");
					}
				}
			}
		}
	
		if(buttonBackPressed){
			StartCoroutine(LoadMenu());
		}
	
		if(Input.touchCount > 0 && !GameControl.gamestickAvailable && !loadingPrices){
			touchPosition = Input.GetTouch(0).position;
			
			Ray ray = Camera.main.ScreenPointToRay(touchPosition);
			RaycastHit[] hits;
			hits = Physics.RaycastAll(ray);
		
			for (int j = 0; j < hits.Length; j++) {
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					tap = true;
					
					updateStore = true;
					
					if(hits[j].collider.gameObject == ActiveCloset){
						closetStatic = false;
						iTween.Stop(ActiveCloset);
						
						screenPos = Camera.main.WorldToScreenPoint(hits[j].transform.localPosition);
						offset = ActiveCloset.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, screenPos.z));
					}
				
					if(hits[j].collider.transform == powersShortcut){
						powersShortcutPressed = true;
					}
					else if(hits[j].collider.transform == customsShortcut){
						customsShortcutPressed = true;
					}
					else if(hits[j].collider.transform == utilitiesShortcut){
						utilitiesShortcutPressed = true;
					}
					else if(hits[j].collider.transform == inAppShortcut){
						inAppShortcutPressed = true;
					}
					
					if(hits[j].collider.transform == shieldButton){
						shieldButtonPressed = true;
					}
					else if(hits[j].collider.transform == sweetButton){
						sweetButtonPressed = true;
					}
					else if(hits[j].collider.transform == cannonButton){
						cannonButtonPressed = true;
					}
					else if(hits[j].collider.transform == luckyButton){
						luckyButtonPressed = true;
					}
					else if(hits[j].collider.transform == superButton){
						superButtonPressed = true;
					}
					else if(hits[j].collider.transform == magnetButton){
						magnetButtonPressed = true;
					}
					
					if(hits[j].collider.transform == squirrelButton){
						squirrelButtonPressed = true;
					}
					else if(hits[j].collider.transform == pigButton){
						pigButtonPressed = true;
					}
					else if(hits[j].collider.transform == frogButton){
						frogButtonPressed = true;
					}
					else if(hits[j].collider.transform == koalaButton){
						koalaButtonPressed = true;
					}
					else if(hits[j].collider.transform == hippoButton){
						hippoButtonPressed = true;
					}
					else if(hits[j].collider.transform == pandaButton){
						pandaButtonPressed = true;
					}
					else if(hits[j].collider.transform == yetiButton){
						yetiButtonPressed = true;
					}
					else if(hits[j].collider.transform == hipsterButton){
						hipsterButtonPressed = true;
					}
					else if(hits[j].collider.transform == moustacheButton){
						moustacheButtonPressed = true;
					}
					
					if(hits[j].collider.transform == reviveButton){
						reviveButtonPressed = true;
					}
					else if(hits[j].collider.transform == superHeadStartButton){
						superHeadStartButtonPressed = true;
					}
					else if(hits[j].collider.transform == headStartButton){
						headStartButtonPressed = true;
					}
					else if(hits[j].collider.transform == missionOneButton){
						missionOneButtonPressed = true;
					}
					else if(hits[j].collider.transform == missionTwoButton){
						missionTwoButtonPressed = true;
					}
					else if(hits[j].collider.transform == missionThreeButton){
						missionThreeButtonPressed = true;
					}
					
					if(hits[j].collider.transform == facebookButton && PlayerPrefs.GetInt("Telemetry") == 1){
						if(GameControl.facebookUserId == string.Empty || GameControl.freeCoinsFacebook == 0){
							facebookButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
							facebookButton.GetComponent<tk2dAnimatedSprite>().color = colorFreeCoins;
						}
					}
					else if(hits[j].collider.transform == twitterButton && PlayerPrefs.GetInt("Telemetry") == 1){
						twitterButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
						twitterButton.GetComponent<tk2dAnimatedSprite>().color = colorFreeCoins;
					}
					
					if(hits[j].collider.transform == speedUpRescueButton){
						speedUpRescueButtonPressed = true;
					}
					else if(hits[j].collider.transform == inAppOneButton){
						inAppOneButtonPressed = true;
					}
					else if(hits[j].collider.transform == inAppTwoButton){
						inAppTwoButtonPressed = true;
					}
					else if(hits[j].collider.transform == inAppThreeButton){
						inAppThreeButtonPressed = true;
					}
					else if(hits[j].collider.transform == inAppFourButton){
						inAppFourButtonPressed = true;
					}
					else if(hits[j].collider.transform == inAppFiveButton){
						inAppFiveButtonPressed = true;
					}
					
					if(hits[j].collider.transform == memoriesOneButton){
						memoriesOneButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
						memoriesOneButton.GetComponent<tk2dAnimatedSprite>().color = colorMemories;
					}
					else if(hits[j].collider.transform == memoriesTwoButton){
						memoriesTwoButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
						memoriesTwoButton.GetComponent<tk2dAnimatedSprite>().color = colorMemories;
					}
					else if(hits[j].collider.transform == memoriesThreeButton){
						memoriesThreeButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
						memoriesThreeButton.GetComponent<tk2dAnimatedSprite>().color = colorMemories;
					}
					else if(hits[j].collider.transform == memoriesFourButton){
						memoriesFourButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
						memoriesFourButton.GetComponent<tk2dAnimatedSprite>().color = colorMemories;
					}
					
					if(hits[j].collider.transform == RestoreButton){
						#if UNITY_ANDROID || UNITY_IPHONE
						if(GameControl.androidBillingSupported || GameControl.iosBillingSupported){
							if(GameControl.productsSuccessfullyReceived){
								RestoreButton.GetComponent<tk2dSpriteAnimator>().Play("RestorePurchasesPressed");
								GameControl.generalButtonPlay = true;
								RestoreButton.collider.enabled = false;
							}
						}
						#endif
					}
				}
				else if(Input.GetTouch(0).phase == TouchPhase.Canceled){
					tap = false;
					
					UpdateStoreInformation();
					
					ButtonBack.GetComponent<tk2dAnimatedSprite>().Play("ButtonBack");
				}
				else if(Input.GetTouch(0).phase == TouchPhase.Moved){
					tap = false;
					
					UpdateStoreInformation();
					
					ButtonBack.GetComponent<tk2dAnimatedSprite>().Play("ButtonBack");
					
					if(hits[j].collider.gameObject == ActiveCloset){
						closetStatic = false;
						
						currentScreenPos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, screenPos.z);
						currentPos = Camera.main.ScreenToWorldPoint(currentScreenPos) + offset;
						ActiveCloset.transform.localPosition = new Vector3(ActiveCloset.transform.localPosition.x, currentPos.y, 0.8f);
						
						if(Input.GetTouch(0).deltaPosition.y > 0.1f){
							closetSmoothMax = Input.GetTouch(0).deltaPosition.y * 2.5f/100;
							
							if((ActiveCloset.transform.localPosition.y + closetSmoothMax) > minClosetPosition){
								target = new Vector3(ActiveCloset.transform.localPosition.x, minClosetPosition, 0.8f);
							}
							else{
								target = new Vector3(ActiveCloset.transform.localPosition.x, ActiveCloset.transform.localPosition.y + closetSmoothMax, 0.8f);
							}
						}
						else if(Input.GetTouch(0).deltaPosition.y < -0.1f){
							closetSmoothMax = Input.GetTouch(0).deltaPosition.y * 2.5f/100 * -1;
							
							if((ActiveCloset.transform.localPosition.y - closetSmoothMax) < maxClosetPosition){
								target = new Vector3(ActiveCloset.transform.localPosition.x, maxClosetPosition, 0.8f);
							}
							else{
								target = new Vector3(ActiveCloset.transform.localPosition.x, ActiveCloset.transform.localPosition.y - closetSmoothMax, 0.8f);
							}
						}
					}
				}
				else if(Input.GetTouch(0).phase == TouchPhase.Stationary){
					if(hits[j].collider.gameObject == ActiveCloset){
						closetSmooth = false;
						closetStatic = true;
						
						newPosition = 0;
					}
				}
				else if(Input.GetTouch(0).phase == TouchPhase.Ended){
					if(tap){
						if(hits[j].collider.transform == powersShortcut){
							powersShortcutUnpressed = true;
						}
						else if(hits[j].collider.transform == customsShortcut){
							customsShortcutUnpressed = true;
						}
						else if(hits[j].collider.transform == utilitiesShortcut){
							utilitiesShortcutUnpressed = true;
						}
						else if(hits[j].collider.transform == inAppShortcut){
							inAppShortcutUnpressed = true;
						}
						
						if(hits[j].collider.transform == shieldButton){
							shieldButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == sweetButton){
							sweetButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == cannonButton){
							cannonButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == luckyButton){
							luckyButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == superButton){
							superButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == magnetButton){
							magnetButtonUnpressed = true;
						}
						
						if(hits[j].collider.transform == squirrelButton){
							squirrelButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == pigButton){
							pigButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == frogButton){
							frogButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == koalaButton){
							koalaButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == hippoButton){
							hippoButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == pandaButton){
							pandaButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == yetiButton){
							yetiButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == hipsterButton){
							hipsterButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == moustacheButton){
							moustacheButtonUnpressed = true;
						}
						
						if(hits[j].collider.transform == reviveButton){
							reviveButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == headStartButton){
							headStartButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == superHeadStartButton){
							superHeadStartButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == missionOneButton){
							missionOneButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == missionTwoButton){
							missionTwoButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == missionThreeButton){
							missionThreeButtonUnpressed = true;
						}
						
						if(hits[j].collider.transform == facebookButton && PlayerPrefs.GetInt("Telemetry") == 1){
							if(GameControl.facebookUserId == string.Empty || GameControl.freeCoinsFacebook == 0){
								ValidateFreeCoinsPurchase("facebook");
							}
						}
						else if(hits[j].collider.transform == twitterButton && PlayerPrefs.GetInt("Telemetry") == 1){
							ValidateFreeCoinsPurchase("twitter");
						}
						
						if(hits[j].collider.transform == speedUpRescueButton){
							speedUpRescueButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == inAppOneButton){
							inAppOneButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == inAppTwoButton){
							inAppTwoButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == inAppThreeButton){
							inAppThreeButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == inAppFourButton){
							inAppFourButtonUnpressed = true;
						}
						else if(hits[j].collider.transform == inAppFiveButton){
							inAppFiveButtonUnpressed = true;
						}
						
						if(hits[j].collider.transform == memoriesOneButton){
							ValidateMemoriesPurchase("memories1");
						}
						else if(hits[j].collider.transform == memoriesTwoButton){
							ValidateMemoriesPurchase("memories2");
						}
						else if(hits[j].collider.transform == memoriesThreeButton){
							ValidateMemoriesPurchase("memories3");
						}
						else if(hits[j].collider.transform == memoriesFourButton){
							ValidateMemoriesPurchase("memories4");
						}
					}
					else{	
						UpdateStoreInformation();
					}
					
					if(hits[j].collider.gameObject == ActiveCloset){
						closetSmooth = true;
					}
				}
			}
		}
		else if(!GameControl.gamestickAvailable){
			if(updateStore){
				closetStatic = false;
				closetSmooth = true;
				
				if(ActiveCloset.transform.localPosition.y > minClosetPosition){
					target = new Vector3(0, minClosetPosition, 0.8f);
				}
				else if(ActiveCloset.transform.localPosition.y < maxClosetPosition){
					target = new Vector3(0, maxClosetPosition, 0.8f);
				}
				
				updateStore = false;
			}
			
			if(closetSmooth && !closetStatic){
				if(lastPositionValidation){
					lastPosition = ActiveCloset.transform.localPosition;
				
					lastPositionValidation = false;
				}
				else if(!lastPositionValidation){
					if(Vector3.Distance(ActiveCloset.transform.localPosition, lastPosition) == 0){
						closetSmooth = false;
						closetStatic = true;
					}
				
					lastPositionValidation = true;
				}
			
				newPosition = Mathf.SmoothDamp(ActiveCloset.transform.localPosition.y, target.y, ref yVelocity, smoothTime);
				ActiveCloset.transform.localPosition = new Vector3(ActiveCloset.transform.localPosition.x, newPosition, ActiveCloset.transform.localPosition.z);
			}
		}
		
		if(updateButtonTextLoading){
			UpdateInAppButtonTextLoading();
		}
		if(updateButtonTextPrices){
			UpdateInAppButtonTextPrices();
		}
		
		if(updateTotalCoins){
			UpdateTotalCoins();
		}
		
		if(!loadingPrices){
			if(powersShortcutPressed){
				ValidateShortcut("pressed", "powers");
			}
			else if(customsShortcutPressed){
				ValidateShortcut("pressed", "customs");
			}
			else if(utilitiesShortcutPressed){
				ValidateShortcut("pressed", "utilities");
			}
			else if(inAppShortcutPressed){
				ValidateShortcut("pressed", "inApp");
			}
			
			if(powersShortcutUnpressed){
				ValidateShortcut("unpressed", "powers");
			}
			else if(customsShortcutUnpressed){
				ValidateShortcut("unpressed", "customs");
			}
			else if(utilitiesShortcutUnpressed){
				ValidateShortcut("unpressed", "utilities");
			}
			else if(inAppShortcutUnpressed){
				ValidateShortcut("unpressed", "inApp");
			}
			
			if(shieldButtonPressed){
				ValidatePowerPurchase("pressed", "shield");
			}
			else if(sweetButtonPressed){
				ValidatePowerPurchase("pressed", "sweet");
			}
			else if(cannonButtonPressed){
				ValidatePowerPurchase("pressed", "cannon");
			}
			else if(luckyButtonPressed){
				ValidatePowerPurchase("pressed", "lucky");
			}
			else if(superButtonPressed){
				ValidatePowerPurchase("pressed", "super");
			}
			else if(magnetButtonPressed){
				ValidatePowerPurchase("pressed", "magnet");
			}
			
			if(shieldButtonUnpressed){
				ValidatePowerPurchase("unpressed", "shield");
			}
			else if(sweetButtonUnpressed){
				ValidatePowerPurchase("unpressed", "sweet");
			}
			else if(cannonButtonUnpressed){
				ValidatePowerPurchase("unpressed", "cannon");
			}
			else if(luckyButtonUnpressed){
				ValidatePowerPurchase("unpressed", "lucky");
			}
			else if(superButtonUnpressed){
				ValidatePowerPurchase("unpressed", "super");
			}
			else if(magnetButtonUnpressed){
				ValidatePowerPurchase("unpressed", "magnet");
			}
			
			if(reviveButtonPressed){
				ValidateUtilityPurchase("pressed", "revive");
			}
			else if(headStartButtonPressed){
				ValidateUtilityPurchase("pressed", "headStart");
			}
			else if(superHeadStartButtonPressed){
				ValidateUtilityPurchase("pressed", "superHeadStart");
			}
			else if(missionOneButtonPressed){
				ValidateUtilityPurchase("pressed", "mission1");
			}
			else if(missionTwoButtonPressed){
				ValidateUtilityPurchase("pressed", "mission2");
			}
			else if(missionThreeButtonPressed){
				ValidateUtilityPurchase("pressed", "mission3");
			}
			
			if(reviveButtonUnpressed){
				ValidateUtilityPurchase("unpressed", "revive");
			}
			else if(headStartButtonUnpressed){
				ValidateUtilityPurchase("unpressed", "headStart");
			}
			else if(superHeadStartButtonUnpressed){
				ValidateUtilityPurchase("unpressed", "superHeadStart");
			}
			else if(missionOneButtonUnpressed){
				ValidateUtilityPurchase("unpressed", "mission1");
			}
			else if(missionTwoButtonUnpressed){
				ValidateUtilityPurchase("unpressed", "mission2");
			}
			else if(missionThreeButtonUnpressed){
				ValidateUtilityPurchase("unpressed", "mission3");
			}
			
			if(squirrelButtonPressed){
				ValidateCustomPurchase("pressed", "squirrel");
			}
			else if(pigButtonPressed){
				ValidateCustomPurchase("pressed", "pig");
			}
			else if(frogButtonPressed){
				ValidateCustomPurchase("pressed", "frog");
			}
			else if(koalaButtonPressed){
				ValidateCustomPurchase("pressed", "koala");
			}
			else if(hippoButtonPressed){
				ValidateCustomPurchase("pressed", "hippo");
			}
			else if(pandaButtonPressed){
				ValidateCustomPurchase("pressed", "panda");
			}
			else if(yetiButtonPressed){
				ValidateCustomPurchase("pressed", "yeti");
			}
			else if(hipsterButtonPressed){
				ValidateCustomPurchase("pressed", "hipster");
			}
			else if(moustacheButtonPressed){
				ValidateCustomPurchase("pressed", "moustache");
			}
			
			if(squirrelButtonUnpressed){
				ValidateCustomPurchase("unpressed", "squirrel");
			}
			else if(pigButtonUnpressed){
				ValidateCustomPurchase("unpressed", "pig");
			}
			else if(frogButtonUnpressed){
				ValidateCustomPurchase("unpressed", "frog");
			}
			else if(koalaButtonUnpressed){
				ValidateCustomPurchase("unpressed", "koala");
			}
			else if(hippoButtonUnpressed){
				ValidateCustomPurchase("unpressed", "hippo");
			}
			else if(pandaButtonUnpressed){
				ValidateCustomPurchase("unpressed", "panda");
			}
			else if(yetiButtonUnpressed){
				ValidateCustomPurchase("unpressed", "yeti");
			}
			else if(hipsterButtonUnpressed){
				ValidateCustomPurchase("unpressed", "hipster");
			}
			else if(moustacheButtonUnpressed){
				ValidateCustomPurchase("unpressed", "moustache");
			}
			
			#if UNITY_ANDROID || UNITY_IPHONE
			if(GameControl.androidBillingSupported || GameControl.iosBillingSupported){
				if(GameControl.productsSuccessfullyReceived){
					if(speedUpRescueButtonPressed && GameControl.speedUpRescue == 0){
						ValidateInAppPurchase("pressed", "speed");
					}
					else if(inAppOneButtonPressed){
						ValidateInAppPurchase("pressed", "coins1");
					}
					else if(inAppTwoButtonPressed){
						ValidateInAppPurchase("pressed", "coins2");
					}
					else if(inAppThreeButtonPressed){
						ValidateInAppPurchase("pressed", "coins3");
					}
					else if(inAppFourButtonPressed){
						ValidateInAppPurchase("pressed", "coins4");
					}
					else if(inAppFiveButtonPressed){
						ValidateInAppPurchase("pressed", "coins5");
					}
					
					if(speedUpRescueButtonUnpressed && GameControl.speedUpRescue == 0){
						ValidateInAppPurchase("unpressed", "speed");
					}
					else if(inAppOneButtonUnpressed){
						ValidateInAppPurchase("unpressed", "coins1");
					}
					else if(inAppTwoButtonUnpressed){
						ValidateInAppPurchase("unpressed", "coins2");
					}
					else if(inAppThreeButtonUnpressed){
						ValidateInAppPurchase("unpressed", "coins3");
					}
					else if(inAppFourButtonUnpressed){
						ValidateInAppPurchase("unpressed", "coins4");
					}
					else if(inAppFiveButtonUnpressed){
						ValidateInAppPurchase("unpressed", "coins5");
					}
				}
			}
			#endif
		
			if(updateInAppButtons){
				UpdateInAppButtons();
			}
		}
		
		if(storeFacebookLoginSucceeded){
			#if UNITY_ANDROID || UNITY_IPHONE
			UpdateFreeCoins();
			#endif
			
			#if UNITY_EDITOR
			UpdateFreeCoins();
			#endif
		}
		if(storeFacebookReauthorizationSucceeded){
			#if UNITY_ANDROID
			sessionPermissions = FacebookAndroid.getSessionPermissions();
			Debug.Log("Granted Permissions: " + sessionPermissions.Count);
			MainCamera.message += "Granted Permissions: " + sessionPermissions.Count + " / ";
			#endif
			
			//On all the platforms the user has granted new facebook permissions, we update the free coins for that action
			UpdateFreeCoins();
			
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + facebookPrice);
			TotalCoins.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("TotalCoins").ToString("n0");
			TotalCoins.GetComponent<tk2dTextMesh>().Commit();
			
			storeFacebookReauthorizationSucceeded = false;
		}
		
		if(GameControl.updateGamestickGlow){
			PowersShortcutGlow.renderer.enabled = false;
			UtilitiesShortcutGlow.renderer.enabled = false;
			CustomsShortcutGlow.renderer.enabled = false;
			InAppShortcutGlow.renderer.enabled = false;
			
			if(GameStick.controlSelection == 0){
				MoveToGamestickSection(speedUpRescuePos);
			}
			else if(GameStick.controlSelection == 1){
				MoveToGamestickSection(shieldPos);
			}
			else if(GameStick.controlSelection == 2){
				MoveToGamestickSection(sweetPos);
			}
			else if(GameStick.controlSelection == 3){
				MoveToGamestickSection(cannonPos);
			}
			else if(GameStick.controlSelection == 4){
				MoveToGamestickSection(luckyPos);
			}
			else if(GameStick.controlSelection == 5){
				MoveToGamestickSection(superPos);
			}
			else if(GameStick.controlSelection == 6){
				MoveToGamestickSection(magnetPos);
			}
			else if(GameStick.controlSelection == 7){
				MoveToGamestickSection(revivePos);
			}
			else if(GameStick.controlSelection == 8){
				MoveToGamestickSection(headStartPos);
			}
			else if(GameStick.controlSelection == 9){
				MoveToGamestickSection(superHeadStartPos);
			}
			else if(GameStick.controlSelection == 10){
				MoveToGamestickSection(mission1Pos);
			}
			else if(GameStick.controlSelection == 11){
				MoveToGamestickSection(mission2Pos);
			}
			else if(GameStick.controlSelection == 12){
				MoveToGamestickSection(mission3Pos);
			}
			else if(GameStick.controlSelection == 13){
				MoveToGamestickSection(squirrelPos);
			}
			else if(GameStick.controlSelection == 14){
				MoveToGamestickSection(pigPos);
			}
			else if(GameStick.controlSelection == 15){
				MoveToGamestickSection(frogPos);
			}
			else if(GameStick.controlSelection == 16){
				MoveToGamestickSection(koalaPos);
			}
			else if(GameStick.controlSelection == 17){
				MoveToGamestickSection(hippoPos);
			}
			else if(GameStick.controlSelection == 18){
				MoveToGamestickSection(pandaPos);
			}
			else if(GameStick.controlSelection == 19){
				MoveToGamestickSection(yetiPos);
			}
			else if(GameStick.controlSelection == 20){
				MoveToGamestickSection(hipsterPos);
			}
			else if(GameStick.controlSelection == 21){
				MoveToGamestickSection(moustachePos);
			}
			else if(GameStick.controlSelection == 23){
				MoveToGamestickSection(coins1Pos);
			}
			else if(GameStick.controlSelection == 24){
				MoveToGamestickSection(coins2Pos);
			}
			else if(GameStick.controlSelection == 25){
				MoveToGamestickSection(coins3Pos);
			}
			else if(GameStick.controlSelection == 26){
				MoveToGamestickSection(coins4Pos);
			}
			else if(GameStick.controlSelection == 27){
				MoveToGamestickSection(coins5Pos);
			}
			
			GameControl.updateGamestickGlow = false;
		}
		else if(GameControl.updateGamestickShortcuts){
			DeselectStoreButtons();
			GameControl.menuStopAnimations = true;
		
			if(GameStick.controlSelectionShortcuts == 1){
				PowersShortcutGlow.renderer.enabled = true;
				UtilitiesShortcutGlow.renderer.enabled = false;
				CustomsShortcutGlow.renderer.enabled = false;
				InAppShortcutGlow.renderer.enabled = false;
			}
			else if(GameStick.controlSelectionShortcuts == 2){
				PowersShortcutGlow.renderer.enabled = false;
				UtilitiesShortcutGlow.renderer.enabled = true;
				CustomsShortcutGlow.renderer.enabled = false;
				InAppShortcutGlow.renderer.enabled = false;
			}
			else if(GameStick.controlSelectionShortcuts == 3){
				PowersShortcutGlow.renderer.enabled = false;
				UtilitiesShortcutGlow.renderer.enabled = false;
				CustomsShortcutGlow.renderer.enabled = true;
				InAppShortcutGlow.renderer.enabled = false;
			}
			else if(GameStick.controlSelectionShortcuts == 4){
				PowersShortcutGlow.renderer.enabled = false;
				UtilitiesShortcutGlow.renderer.enabled = false;
				CustomsShortcutGlow.renderer.enabled = false;
				InAppShortcutGlow.renderer.enabled = true;
			}
			
			GameControl.updateGamestickShortcuts = false;
		}
	}
}
