/*
 * Reaches a Royal Castle run as a player would, ends it with the debug key d, and checks the
 * game-over screen. The checks read the show output, the static flags of GameOverControl and
 * GameControl, PlayerPrefs and sprite clips. Running starts with StoryRoyal seeded and --seed 1,
 * sets stored values once the menu is up, then taps through the Loader into the run. GameOver
 * waits for the buttons and fails on any logged exception. Line builds the exact row show prints
 * for one text mesh, so assertions match whole rows.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game-over screen's jobs, each from the start as a player would: a Royal Castle run ended by the
/// game's debug key d, then the screen's texts (show) and its buttons (tap).</summary>
public class GameOverTests
{
	/// <summary>A first start (with these options, the stage's story already seen) that has reached the menu, where
	/// earlier runs are taken to have left these stored values, then the Royal Castle card through the Loader into
	/// a run under way.</summary>
	static Session Running(string[] options, params (string key, int value)[] stored)
	{
		// --seed 1 is appended so every run starts from the same random state.
		Session s = new Session().Seed("StoryRoyal", 1).Start(options.Concat(new[] { "--seed", "1" }).ToArray());
		s.Type("wait 6");
		foreach ((string key, int value) in stored) PlayerPrefs.SetInt(key, value);
		// Five seconds cover the Loader and three more reach the point where gameStart is set.
		s.Type("tap Menu/Home/Buttons/Play/PlayButton", "wait 1", "tap Menu/SelectStage/RoyalCastlePostal/ButtonPlay", "wait 5", "wait 3");
		Assert.Equal("Game1024", Engine.SceneName);
		Assert.True(GameControl.gameStart);
		return s;
	}

	static Session Running(params (string key, int value)[] stored) { return Running(new string[0], stored); }

	/// <summary>Waits in small steps until the condition holds (at most that many seconds).</summary>
	static void Until(Session s, Func<bool> condition, float seconds)
	{
		// Steps of 0.1 added in float give about 100 waits for ten seconds; the closing assert
		// turns a timeout into a failure here.
		for (float t = 0; t < seconds && !condition(); t += 0.1f) s.Type("wait 0.1");
		Assert.True(condition());
	}

	/// <summary>Ends the run and waits for the screen's buttons to answer (after the missions and the meters bar).</summary>
	static string GameOver(Session s)
	{
		// Eight seconds of play first, so the run has some score and distance when d ends it.
		s.Type("wait 8", "key d");
		Until(s, () => GameOverControl.buttonsAreaActive, 10);
		// Checked here so that an exception thrown while the screen comes up fails every test
		// using this helper.
		Assert.Empty(Engine.Exceptions);
		return s.Type("show");
	}

	/// <summary>
	/// Newlines become " / " as show prints them, and the trailing newline stops a prefix match, so
	/// "HIGHSCORE:" cannot match a longer row.
	/// </summary>
	static string Line(string path, string text) { return path + ": " + text.Replace("\n", " / ") + Environment.NewLine; }

	/// <summary>
	/// CurrentClip keeps the last clip played even after it has stopped, so this reads what the
	/// sprite is left showing.
	/// </summary>
	static string Clip(string path) { return Engine.ComponentOf<tk2dAnimatedSprite>(Engine.FindByPath(path)).CurrentClip; }

	[Fact]
	public void TheScreenComesUpAtTheEndWithTheResultsTheHighscoreAndJohnInTheChosenLanguage()
	{
		using (Session s = Running())
		{
			Assert.DoesNotContain("GameOverControl", s.Type("show"));
			string shown = GameOver(s);
			Assert.Contains(Line("GameOverControl/GameOverTitle1", "GAME"), shown);
			// n0 groups thousands, so a stored 900000 shows as 900,000 in the Spanish case.
			Assert.Contains(Line("GameOverControl/Score", GameControl.score.ToString("n0")), shown);
			Assert.Contains(Line("GameOverControl/Coins", GameControl.scoreCoins.ToString("n0")), shown);
			Assert.Contains(Line("GameOverControl/Distance", GameControl.scoreMeters.ToString("n0") + "MTS"), shown);
			Assert.Contains(Line("GameOverControl/HighScore", PlayerPrefs.GetInt("RoyalHighScore").ToString("n0")), shown);
			Assert.Contains(Line("GameOverControl/TotalCoins", PlayerPrefs.GetInt("TotalCoins").ToString("n0")), shown);
			Assert.Contains(Line("GameOverControl/ScoreTitle", "HIGHSCORE:"), shown);
			Assert.Equal("Alert_Gameover_John", Clip("GameOverControl/John"));
		}

		// Spanish texts, a stored highscore of 900000 that this run does not beat, and the pig
		// costume active.
		using (Session s = Running(new[] { "--language", "Spanish" }, ("RoyalHighScore", 900000), ("CustomPigActive", 1)))
		{
			string shown = GameOver(s);
			Assert.Contains(Line("GameOverControl/GameOverTitle2", "terminado"), shown);
			Assert.Contains(Line("GameOverControl/ScoreTitle", "puntuación"), shown);
			Assert.Contains(Line("GameOverControl/HighScore", "900,000"), shown);
			Assert.Contains(Line("GameOverControl/Mission2", "CAE 300 METROS"), shown);
			Assert.Equal("Alert_Gameover_Pig", Clip("GameOverControl/John"));
		}
	}

	[Fact]
	public void PassingTheNextLimitGivesItsPrizeAndMovesTheLadderOnTheThirteenthUnlocksDragonsTemple()
	{
		// 450 stored meters plus this run's meters pass the next limit, whose prize is the shield.
		using (Session s = Running(("RoyalTotalMeters", 450)))
		{
			s.Type("wait 8", "key d");
			// The tag comes up before the buttons, which are waited for only after it is closed.
			Until(s, () => GameOverControl.tagActive, 10);
			Assert.Equal(2, PlayerPrefs.GetInt("UnlockShield"));
			Assert.Equal(2, PlayerPrefs.GetInt("RoyalCastlePriceCount"));
			Assert.Equal(2, PlayerPrefs.GetInt("RoyalCastleLastPriceCount"));
			// The meters bar's middle piece is compared to three decimal places.
			Assert.Equal(7.63f, Engine.FindByPath("GameOverControl/metersBarMiddleExtra").transform.localScale.y, 3);
			Assert.Contains(Line("GameOverControl/PriceTagTitle", "SHIELD POWER UNLOCKED"), s.Type("show"));

			s.Type("tap GameOverControl/ButtonCloseTag");
			Until(s, () => GameOverControl.buttonsAreaActive, 5);
			int total = PlayerPrefs.GetInt("RoyalTotalMeters");
			// The distance left is 4000 - 450 - the run's meters: a 300-meter run would show
			// 3,250MTS FOR / NEXT PRIZE.
			Assert.Contains(Line("GameOverControl/metersText", (4000 - 450 - GameControl.scoreMeters).ToString("n0") + "MTS FOR\nNEXT PRIZE"), s.Type("show"));

			// A second run that passes no further limit leaves the prize count at 2 and adds its
			// meters to the total read before it.
			s.Type("tap GameOverControl/ButtonRestart", "wait 3");
			GameOver(s);
			Assert.Equal(2, PlayerPrefs.GetInt("RoyalCastlePriceCount"));
			Assert.Equal(0, PlayerPrefs.GetInt("HeadStart"));
			Assert.True(PlayerPrefs.GetInt("RoyalTotalMeters") > total);
		}

		// Stored at the thirteenth prize, this run passes the fourteenth, which unlocks Dragon's
		// Temple and sets UnlockChinaAnimation.
		using (Session s = Running(("RoyalTotalMeters", 104950), ("RoyalCastlePriceCount", 13), ("RoyalCastleLastPriceCount", 13)))
		{
			s.Type("wait 8", "key d");
			Until(s, () => GameOverControl.tagActive, 10);
			Assert.Equal(2, PlayerPrefs.GetInt("UnlockChina"));
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockChinaAnimation"));
			Assert.Equal(14, PlayerPrefs.GetInt("RoyalCastlePriceCount"));
			Assert.Contains(Line("GameOverControl/PriceTagTitle", "DRAGON'S TEMPLE UNLOCKED"), s.Type("show"));
		}
	}

	[Fact]
	public void MissionsDoneInTheRunAreTickedAFinishedSetRaisesTheMultiplierAndBringsTheNextSet()
	{
		using Session s = Running(("MissionRoyal01", 2), ("MissionRoyal02", 2), ("TotalPlays", 2));
		// The hand's starting place is taken before the game over so its move while ticking can be
		// seen.
		Transform hand = Engine.FindByPath("GameOverControl/Hand").transform;
		Vector3 start = hand.localPosition;
		s.Type("wait 8", "key d");
		// MissionRoyal03Checked turns 1 once the screen has ticked mission 3, which is then stored
		// as done with its run flag checkMission3 cleared.
		Until(s, () => PlayerPrefs.GetInt("MissionRoyal03Checked") == 1, 5);
		Assert.Equal(2, PlayerPrefs.GetInt("MissionRoyal03"));
		Assert.Equal(0, GameControl.checkMission3);
		Assert.NotEqual(start.y, hand.localPosition.y);

		Until(s, () => GameOverControl.buttonsAreaActive, 10);
		Assert.Equal(2, PlayerPrefs.GetInt("Multiplier"));
		Assert.Equal(1, PlayerPrefs.GetInt("MissionRoyalSet2"));
		Assert.Equal(20, Engine.SceneObjects().Count(o => o.name == "Star(Clone)"));
		string shown = s.Type("show");
		Assert.Contains(Line("GameOverControl/Multiplier", "X2"), shown);
		// Mission1 now shows the next set's first mission, missionRoyal04, with an empty tick.
		Assert.Contains(Line("GameOverControl/Mission1", GameControl.missionRoyal04), shown);
		Assert.Equal("Check", Clip("GameOverControl/Mission1/Check"));
		Assert.Equal("Check_Empty", Clip("GameOverControl/Mission1/Checked"));

		// After a restart the pause screen shows the same new mission and multiplier, and no
		// game-over rows.
		s.Type("tap GameOverControl/ButtonRestart", "wait 4", "tap Interface/PauseButton", "wait 0.5");
		shown = s.Type("show");
		Assert.Contains("/Mission1: " + GameControl.missionRoyal04.Replace("\n", " / ") + Environment.NewLine, shown);
		Assert.Contains("Multiplier: X2", shown);
		Assert.DoesNotContain("GameOverControl", shown);

		s.Type("tap PauseScreen(Clone)/Scores/Home/Button", "wait 6");
		Assert.Equal("MenuiPhone5", Engine.SceneName);
		// Shown is the text last committed, so the menu has drawn the new mission and not only
		// stored it.
		Assert.Equal(GameControl.missionRoyal04, Engine.ComponentOf<tk2dTextMesh>(Engine.FindByPath("Menu/SelectStage/Missions/Mission1")).Shown);

		// the avoided-dragons mission counts no dragon at a Dragon's Temple run's start
		using Session temple = new Session().Seed("StoryChina", 1).Seed("UnlockChina", 2).Seed("MissionChina12", 1).Seed("MissionChina19", 1).Start("--seed", "1");
		temple.Type("wait 6");
		// The control type is switched to tilt so the tilt command below moves John.
		foreach (string button in new[] { "Menu/Home/Buttons/Options/OptionsButton", "Options/ControlType/Button", "Options/ControlType/ButtonTilt", "Menu/Home/Buttons/Options/OptionsButton" })
			temple.Type("tap " + button, "wait 1");
		temple.Type("tap Menu/Home/Buttons/Play/PlayButton", "wait 1", "drag Menu/SelectStage/DragonsTemplePostal -300 0", "wait 1",
			"tap Menu/SelectStage/DragonsTemplePostal/ButtonPlay", "wait 6");
		Assert.Equal(0, PlayerPrefs.GetInt("SkipDragonsCount"));

		// the hold-at-a-side mission counts each frame John is at a side (1.6 from the middle on this screen) once
		temple.Type("tilt 1", "wait 1");
		// held is the counter before these frames, so only its increase over the 90 steps is
		// compared.
		float held = Player_Controler.johnSideHold, atSide = 0;
		for (int i = 0; i < 90; i++)
		{
			// Each 0.0333-second step is about one frame at 30 per second; atSide adds that
			// frame's deltaTime when John is at least 1.6 from the middle.
			temple.Type("wait 0.0333");
			if (Math.Abs(Engine.FindByPath("John").transform.position.x) >= 1.6f) atSide += Time.deltaTime;
		}
		Assert.True(atSide > 0.3f);
		// The game's counter must grow by the same time to two decimal places, so no side frame is
		// counted twice or missed.
		Assert.Equal(atSide, Player_Controler.johnSideHold - held, 2);
	}

	[Fact]
	public void ButtonsGoHomeRestartToTheStoreAndBackAndShare()
	{
		using Session s = Running();
		GameOver(s);
		string printed = s.Type("tap GameOverControl/ButtonFacebook", "wait 1");
		Assert.Contains("Facebook Reauthorization Succeeded", printed);
		Assert.Contains("Post Facebook With Composer I reached " + GameControl.scoreMeters + " meters. Hoping for more", printed);
		int coins = PlayerPrefs.GetInt("TotalCoins");
		Assert.Contains("Post Twitter With Composer", s.Type("tap GameOverControl/ButtonTwitter", "wait 0.5"));
		// The tweet pays 50 coins and disables its collider so it cannot pay again.
		Assert.Equal(coins + 50, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(Engine.ComponentOf<Collider>(Engine.FindByPath("GameOverControl/ButtonTwitter")).enabled);

		s.Type("tap GameOverControl/ButtonStore", "wait 6");
		Assert.Equal("Store1024", Engine.SceneName);
		s.Type("tap Store/ButtonBack", "wait 6");
		Assert.Equal("Game1024", Engine.SceneName);
		// Back from the store, the game scene returns with its game-over screen moved below y -1.
		Assert.True(Engine.FindByPath("GameOverControl").transform.position.y < -1);

		GameOver(s);
		s.Type("tap GameOverControl/ButtonRestart", "wait 0.5");
		Assert.Equal("Game1024", Engine.SceneName);
		Assert.False(GameControl.gameFinished);
		// Restart sets RetryGame to 1 and starts a new run in the same scene.
		Assert.Equal(1, PlayerPrefs.GetInt("RetryGame"));

		GameOver(s);
		GameOverControl.homeButtonPressed = true; // as GameStick.cs sets it for the controller's A on Home
		s.Type("wait 6");
		Assert.Equal("MenuiPhone5", Engine.SceneName);
	}
}
