/*
 * Caches Transform references to the store screen's UI nodes once, when Unity calls Awake, by
 * looking them up with slash-separated paths under this object. It first resolves the shared
 * nodes. It then picks one closet subtree from GameControl.gamestickAvailable and
 * GameControl.deviceVersion, destroys the unused closets, and stores the kept name in closet.
 * Every item lookup after that is built as closet plus a relative path, so closet must be set
 * before them. When deviceVersion is not 0, it also caches the glow nodes, the B-button nodes and
 * the scene's objects tagged StoreButton.
 */
using UnityEngine;

public partial class StoreControl : MonoBehaviour {
	/// <summary>
	/// Awake runs before any Start in the scene, so code in this class that reads these fields from
	/// Start onward sees them assigned. A path that does not match the hierarchy leaves its field
	/// null instead of throwing, so a renamed node only shows up when that field is used.
	/// </summary>
	void Awake () {
		// FindChild is the older name for the same lookup as Find. Both search only below this
		// transform and return null when no node matches the path.
		StoreBackground = transform.FindChild ("Background");
		Barbas = transform.FindChild ("Barbas");
		ButtonBack = transform.FindChild ("ButtonBack");
		// This node is resolved by its path under iOSCloset before the closet selection below,
		// which destroys an object named iOSCloset in both branches.
		RestoreButton = transform.FindChild("iOSCloset/RestoreButton");
		
		// A path such as Flag/Title takes one child name per segment, so Title must sit directly
		// under a direct child named Flag.
		FlagTitle = transform.Find("Flag/Title");
		TotalCoinsArea = transform.Find("TotalCoins");
		// The outer and inner nodes are both named TotalCoins; the two-segment path selects the
		// inner one, while the line above takes the outer one as the area.
		TotalCoins = transform.Find("TotalCoins/TotalCoins");
		
		// The Shortcuts nodes are not under any closet, so they resolve the same on every platform
		// and do not depend on closet.
		Shortcuts = transform.Find("Shortcuts");
		
		// With gamestickAvailable set, GamestickCloset is kept and AndroidCloset and iOSCloset are
		// destroyed; otherwise AndroidCloset is kept. GameObject.Find searches the whole scene by
		// name and returns only active objects, so an inactive closet gives null here.
		if (GameControl.gamestickAvailable) {
			AndroidCloset = GameObject.Find ("AndroidCloset");
			// Unity's Destroy takes effect at the end of the current frame, so the destroyed
			// closets still exist while the rest of this method runs.
			Destroy(AndroidCloset);
			iOSCloset = GameObject.Find ("iOSCloset");
			Destroy(iOSCloset);
			ActiveCloset = GameObject.Find ("GamestickCloset");
			// closet becomes the first segment of every item path below, for example
			// GamestickCloset/Powers/1Shield/Bubble.
			closet = "GamestickCloset";
		} else {
			// In this branch GamestickCloset is destroyed only when deviceVersion is not 0. With
			// deviceVersion 0 it is left in the scene, and AndroidCloset is still the one kept.
			if(GameControl.deviceVersion != 0) {
				GamestickCloset = GameObject.Find ("GamestickCloset");
				Destroy(GamestickCloset);	
			}
			iOSCloset = GameObject.Find ("iOSCloset");
			Destroy(iOSCloset);
			ActiveCloset = GameObject.Find ("AndroidCloset");
			// Example: gamestickAvailable false and deviceVersion 2 destroy GamestickCloset and
			// iOSCloset and keep AndroidCloset, which makes the shield bubble path
			// AndroidCloset/Powers/1Shield/Bubble.
			closet = "AndroidCloset";
		}
		//Powers
		speedUpRescueImage = transform.Find (closet+"/Powers/0SpeedupRescue/Image");
		// These lookups are relative to this transform, so they succeed only when the kept closet
		// is a direct child of this object. GameObject.Find above matched it by name anywhere in
		// the scene.
		speedUpRescueButton = transform.Find (closet+"/Powers/0SpeedupRescue/Button");
		speedUpRescueButtonText = transform.Find (closet+"/Powers/0SpeedupRescue/ButtonText");
		// Unlike the other powers, the 0SpeedupRescue entry has an Image and a DescriptionText
		// node and no Bubble or Level nodes.
		speedUpRescueDescription = transform.Find (closet+"/Powers/0SpeedupRescue/DescriptionText");
		speedUpRescuePriceText = transform.Find (closet+"/Powers/0SpeedupRescue/ItemPrice");
		speedUpRescueSoldOut = transform.Find (closet+"/Powers/0SpeedupRescue/SoldOutTitle");
		speedUpRescueTitle = transform.Find (closet+"/Powers/0SpeedupRescue/TitleText");
		powersTitle = transform.Find (closet+"/Powers/PowersTitle/Title");
		// The section shortcut is looked up under Shortcuts, not under closet, so it is the same
		// node whichever closet was kept.
		powersShortcut = transform.Find ("Shortcuts/PowersShortcut");
		
		// Each remaining power uses the same child layout: Bubble, Button, ButtonText, TitleText,
		// Level1 to Level4, ItemPrice and SoldOutTitle. The folders run from 1Shield to 6Magnet,
		// and renaming one in the scene means changing every path in its group.
		shieldBubble = transform.Find (closet+"/Powers/1Shield/Bubble");
		shieldButton = transform.Find(closet+"/Powers/1Shield/Button");
		shieldButtonText = transform.Find(closet+"/Powers/1Shield/ButtonText");
		shieldTitle = transform.Find(closet+"/Powers/1Shield/TitleText");
		// The four levels are held as four separate fields per power, each with its own lookup.
		shieldLevel1 = transform.Find (closet+"/Powers/1Shield/Level1");
		shieldLevel2 = transform.Find (closet+"/Powers/1Shield/Level2");
		shieldLevel3 = transform.Find (closet+"/Powers/1Shield/Level3");
		shieldLevel4 = transform.Find (closet+"/Powers/1Shield/Level4");
		shieldPriceText = transform.Find(closet+"/Powers/1Shield/ItemPrice");
		shieldSoldOut = transform.Find(closet+"/Powers/1Shield/SoldOutTitle");
		
		sweetBubble = transform.Find (closet+"/Powers/2Sweet/Bubble");
		sweetButton = transform.Find(closet+"/Powers/2Sweet/Button");
		sweetButtonText = transform.Find(closet+"/Powers/2Sweet/ButtonText");
		sweetTitle = transform.Find(closet+"/Powers/2Sweet/TitleText");
		sweetLevel1 = transform.Find (closet+"/Powers/2Sweet/Level1");
		sweetLevel2 = transform.Find (closet+"/Powers/2Sweet/Level2");
		sweetLevel3 = transform.Find (closet+"/Powers/2Sweet/Level3");
		sweetLevel4 = transform.Find (closet+"/Powers/2Sweet/Level4");
		sweetPriceText = transform.Find(closet+"/Powers/2Sweet/ItemPrice");
		sweetSoldOut = transform.Find(closet+"/Powers/2Sweet/SoldOutTitle");
		
		cannonBubble = transform.Find (closet+"/Powers/3Cannon/Bubble");
		cannonButton = transform.Find(closet+"/Powers/3Cannon/Button");
		cannonButtonText = transform.Find(closet+"/Powers/3Cannon/ButtonText");
		cannonTitle = transform.Find(closet+"/Powers/3Cannon/TitleText");
		cannonLevel1 = transform.Find (closet+"/Powers/3Cannon/Level1");
		cannonLevel2 = transform.Find (closet+"/Powers/3Cannon/Level2");
		cannonLevel3 = transform.Find (closet+"/Powers/3Cannon/Level3");
		cannonLevel4 = transform.Find (closet+"/Powers/3Cannon/Level4");
		cannonPriceText = transform.Find(closet+"/Powers/3Cannon/ItemPrice");
		cannonSoldOut = transform.Find(closet+"/Powers/3Cannon/SoldOutTitle");
		
		luckyBubble = transform.Find (closet+"/Powers/4Lucky/Bubble");
		luckyButton = transform.Find(closet+"/Powers/4Lucky/Button");
		luckyButtonText = transform.Find(closet+"/Powers/4Lucky/ButtonText");
		luckyTitle = transform.Find(closet+"/Powers/4Lucky/TitleText");
		luckyLevel1 = transform.Find (closet+"/Powers/4Lucky/Level1");
		luckyLevel2 = transform.Find (closet+"/Powers/4Lucky/Level2");
		luckyLevel3 = transform.Find (closet+"/Powers/4Lucky/Level3");
		luckyLevel4 = transform.Find (closet+"/Powers/4Lucky/Level4");
		luckyPriceText = transform.Find(closet+"/Powers/4Lucky/ItemPrice");
		luckySoldOut = transform.Find(closet+"/Powers/4Lucky/SoldOutTitle");
		
		superBubble = transform.Find (closet+"/Powers/5Super/Bubble");
		superButton = transform.Find (closet+"/Powers/5Super/Button");
		superButtonText = transform.Find(closet+"/Powers/5Super/ButtonText");
		superTitle = transform.Find(closet+"/Powers/5Super/TitleText");
		superLevel1 = transform.Find (closet+"/Powers/5Super/Level1");
		superLevel2 = transform.Find (closet+"/Powers/5Super/Level2");
		superLevel3 = transform.Find (closet+"/Powers/5Super/Level3");
		superLevel4 = transform.Find (closet+"/Powers/5Super/Level4");
		superPriceText = transform.Find(closet+"/Powers/5Super/ItemPrice");
		superSoldOut = transform.Find(closet+"/Powers/5Super/SoldOutTitle");
		
		magnetBubble = transform.Find (closet+"/Powers/6Magnet/Bubble");
		magnetButton = transform.Find(closet+"/Powers/6Magnet/Button");
		magnetButtonText = transform.Find(closet+"/Powers/6Magnet/ButtonText");
		magnetTitle = transform.Find(closet+"/Powers/6Magnet/TitleText");
		magnetLevel1 = transform.Find (closet+"/Powers/6Magnet/Level1");
		magnetLevel2 = transform.Find (closet+"/Powers/6Magnet/Level2");
		magnetLevel3 = transform.Find (closet+"/Powers/6Magnet/Level3");
		magnetLevel4 = transform.Find (closet+"/Powers/6Magnet/Level4");
		magnetPriceText = transform.Find(closet+"/Powers/6Magnet/ItemPrice");
		magnetSoldOut = transform.Find(closet+"/Powers/6Magnet/SoldOutTitle");
		
		//Customs
		customsTitle = transform.Find (closet+"/Customs/CustomsTitle/Title");
		// Like powersShortcut, this resolves under Shortcuts. The Utilities and InApp sections
		// follow the same pattern, while FreeCoins and Memories have no shortcut lookup.
		customsShortcut = transform.Find ("Shortcuts/CustomsShortcut");
		
		// Customs items have Button, ButtonText, DescriptionText, ItemPrice, SoldOutTitle and
		// TitleText, with no Bubble or Level nodes. Their folders run from 1Squirrel to
		// 9Moustache.
		squirrelButton = transform.Find (closet+"/Customs/1Squirrel/Button");
		squirrelButtonText = transform.Find(closet+"/Customs/1Squirrel/ButtonText");
		squirrelDescription = transform.Find(closet+"/Customs/1Squirrel/DescriptionText");
		squirrelPriceText = transform.Find(closet+"/Customs/1Squirrel/ItemPrice");
		squirrelSoldOut = transform.Find(closet+"/Customs/1Squirrel/SoldOutTitle");
		squirrelTitle = transform.Find(closet+"/Customs/1Squirrel/TitleText");
		
		pigButton = transform.Find (closet+"/Customs/2Pig/Button");
		pigButtonText = transform.Find(closet+"/Customs/2Pig/ButtonText");
		pigDescription = transform.Find(closet+"/Customs/2Pig/DescriptionText");
		pigPriceText = transform.Find(closet+"/Customs/2Pig/ItemPrice");
		pigSoldOut = transform.Find(closet+"/Customs/2Pig/SoldOutTitle");
		pigTitle = transform.Find(closet+"/Customs/2Pig/TitleText");
		
		frogButton = transform.Find (closet+"/Customs/3Frog/Button");
		frogButtonText = transform.Find(closet+"/Customs/3Frog/ButtonText");
		frogDescription = transform.Find(closet+"/Customs/3Frog/DescriptionText");
		frogPriceText = transform.Find(closet+"/Customs/3Frog/ItemPrice");
		frogSoldOut = transform.Find(closet+"/Customs/3Frog/SoldOutTitle");
		frogTitle = transform.Find(closet+"/Customs/3Frog/TitleText");
		
		koalaButton = transform.Find (closet+"/Customs/4Koala/Button");
		koalaButtonText = transform.Find(closet+"/Customs/4Koala/ButtonText");
		koalaDescription = transform.Find(closet+"/Customs/4Koala/DescriptionText");
		koalaPriceText = transform.Find(closet+"/Customs/4Koala/ItemPrice");
		koalaSoldOut = transform.Find(closet+"/Customs/4Koala/SoldOutTitle");
		koalaTitle = transform.Find(closet+"/Customs/4Koala/TitleText");
		
		hippoButton = transform.Find (closet+"/Customs/5Hippo/Button");
		hippoButtonText = transform.Find(closet+"/Customs/5Hippo/ButtonText");
		hippoDescription = transform.Find(closet+"/Customs/5Hippo/DescriptionText");
		hippoPriceText = transform.Find(closet+"/Customs/5Hippo/ItemPrice");
		hippoSoldOut = transform.Find(closet+"/Customs/5Hippo/SoldOutTitle");
		hippoTitle = transform.Find(closet+"/Customs/5Hippo/TitleText");
		
		pandaButton = transform.Find (closet+"/Customs/6Panda/Button");
		pandaButtonText = transform.Find(closet+"/Customs/6Panda/ButtonText");
		pandaDescription = transform.Find(closet+"/Customs/6Panda/DescriptionText");
		pandaPriceText = transform.Find(closet+"/Customs/6Panda/ItemPrice");
		pandaSoldOut = transform.Find(closet+"/Customs/6Panda/SoldOutTitle");
		pandaTitle = transform.Find(closet+"/Customs/6Panda/TitleText");
		
		yetiButton = transform.Find (closet+"/Customs/7Yeti/Button");
		yetiButtonText = transform.Find(closet+"/Customs/7Yeti/ButtonText");
		yetiDescription = transform.Find(closet+"/Customs/7Yeti/DescriptionText");
		yetiPriceText = transform.Find(closet+"/Customs/7Yeti/ItemPrice");
		yetiSoldOut = transform.Find(closet+"/Customs/7Yeti/SoldOutTitle");
		yetiTitle = transform.Find(closet+"/Customs/7Yeti/TitleText");
		
		hipsterButton = transform.Find (closet+"/Customs/8Hipster/Button");
		hipsterButtonText = transform.Find(closet+"/Customs/8Hipster/ButtonText");
		hipsterDescription = transform.Find(closet+"/Customs/8Hipster/DescriptionText");
		hipsterPriceText = transform.Find(closet+"/Customs/8Hipster/ItemPrice");
		hipsterSoldOut = transform.Find(closet+"/Customs/8Hipster/SoldOutTitle");
		hipsterTitle = transform.Find(closet+"/Customs/8Hipster/TitleText");
		
		moustacheButton = transform.Find (closet+"/Customs/9Moustache/Button");
		moustacheButtonText = transform.Find(closet+"/Customs/9Moustache/ButtonText");
		moustacheDescription = transform.Find(closet+"/Customs/9Moustache/DescriptionText");
		moustachePriceText = transform.Find(closet+"/Customs/9Moustache/ItemPrice");
		moustacheSoldOut = transform.Find(closet+"/Customs/9Moustache/SoldOutTitle");
		moustacheTitle = transform.Find(closet+"/Customs/9Moustache/TitleText");

		//Utilities
		utilitiesTitle = transform.Find (closet+"/Utilities/UtilitiesTitle/Title");
		utilitiesShortcut = transform.Find ("Shortcuts/UtilitiesShortcut");
		
		// The first three utilities also resolve a CountText node, which the mission entries from
		// 4Mission1 to 6Mission3 do not have.
		reviveButton = transform.Find (closet+"/Utilities/1Revive/Button");
		reviveButtonText = transform.Find(closet+"/Utilities/1Revive/ButtonText");
		reviveCount = transform.Find(closet+"/Utilities/1Revive/CountText");
		reviveDescription = transform.Find(closet+"/Utilities/1Revive/DescriptionText");
		revivePriceText = transform.Find(closet+"/Utilities/1Revive/ItemPrice");
		reviveSoldOut = transform.Find(closet+"/Utilities/1Revive/SoldOutTitle");
		reviveTitle = transform.Find(closet+"/Utilities/1Revive/TitleText");
		
		headStartButton = transform.Find (closet+"/Utilities/2HeadStart/Button");
		headStartButtonText = transform.Find(closet+"/Utilities/2HeadStart/ButtonText");
		headStartCount = transform.Find(closet+"/Utilities/2HeadStart/CountText");
		headStartDescription = transform.Find(closet+"/Utilities/2HeadStart/DescriptionText");
		headStartPriceText = transform.Find(closet+"/Utilities/2HeadStart/ItemPrice");
		headStartSoldOut = transform.Find(closet+"/Utilities/2HeadStart/SoldOutTitle");
		headStartTitle = transform.Find(closet+"/Utilities/2HeadStart/TitleText");
		
		superHeadStartButton = transform.Find (closet+"/Utilities/3SuperHeadStart/Button");
		superHeadStartButtonText = transform.Find(closet+"/Utilities/3SuperHeadStart/ButtonText");
		superHeadStartCount = transform.Find(closet+"/Utilities/3SuperHeadStart/CountText");
		superHeadStartDescription = transform.Find(closet+"/Utilities/3SuperHeadStart/DescriptionText");
		superHeadStartPriceText = transform.Find(closet+"/Utilities/3SuperHeadStart/ItemPrice");
		superHeadStartSoldOut = transform.Find(closet+"/Utilities/3SuperHeadStart/SoldOutTitle");
		superHeadStartTitle = transform.Find(closet+"/Utilities/3SuperHeadStart/TitleText");
		
		// The three mission entries use the same six child names as the Customs items.
		missionOneButton = transform.Find (closet+"/Utilities/4Mission1/Button");
		missionOneButtonText = transform.Find(closet+"/Utilities/4Mission1/ButtonText");
		missionOneDescription = transform.Find(closet+"/Utilities/4Mission1/DescriptionText");
		missionOnePriceText = transform.Find(closet+"/Utilities/4Mission1/ItemPrice");
		missionOneSoldOut = transform.Find(closet+"/Utilities/4Mission1/SoldOutTitle");
		missionOneTitle = transform.Find(closet+"/Utilities/4Mission1/TitleText");
		
		missionTwoButton = transform.Find (closet+"/Utilities/5Mission2/Button");
		missionTwoButtonText = transform.Find(closet+"/Utilities/5Mission2/ButtonText");
		missionTwoDescription = transform.Find(closet+"/Utilities/5Mission2/DescriptionText");
		missionTwoPriceText = transform.Find(closet+"/Utilities/5Mission2/ItemPrice");
		missionTwoSoldOut = transform.Find(closet+"/Utilities/5Mission2/SoldOutTitle");
		missionTwoTitle = transform.Find(closet+"/Utilities/5Mission2/TitleText");
		
		missionThreeButton = transform.Find (closet+"/Utilities/6Mission3/Button");
		missionThreeButtonText = transform.Find(closet+"/Utilities/6Mission3/ButtonText");
		missionThreeDescription = transform.Find(closet+"/Utilities/6Mission3/DescriptionText");
		missionThreePriceText = transform.Find(closet+"/Utilities/6Mission3/ItemPrice");
		missionThreeSoldOut = transform.Find(closet+"/Utilities/6Mission3/SoldOutTitle");
		missionThreeTitle = transform.Find(closet+"/Utilities/6Mission3/TitleText");
	
		//FreeCoins
		freeCoinsTitle = transform.Find (closet+"/FreeCoins/FreeCoinsTitle/Title");
		
		// FreeCoins entries resolve only Button, ButtonText and ItemPrice. This method caches no
		// sold-out, description or title node for them.
		facebookButton = transform.Find (closet+"/FreeCoins/Facebook/Button");
		facebookButtonText = transform.Find(closet+"/FreeCoins/Facebook/ButtonText");
		facebookPriceText = transform.Find(closet+"/FreeCoins/Facebook/ItemPrice");
		
		twitterButton = transform.Find (closet+"/FreeCoins/Twitter/Button");
		twitterButtonText = transform.Find(closet+"/FreeCoins/Twitter/ButtonText");
		twitterPriceText = transform.Find(closet+"/FreeCoins/Twitter/ItemPrice");
		
		//InAppCoins
		inAppTitle = transform.Find (closet+"/InApp/InAppTitle/Title");
		inAppShortcut = transform.Find ("Shortcuts/InAppShortcut");
		
		inAppOneButton = transform.Find (closet+"/InApp/Coins1/Button");
		inAppOneButtonText = transform.Find(closet+"/InApp/Coins1/ButtonText");
		// Coin packs resolve a CoinsPriceTitle node in addition to ItemPrice, and no SoldOutTitle
		// or DescriptionText. Their folders are named Coins1 to Coins5, with no leading digit.
		inAppOneCoinsPriceText = transform.Find(closet+"/InApp/Coins1/CoinsPriceTitle");
		inAppOnePriceText = transform.Find(closet+"/InApp/Coins1/ItemPrice");
		inAppOneTitleText = transform.Find(closet+"/InApp/Coins1/TitleText");
		
		inAppTwoButton = transform.Find (closet+"/InApp/Coins2/Button");
		inAppTwoButtonText = transform.Find(closet+"/InApp/Coins2/ButtonText");
		inAppTwoCoinsPriceText = transform.Find(closet+"/InApp/Coins2/CoinsPriceTitle");
		inAppTwoPriceText = transform.Find(closet+"/InApp/Coins2/ItemPrice");
		inAppTwoTitleText = transform.Find(closet+"/InApp/Coins2/TitleText");
		
		inAppThreeButton = transform.Find (closet+"/InApp/Coins3/Button");
		inAppThreeButtonText = transform.Find(closet+"/InApp/Coins3/ButtonText");
		inAppThreeCoinsPriceText = transform.Find(closet+"/InApp/Coins3/CoinsPriceTitle");
		inAppThreePriceText = transform.Find(closet+"/InApp/Coins3/ItemPrice");
		inAppThreeTitleText = transform.Find(closet+"/InApp/Coins3/TitleText");
		
		inAppFourButton = transform.Find (closet+"/InApp/Coins4/Button");
		inAppFourButtonText = transform.Find(closet+"/InApp/Coins4/ButtonText");
		inAppFourCoinsPriceText = transform.Find(closet+"/InApp/Coins4/CoinsPriceTitle");
		inAppFourPriceText = transform.Find(closet+"/InApp/Coins4/ItemPrice");
		inAppFourTitleText = transform.Find(closet+"/InApp/Coins4/TitleText");
		
		inAppFiveButton = transform.Find (closet+"/InApp/Coins5/Button");
		inAppFiveButtonText = transform.Find(closet+"/InApp/Coins5/ButtonText");
		inAppFiveCoinsPriceText = transform.Find(closet+"/InApp/Coins5/CoinsPriceTitle");
		inAppFivePriceText = transform.Find(closet+"/InApp/Coins5/ItemPrice");
		inAppFiveTitleText = transform.Find(closet+"/InApp/Coins5/TitleText");
		
		//Memories
		memoriesTitle = transform.Find (closet+"/Memories/MemoriesTitle/Title");
		
		// Memories entries use the same six child names as the Customs items, in folders Memories1
		// to Memories4.
		memoriesOneButton = transform.Find (closet+"/Memories/Memories1/Button");
		memoriesOneButtonText = transform.Find(closet+"/Memories/Memories1/ButtonText");
		memoriesOneDescription = transform.Find(closet+"/Memories/Memories1/DescriptionText");
		memoriesOnePriceText = transform.Find(closet+"/Memories/Memories1/ItemPrice");
		memoriesOneSoldOut = transform.Find(closet+"/Memories/Memories1/SoldOutTitle");
		memoriesOneTitle = transform.Find(closet+"/Memories/Memories1/TitleText");
		
		memoriesTwoButton = transform.Find (closet+"/Memories/Memories2/Button");
		memoriesTwoButtonText = transform.Find(closet+"/Memories/Memories2/ButtonText");
		memoriesTwoDescription = transform.Find(closet+"/Memories/Memories2/DescriptionText");
		memoriesTwoPriceText = transform.Find(closet+"/Memories/Memories2/ItemPrice");
		memoriesTwoSoldOut = transform.Find(closet+"/Memories/Memories2/SoldOutTitle");
		memoriesTwoTitle = transform.Find(closet+"/Memories/Memories2/TitleText");
		
		memoriesThreeButton = transform.Find (closet+"/Memories/Memories3/Button");
		memoriesThreeButtonText = transform.Find(closet+"/Memories/Memories3/ButtonText");
		memoriesThreeDescription = transform.Find(closet+"/Memories/Memories3/DescriptionText");
		memoriesThreePriceText = transform.Find(closet+"/Memories/Memories3/ItemPrice");
		memoriesThreeSoldOut = transform.Find(closet+"/Memories/Memories3/SoldOutTitle");
		memoriesThreeTitle = transform.Find(closet+"/Memories/Memories3/TitleText");
		
		memoriesFourButton = transform.Find (closet+"/Memories/Memories4/Button");
		memoriesFourButtonText = transform.Find(closet+"/Memories/Memories4/ButtonText");
		memoriesFourDescription = transform.Find(closet+"/Memories/Memories4/DescriptionText");
		memoriesFourPriceText = transform.Find(closet+"/Memories/Memories4/ItemPrice");
		memoriesFourSoldOut = transform.Find(closet+"/Memories/Memories4/SoldOutTitle");
		memoriesFourTitle = transform.Find(closet+"/Memories/Memories4/TitleText");
		
		// This repeats the deviceVersion test from the closet selection, so it also runs when
		// gamestickAvailable is false but deviceVersion is not 0. The glow lookups then resolve
		// under AndroidCloset, and any item without a Glow child there gives null. With
		// deviceVersion 0, none of the fields in this block are assigned here.
		if (GameControl.deviceVersion != 0) {
			//Gamestick
			PowersShortcutGlow = transform.Find ("Shortcuts/PowersShortcutGlow");
			UtilitiesShortcutGlow = transform.Find ("Shortcuts/UtilitiesShortcutGlow");
			CustomsShortcutGlow = transform.Find ("Shortcuts/CustomsShortcutGlow");
			InAppShortcutGlow = transform.Find ("Shortcuts/InAppShortcutGlow");
			
			// ButtonBackGamestickB is the Back child of the GamestickButtonB node cached on the
			// line above.
			ButtonBackGamestick = transform.FindChild ("GamestickButtonB");
			ButtonBackGamestickB = transform.FindChild ("GamestickButtonB/Back");
			
			// FindGameObjectsWithTag searches the whole scene, not just this object, and returns
			// only active objects tagged StoreButton. Because Destroy is deferred, tagged buttons
			// inside the closets destroyed above can still be in the array, and such entries
			// compare equal to null after this frame.
			GamestickButtons = GameObject.FindGameObjectsWithTag ("StoreButton");
			//Powers
			speedUpRescueButtonGlow = transform.Find (closet+"/Powers/0SpeedupRescue/Glow");
			
			// Each Glow node is a sibling of the item's Button under the same item folder, so its
			// path is the item path with Glow as the last segment. 0SpeedupRescue, just above,
			// follows the same rule.
			shieldButtonGlow = transform.Find(closet+"/Powers/1Shield/Glow");
			sweetButtonGlow = transform.Find(closet+"/Powers/2Sweet/Glow");
			cannonButtonGlow = transform.Find(closet+"/Powers/3Cannon/Glow");
			luckyButtonGlow = transform.Find(closet+"/Powers/4Lucky/Glow");
			superButtonGlow = transform.Find (closet+"/Powers/5Super/Glow");
			magnetButtonGlow = transform.Find(closet+"/Powers/6Magnet/Glow");
			
			//Customs
			squirrelButtonGlow = transform.Find (closet+"/Customs/1Squirrel/Glow");
			pigButtonGlow = transform.Find (closet+"/Customs/2Pig/Glow");
			frogButtonGlow = transform.Find (closet+"/Customs/3Frog/Glow");
			koalaButtonGlow = transform.Find (closet+"/Customs/4Koala/Glow");
			hippoButtonGlow = transform.Find (closet+"/Customs/5Hippo/Glow");
			pandaButtonGlow = transform.Find (closet+"/Customs/6Panda/Glow");
			yetiButtonGlow = transform.Find (closet+"/Customs/7Yeti/Glow");
			hipsterButtonGlow = transform.Find (closet+"/Customs/8Hipster/Glow");
			moustacheButtonGlow = transform.Find (closet+"/Customs/9Moustache/Glow");

			//Utilities
			reviveButtonGlow = transform.Find (closet+"/Utilities/1Revive/Glow");
			
			// Every utility, the three missions included, gets its own Glow lookup, six in all,
			// one per utility button above.
			headStartButtonGlow = transform.Find (closet+"/Utilities/2HeadStart/Glow");
			
			superHeadStartButtonGlow = transform.Find (closet+"/Utilities/3SuperHeadStart/Glow");
				
			missionOneButtonGlow = transform.Find (closet+"/Utilities/4Mission1/Glow");
				
			missionTwoButtonGlow = transform.Find (closet+"/Utilities/5Mission2/Glow");
			
			missionThreeButtonGlow = transform.Find (closet+"/Utilities/6Mission3/Glow");
		
			//FreeCoins
			facebookButtonGlow = transform.Find (closet+"/FreeCoins/Facebook/Glow");
			twitterButtonGlow = transform.Find (closet+"/FreeCoins/Twitter/Glow");
			
			//InAppCoins
			inAppOneButtonGlow = transform.Find (closet+"/InApp/Coins1/Glow");
			inAppTwoButtonGlow = transform.Find (closet+"/InApp/Coins2/Glow");
			inAppThreeButtonGlow = transform.Find (closet+"/InApp/Coins3/Glow");
			inAppFourButtonGlow = transform.Find (closet+"/InApp/Coins4/Glow");
			inAppFiveButtonGlow = transform.Find (closet+"/InApp/Coins5/Glow");
			
			//Memories
			memoriesOneButtonGlow = transform.Find (closet+"/Memories/Memories1/Glow");
			memoriesTwoButtonGlow = transform.Find (closet+"/Memories/Memories2/Glow");
			memoriesThreeButtonGlow = transform.Find (closet+"/Memories/Memories3/Glow");
			memoriesFourButtonGlow= transform.Find (closet+"/Memories/Memories4/Glow");
		}
	}
}
