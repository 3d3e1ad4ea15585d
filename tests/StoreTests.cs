using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The store's jobs, each done from the start by taps: the menu's Store button, the store's buttons.</summary>
public class StoreTests
{
	/// <summary>
	/// Path prefix of the item buttons; the shortcuts and the back button sit directly under Store
	/// instead.
	/// </summary>
	const string Closet = "Store/AndroidCloset/";

	/// <summary>A start whose earlier runs left these coins, standing in the store.</summary>
	static Session InStore(int coins)
	{
		// Seeding before Start puts the balance in the file read at boot; six seconds carry the
		// splash to the menu, five more load the store.
		Session s = new Session().Seed("TotalCoins", coins).Start();
		s.Type("wait 6", "tap Menu/Home/Buttons/Store/StoreButton", "wait 5");
		Assert.Equal("Store1024", Engine.SceneName);
		return s;
	}

	static void Tap(Session s, params string[] paths)
	{
		foreach (string p in paths) s.Type("tap " + p, "wait 1");
	}

	static float ClosetY { get { return Engine.FindByPath("Store/AndroidCloset").transform.position.y; } }

	[Fact]
	public void PowersUnlockAndUpgradeToLevelFourForTheirPrices()
	{
		using Session s = InStore(300000);
		// The leading digit only orders the buttons: Substring(1) gives the key name, so 1Shield
		// maps to UnlockShield and ShieldLenght.
		string[] powers = { "1Shield", "2Sweet", "3Cannon", "4Lucky", "5Super", "6Magnet" };
		// First tap unlocks for 10000, three more upgrade; Shield costs 10000+1000+2000+5000 =
		// 18000, all six sum to 228000, leaving 72000 of the seeded 300000.
		int[][] prices = { new[] { 10000, 1000, 2000, 5000 }, new[] { 10000, 2000, 4000, 10000 }, new[] { 10000, 3000, 6000, 15000 },
			new[] { 10000, 4000, 8000, 20000 }, new[] { 10000, 5000, 10000, 25000 }, new[] { 10000, 6000, 12000, 30000 } };
		int spent = 0;
		for (int p = 0; p < powers.Length; p++)
		{
			string name = powers[p].Substring(1);
			for (int level = 0; level < 4; level++)
			{
				Tap(s, Closet + "Powers/" + powers[p] + "/Button");
				spent += prices[p][level];
				Assert.Equal(2, PlayerPrefs.GetInt("Unlock" + name));
				// The Lenght pref reads 6 on unlock and gains 2 per upgrade: 6, 8, 10, 12.
				Assert.Equal(6 + 2 * level, PlayerPrefs.GetInt(name + "Lenght"));
				Assert.Equal(300000 - spent, PlayerPrefs.GetInt("TotalCoins"));
				Assert.Equal(spent, PlayerPrefs.GetInt("TotalCoinsSpent"));
			}
		}
		Assert.Equal(6, PlayerPrefs.GetInt("UpgradedPowerUps"));
	}

	[Fact]
	public void TooFewCoinsScrollToTheCoinPacksInstead()
	{
		using Session s = InStore(5000);
		// 5000 is below the 10000 unlock, so the tap buys nothing and moves the closet; leaving by
		// the Powers shortcut and returning by the In-App one lands within a unit of that spot, so
		// the failed buy scrolled to the coin packs.
		float start = ClosetY;
		Tap(s, Closet + "Powers/1Shield/Button");
		s.Type("wait 1");
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockShield"));
		Assert.Equal(5000, PlayerPrefs.GetInt("TotalCoins"));
		float coinPacks = ClosetY;
		Assert.NotEqual(start, coinPacks);
		Tap(s, "Store/Shortcuts/PowersShortcut");
		Assert.NotEqual(coinPacks, ClosetY);
		Tap(s, "Store/Shortcuts/InAppShortcut");
		Assert.InRange(ClosetY, coinPacks - 1, coinPacks + 1);
	}

