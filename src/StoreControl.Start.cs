/*
 * Start sets up the store screen when the scene loads. It marks the store as active in the shared
 * static GameControl state and loads this stage's utility mission values from PlayerPrefs. It then
 * shows the coin total, shows either in-app prices or an internet message, clears the static
 * button-press flags, starts or stops the music, works out the mission price from the saved set
 * flags and fills every price label. Finally it picks the closet scroll bounds and layout for the
 * device version. The four update calls at the end run after all of this state has been set.
 */
using UnityEngine;

public partial class StoreControl : MonoBehaviour
{
    private void Start()
    {
        // Shared static flags switch from loader to store, so any code reading GameControl sees
        // the store as the active screen.
        GameControl.loaderActive = false;
        GameControl.storeActive = true;
        // Mission texts are refreshed for the current language first, and then the mission data
        // itself is updated.
        GameControl.UpdateLanguageMissions();
        GameControl.UpdateMissions();
        // Stage 0 reads the Royal keys and stage 1 the Dragons keys. Any other stage leaves the
        // three utility mission values as they were. PlayerPrefs.GetInt returns 0 for a key that
        // was never saved.
        if (GameControl.selectedStage == 0)
        {
            GameControl.utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
            GameControl.utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
            GameControl.utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
        }
        else if (GameControl.selectedStage == 1)
        {
            GameControl.utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
            GameControl.utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
            GameControl.utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
        }
        // The "n0" format adds group separators and drops decimals, so 12345 shows as "12,345"
        // under an English culture. Commit pushes the changed text into the tk2d mesh.
        TotalCoins.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("TotalCoins").ToString("n0");
        TotalCoins.GetComponent<tk2dTextMesh>().Commit();
        // Live prices are shown only when billing is supported and the product list was received.
        // Otherwise, unless a GameStick is available, the buttons show an internet message and the
        // restore button is both restyled and given no collider, so it can't be tapped. With a
        // GameStick and no billing, neither branch runs.
        if (!GameControl.androidBillingSupported || !GameControl.productsSuccessfullyReceived)
        {
            if (!GameControl.gamestickAvailable)
            {
                this.UpdateInAppButtonTextInternetMessage();
                this.RestoreButton.GetComponent<tk2dSpriteAnimator>().Play("RestorePurchasesDisabled");
                this.RestoreButton.collider.enabled = false;
            }
        }
        else
        {
            this.UpdateInAppButtonTextPrices();
        }

        // These press flags are static, so they outlive the scene. Clearing them here stops a
        // press left set on an earlier visit from acting on this one.
        StoreControl.speedUpRescueButtonPressed = false;
        StoreControl.speedUpRescueButtonUnpressed = false;
        StoreControl.inAppOneButtonPressed = false;
        StoreControl.inAppOneButtonUnpressed = false;
        StoreControl.inAppTwoButtonPressed = false;
        StoreControl.inAppTwoButtonUnpressed = false;
        StoreControl.inAppThreeButtonPressed = false;
        StoreControl.inAppThreeButtonUnpressed = false;
        StoreControl.inAppFourButtonPressed = false;
        StoreControl.inAppFourButtonUnpressed = false;
        StoreControl.inAppFiveButtonPressed = false;
        StoreControl.inAppFiveButtonUnpressed = false;
        // Music plays, looped, only when buttonSoundOnOff is 1 and is stopped when it is 0; any
        // other value leaves the audio source untouched. The Dragons Temple clip is chosen only
        // when the stage is 1 and UnlockChina is 2. Stage 0, or any UnlockChina value other than
        // 2, selects the Royal Castle clip.
        if (GameControl.buttonSoundOnOff == 1)
        {
            this.audio.loop = true;
            if (GameControl.selectedStage == 0 || PlayerPrefs.GetInt("UnlockChina") != 2)
                this.audio.clip = this.RoyaCastlelSound;
            else if (GameControl.selectedStage == 1 && PlayerPrefs.GetInt("UnlockChina") == 2)
                this.audio.clip = this.DragonsTempleSound;
            else if (GameControl.selectedStage == 2)
                this.audio.clip = this.RoyaCastlelSound;
            this.audio.Play();
        }
        else if (GameControl.buttonSoundOnOff == 0)
            this.audio.Stop();
        // The first Set flag equal to 1, checked from Set1 upward, fixes the price at 500 times
        // the set number. If only Set3 is 1 the price is 1500. If Set2 and Set5 are both 1, Set2
        // wins and the price is 1000. If no flag is 1, missionPrice keeps its previous static
        // value.
        if (GameControl.selectedStage == 0)
        {
            if (PlayerPrefs.GetInt("MissionRoyalSet1") == 1)
                StoreControl.missionPrice = 500;
            else if (PlayerPrefs.GetInt("MissionRoyalSet2") == 1)
                StoreControl.missionPrice = 1000;
            else if (PlayerPrefs.GetInt("MissionRoyalSet3") == 1)
                StoreControl.missionPrice = 1500;
            else if (PlayerPrefs.GetInt("MissionRoyalSet4") == 1)
                StoreControl.missionPrice = 2000;
            else if (PlayerPrefs.GetInt("MissionRoyalSet5") == 1)
                StoreControl.missionPrice = 2500;
            else if (PlayerPrefs.GetInt("MissionRoyalSet6") == 1)
                StoreControl.missionPrice = 3000;
            else if (PlayerPrefs.GetInt("MissionRoyalSet7") == 1)
                StoreControl.missionPrice = 3500;
            else if (PlayerPrefs.GetInt("MissionRoyalSet8") == 1)
                StoreControl.missionPrice = 4000;
            else if (PlayerPrefs.GetInt("MissionRoyalSet9") == 1)
                StoreControl.missionPrice = 4500;
            else if (PlayerPrefs.GetInt("MissionRoyalSet10") == 1)
                StoreControl.missionPrice = 5000;
        }
        else if (GameControl.selectedStage == 1)
        {
            // This is the same ladder as for stage 0, read from the China keys for stage 1.
            if (PlayerPrefs.GetInt("MissionChinaSet1") == 1)
                StoreControl.missionPrice = 500;
            else if (PlayerPrefs.GetInt("MissionChinaSet2") == 1)
                StoreControl.missionPrice = 1000;
            else if (PlayerPrefs.GetInt("MissionChinaSet3") == 1)
                StoreControl.missionPrice = 1500;
            else if (PlayerPrefs.GetInt("MissionChinaSet4") == 1)
                StoreControl.missionPrice = 2000;
            else if (PlayerPrefs.GetInt("MissionChinaSet5") == 1)
                StoreControl.missionPrice = 2500;
            else if (PlayerPrefs.GetInt("MissionChinaSet6") == 1)
                StoreControl.missionPrice = 3000;
            else if (PlayerPrefs.GetInt("MissionChinaSet7") == 1)
                StoreControl.missionPrice = 3500;
            else if (PlayerPrefs.GetInt("MissionChinaSet8") == 1)
                StoreControl.missionPrice = 4000;
            else if (PlayerPrefs.GetInt("MissionChinaSet9") == 1)
                StoreControl.missionPrice = 4500;
            else if (PlayerPrefs.GetInt("MissionChinaSet10") == 1)
                StoreControl.missionPrice = 5000;
        }
        // All three mission slots show the single missionPrice worked out above.
        this.missionOnePriceText.GetComponent<tk2dTextMesh>().text = StoreControl.missionPrice.ToString("n0");
        this.missionTwoPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.missionPrice.ToString("n0");
        this.missionThreePriceText.GetComponent<tk2dTextMesh>().text = StoreControl.missionPrice.ToString("n0");
        // Character, social and coin-pack labels come straight from static price fields, and each
        // uses the same n0 grouping.
        this.squirrelPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.squirrelPrice.ToString("n0");
        this.pigPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.pigPrice.ToString("n0");
        this.frogPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.frogPrice.ToString("n0");
        this.koalaPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.koalaPrice.ToString("n0");
        this.hippoPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.hippoPrice.ToString("n0");
        this.pandaPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.pandaPrice.ToString("n0");
        this.yetiPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.yetiPrice.ToString("n0");
        this.hipsterPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.hipsterPrice.ToString("n0");
        this.moustachePriceText.GetComponent<tk2dTextMesh>().text = StoreControl.moustachePrice.ToString("n0");
        this.facebookPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.facebookPrice.ToString("n0");
        this.twitterPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.twitterPrice.ToString("n0");
        this.inAppOneCoinsPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.inAppOnePurchase.ToString("n0");
        this.inAppTwoCoinsPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.inAppTwoPurchase.ToString("n0");
        this.inAppThreeCoinsPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.inAppThreePurchase.ToString("n0");
        this.inAppFourCoinsPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.inAppFourPurchase.ToString("n0");
        this.inAppFiveCoinsPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.inAppFivePurchase.ToString("n0");
        // All four memories slots share one memoriesPrice.
        this.memoriesOnePriceText.GetComponent<tk2dTextMesh>().text = StoreControl.memoriesPrice.ToString("n0");
        this.memoriesTwoPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.memoriesPrice.ToString("n0");
        this.memoriesThreePriceText.GetComponent<tk2dTextMesh>().text = StoreControl.memoriesPrice.ToString("n0");
        this.memoriesFourPriceText.GetComponent<tk2dTextMesh>().text = StoreControl.memoriesPrice.ToString("n0");
        // On any device version other than 0, the shortcut glows and the in-app shortcut are
        // hidden.
        if (GameControl.deviceVersion != 0)
        {
            this.PowersShortcutGlow.renderer.enabled = false;
            this.UtilitiesShortcutGlow.renderer.enabled = false;
            this.CustomsShortcutGlow.renderer.enabled = false;
            this.inAppShortcut.renderer.enabled = false;
            this.InAppShortcutGlow.renderer.enabled = false;
            if (GameControl.gamestickAvailable)
            {
                // Under GameStick, control selection is set to 1 and each store item gets a fixed
                // vertical closet position. Positions mostly step by 0.9; the gaps before revive
                // and squirrel are 1.4, and speedUpRescue and shield share 0.
                GameStick.controlSelection = 1;
                this.speedUpRescuePos = 0.0f;
                this.shieldPos = 0.0f;
                this.sweetPos = 0.9f;
                this.cannonPos = 1.8f;
                this.luckyPos = 2.7f;
                this.superPos = 3.6f;
                this.magnetPos = 4.5f;
                this.revivePos = 5.9f;
                this.headStartPos = 6.8f;
                this.superHeadStartPos = 7.7f;
                this.mission1Pos = 8.6f;
                this.mission2Pos = 9.5f;
                this.mission3Pos = 10.4f;
                this.squirrelPos = 11.8f;
                this.pigPos = 12.7f;
                this.frogPos = 13.6f;
                this.koalaPos = 14.5f;
                this.hippoPos = 15.4f;
                this.pandaPos = 16.3f;
                this.yetiPos = 17.2f;
                this.hipsterPos = 18.1f;
                this.moustachePos = 18.6f;
                // The touch back button is hidden and loses its collider, so it can't be pressed
                // while a GameStick drives the store.
                this.ButtonBack.renderer.enabled = false;
                this.ButtonBack.collider.enabled = false;
            }
            else if (GameControl.deviceVersion != 0)
            {
                // Without a GameStick, every renderer under the GameStick back button is hidden.
                // GetComponentsInChildren also returns the root's own Transform, so the root is
                // hidden too.
                foreach (Transform componentsInChild in this.ButtonBackGamestick.GetComponentsInChildren<Transform>())
                    componentsInChild.renderer.enabled = false;
            }
        }
        // Each device version gets its own closet scroll range and section jump targets.
        // maxClosetPosition is the top (0 or 0.1) and minClosetPosition the furthest point, for
        // example 14.53 on version 0 against 29.05 on version 1. The closet always starts at
        // powersPos. A version not listed keeps whatever values the fields already hold.
        switch (GameControl.deviceVersion)
        {
            case 0:
                this.maxClosetPosition = 0.0f;
                this.minClosetPosition = 14.53f;
                this.powersPos = 0.0f;
                this.utilitiesPos = 3.48f;
                this.customsPos = 6.43f;
                this.inAppPos = 11.88f;
                this.freeCoinsPos = 0.0f;
                this.ActiveCloset.transform.position = new Vector3(this.ActiveCloset.transform.position.x, this.powersPos, this.ActiveCloset.transform.position.z);
                break;
            case 1:
                this.maxClosetPosition = 0.0f;
                this.minClosetPosition = 29.05f;
                this.powersPos = 0.0f;
                this.utilitiesPos = 6.97f;
                this.customsPos = 12.87f;
                this.inAppPos = 23.77f;
                this.freeCoinsPos = 0.0f;
                this.ActiveCloset.transform.position = new Vector3(this.ActiveCloset.transform.position.x, this.powersPos, this.ActiveCloset.transform.position.z);
                // The deviceVersion5 layout rescales the background, shifts the shortcuts, Barbas,
                // back button and coin area, and moves the closet to x 0.15. Under GameStick the
                // closet sits at speedUpRescuePos, set to 0 above; otherwise it sits at powersPos.
                if (GameControl.deviceVersion5)
                {
                    this.StoreBackground.localScale = new Vector3(0.4f, 0.3f, 0.3f);
                    this.StoreBackground.localPosition = new Vector3(0.0f, -0.3f, 1f);
                    this.Shortcuts.localPosition = new Vector3(0.03f, this.Shortcuts.localPosition.y, this.Shortcuts.localPosition.z);
                    this.Barbas.position = new Vector3(-0.6f, this.Barbas.position.y, this.Barbas.position.z);
                    this.ButtonBack.position = new Vector3(-1.55f, this.ButtonBack.position.y, this.ButtonBack.position.z);
                    this.TotalCoinsArea.position = new Vector3(-1.2f, this.TotalCoinsArea.position.y, this.TotalCoinsArea.position.z);
                    if (GameControl.gamestickAvailable)
                        this.ActiveCloset.transform.position = new Vector3(0.15f, this.speedUpRescuePos, this.ActiveCloset.transform.position.z);
                    else
                        this.ActiveCloset.transform.position = new Vector3(0.15f, this.powersPos, this.ActiveCloset.transform.position.z);
                }
                break;
            // Version 2 offsets the top and powers position to 0.1, and its section targets sit
            // slightly past version 1's.
            case 2:
                this.maxClosetPosition = 0.1f;
                this.minClosetPosition = 28.91f;
                this.powersPos = 0.1f;
                this.utilitiesPos = 7.12f;
                this.customsPos = 13f;
                this.inAppPos = 23.9f;
                this.freeCoinsPos = 0.0f;
                this.ActiveCloset.transform.position = new Vector3(this.ActiveCloset.transform.position.x, this.powersPos, this.ActiveCloset.transform.position.z);
                break;
        }
        // These refresh calls come last, after prices, texts and closet positions are all in
        // place.
        this.UpdateActiveMissionsText();
        this.UpdateStoreTexts();
        this.UpdateTextData();
        this.UpdateStoreInformation();
    }
}