	[Fact]
	public void CostumesAreBoughtThenWornOrTakenOff()
	{
		using Session s = InStore(60000);
		string[] costumes = { "1Squirrel", "2Pig", "3Frog", "4Koala", "5Hippo", "6Panda", "7Yeti", "8Hipster", "9Moustache" };
		foreach (string c in costumes) Tap(s, Closet + "Customs/" + c + "/Button");
		// Seven costumes at 5000 and two at 7000: 60000 - 35000 - 14000 leaves 11000.
		Assert.Equal(60000 - 7 * 5000 - 2 * 7000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.All(costumes, c => Assert.Equal(1, PlayerPrefs.GetInt("Custom" + c.Substring(1) + "Unlocked")));
		// Buying wears the costume, so Moustache, bought last, is the one active.
		Assert.Equal(1, PlayerPrefs.GetInt("CustomMoustacheActive"));

		// Pig is already owned, so this tap costs nothing: it wears Pig and takes Moustache off; a
		// second tap on the worn costume leaves none active.
		Tap(s, Closet + "Customs/2Pig/Button");
		Assert.Equal(new[] { 0, 1, 0 }, new[] { "Squirrel", "Pig", "Moustache" }.Select(c => PlayerPrefs.GetInt("Custom" + c + "Active")));
		Tap(s, Closet + "Customs/2Pig/Button");
		Assert.All(costumes, c => Assert.Equal(0, PlayerPrefs.GetInt("Custom" + c.Substring(1) + "Active")));
		Assert.Equal(60000 - 7 * 5000 - 2 * 7000, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void UtilitiesCostMoreTheMoreAreOwnedUntilOutOfStock()
	{
		using Session s = InStore(20000);
		int coins = 20000;
		// Each row gives the price of the first to fourth tap, rising with the count owned;
		// Revive's 0 marks the refused fourth tap, its count staying 3. Totals 3500 + 5500 + 9900
		// = 18900 leave 1100.
		foreach ((string button, string key, int[] prices) in new[] {
			("1Revive", "Revive", new[] { 500, 1000, 2000, 0 }),
			("2HeadStart", "HeadStart", new[] { 500, 1000, 2000, 2000 }),
			("3SuperHeadStart", "SuperHeadStart", new[] { 900, 1800, 3600, 3600 }) })
		{
			for (int owned = 0; owned < 4; owned++)
			{
				Tap(s, Closet + "Utilities/" + button + "/Button");
				coins -= prices[owned];
				Assert.Equal(prices[owned] == 0 ? 3 : owned + 1, PlayerPrefs.GetInt(key));
				Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));
			}
		}
		Assert.Equal("OUT OF STOCK", Engine.ComponentOf<tk2dTextMesh>(Engine.FindByPath(Closet + "Utilities/1Revive/ButtonText")).Shown);
		// After four HeadStarts the shown price stays at the last step, with a thousands
		// separator.
		Assert.Equal("2,000", Engine.ComponentOf<tk2dTextMesh>(Engine.FindByPath(Closet + "Utilities/2HeadStart/ItemPrice")).Shown);
	}

	[Fact]
	public void MissionSkipsCostFiveHundredTimesTheSet()
	{
		using Session s = new Session().Seed("TotalCoins", 10000).Seed("MissionRoyalSet1", 0).Seed("MissionRoyalSet3", 1).Seed("Reset", 1).Start();
		s.Type("wait 6", "tap Menu/Home/Buttons/Store/StoreButton", "wait 5");
		Tap(s, Closet + "Utilities/5Mission2/Button");
		Assert.Equal(10000 - 1500, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("MissionRoyal08Shop"));
		Assert.Equal(1, PlayerPrefs.GetInt("RoyalMissionTwo"));
		// A second tap on the bought mission charges nothing.
		Tap(s, Closet + "Utilities/5Mission2/Button");
		Assert.Equal(10000 - 1500, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void ABoughtMissionCompletesAtTheNextMissionCheckOfARun()
	{
		using Session s = new Session().Seed("TotalCoins", 10000).Seed("Reset", 1).Seed("Multiplier", 1).Seed("LanguageSelection", 1)
			.Seed("MissionRoyalSet1", 0).Seed("MissionRoyalSet5", 1).Seed("MissionRoyal13", 1).Seed("StoryRoyal", 1).Start();
		s.Type("wait 6", "tap Menu/Home/Buttons/Store/StoreButton", "wait 5");
		Tap(s, Closet + "Utilities/4Mission1/Button");
		Assert.Equal(10000 - 2500, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("MissionRoyal13Shop"));
		// Buying only flags the mission: it stays 1 until a run checks missions, then reads 2 and
		// MissionComplete1 records 13.
		Assert.Equal(1, PlayerPrefs.GetInt("MissionRoyal13"));
		// Back to the menu, then Play and the Royal Castle stage; ten seconds of waiting let the
		// run start before the checks.
		s.Type("tap Store/ButtonBack", "wait 6", "tap Menu/Home/Buttons/Play/PlayButton", "wait 1",
			"tap Menu/SelectStage/RoyalCastlePostal/ButtonPlay", "wait 5", "wait 5");
		Assert.True(GameControl.gameActive);
		Assert.Equal(2, PlayerPrefs.GetInt("MissionRoyal13"));
		Assert.Equal(13, PlayerPrefs.GetInt("MissionComplete1"));
	}

	[Fact]
	public void MemoriesBuyTheFourWallpapers()
	{
		using Session s = InStore(3000);
		for (int i = 1; i <= 4; i++) Tap(s, Closet + "Memories/Memories" + i + "/Button");
		Assert.All(Enumerable.Range(1, 4), i => Assert.Equal(1, PlayerPrefs.GetInt("Memories" + i)));
		// Four at 700 each: 3000 - 2800 leaves 200.
		Assert.Equal(3000 - 4 * 700, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void ShortcutsAndDraggingMoveTheCloset()
	{
		using Session s = InStore(0);
		float[] sections = new[] { "Powers", "Customs", "Utilities", "InApp" }.Select(n =>
		{
			Tap(s, "Store/Shortcuts/" + n + "Shortcut");
			return ClosetY;
		}).ToArray();
		Assert.Equal(4, sections.Distinct().Count());
		Tap(s, "Store/Shortcuts/PowersShortcut");
		// From the Powers position, a drag of 100 on y and three seconds must leave the closet at
		// least 0.25 past Powers, not beyond Customs.
		s.Type("drag Store/AndroidCloset 0 100", "wait 3");
		Assert.InRange(ClosetY, sections[0] + 0.25f, sections[1]);
	}

	[Fact]
	public void InAppItemsAreNotPaidAndTheButtonsComeBack()
	{
		using Session s = InStore(1000);
		string[] items = { "Powers/0SpeedupRescue", "InApp/Coins1", "InApp/Coins2", "InApp/Coins3", "InApp/Coins4", "InApp/Coins5" };
		string[] skus = { "speedup", "coinspack1", "coinspack2", "coinspack3", "coinspack4", "coinspack5" };
		for (int i = 0; i < items.Length; i++)
		{
			string printed = s.Type("tap " + Closet + items[i] + "/Button", "wait 1");
			Assert.Contains("[billing] purchase sky_hero." + skus[i] + ": not paid", printed);
			// Once the failed purchase returns, price loading is off and the button's collider is
			// enabled again, so it can be retapped.
			Assert.False(StoreControl.loadingPrices);
			Assert.True(Engine.FindByPath(Closet + items[i] + "/Button").GetComponent<Collider>().enabled);
		}
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("SpeedUpRescue"));
		Assert.Equal("$0.99", Engine.ComponentOf<tk2dTextMesh>(Engine.FindByPath(Closet + "InApp/Coins1/ItemPrice")).Shown);
	}

	[Fact]
	public void APaidPurchaseCreditsOnceWhatItsConsumptionSays()
	{
		using Session s = InStore(1000);
		// Two unpaid taps first, to check they credit nothing later.
		Tap(s, Closet + "InApp/Coins2/Button", Closet + "InApp/Coins2/Button");
		GoogleIAB.paid = true;
		int coins = 1000;
		string[] packs = { "Coins1", "Coins2", "Coins3", "Coins4", "Coins5" };
		// Credited per pack on consume: 1000 grows to 11000, 66000, 198000, 726000, 809800.
		int[] amounts = { 10000, 55000, 132000, 528000, 83800 };
		for (int i = 0; i < packs.Length; i++)
		{
			string printed = s.Type("tap " + Closet + "InApp/" + packs[i] + "/Button", "wait 1");
			Assert.Contains("[billing] consume sky_hero.coinspack" + (i + 1), printed);
			coins += amounts[i];
			Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));
		}
		Tap(s, Closet + "Powers/0SpeedupRescue/Button");
		Assert.Equal(1, PlayerPrefs.GetInt("SpeedUpRescue"));
		Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));

		Tap(s, "Store/ButtonBack");
		s.Type("wait 5");
		Assert.Equal("MenuiPhone5", Engine.SceneName);
		Tap(s, "Menu/Home/Buttons/Play/PlayButton");
		// The drag brings the Dragons Temple postal into reach; its play button sets UnlockChina
		// to 2 with no coins spent.
		s.Type("drag Menu/SelectStage/DragonsTemplePostal -300 0", "wait 1", "tap Menu/SelectStage/DragonsTemplePostal/ButtonPlay", "wait 1");
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockChina"));
		Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));
	}
}
