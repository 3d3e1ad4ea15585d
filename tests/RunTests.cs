/*
 * Tests of the run itself, built from AtMenu (seeded stored values, --seed 1, six seconds to the
 * menu), Play (the Royal Castle card through the Loader into Game1024) and Running (the same with
 * StoryRoyal added, plus three seconds until John falls). The helpers drive John the way a finger
 * would: Steer picks a tenth-second touch from his rigidbody speed, and Stop, TakeBubble and
 * FollowCoins repeat it toward a target, while Until and SendKnights wait or press a debug key in
 * steps. Each loop has a step cap followed by an assert, so an event that never happens fails the
 * test instead of hanging it. Results are read from static GameControl, StagesControl and
 * StageBossMovement fields, PlayerPrefs, animation clips and played sounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The run's jobs, each done from the start as a player would: the Royal Castle card, then touch, tilt,
/// keys and waits. Every start is seeded, so that a run repeats.</summary>
public class RunTests
{
	/// <summary>A first start (with these stored values) that has reached the menu.</summary>
	static Session AtMenu(params (string key, int value)[] stored)
	{
		Session s = new Session();
		// Values are seeded before Start, so the first start already reads them.
		foreach ((string key, int value) in stored) s.Seed(key, value);
		s.Start("--seed", "1");
		s.Type("wait 6");
		return s;
	}

	/// <summary>From the menu, the Royal Castle card's play button, through the Loader into the game.</summary>
	static Session Play(Session s)
	{
		s.Type("tap Menu/Home/Buttons/Play/PlayButton", "wait 1", "tap Menu/SelectStage/RoyalCastlePostal/ButtonPlay", "wait 5");
		Assert.Equal("Game1024", Engine.SceneName);
		return s;
	}

	/// <summary>A run under way: the stage's story was seen on an earlier run, John has started falling.</summary>
	static Session Running(params (string key, int value)[] stored)
	{
		// StoryRoyal is appended to the caller's values, so every Running session skips the story.
		Session s = Play(AtMenu(stored.Append(("StoryRoyal", 1)).ToArray()));
		s.Type("wait 3");
		Assert.True(GameControl.gameStart);
		return s;
	}

	/// <summary>Waits in small steps until the condition holds (at most that many seconds).</summary>
	static void Until(Session s, Func<bool> condition, float seconds)
	{
		// The condition is checked before each 0.1 s wait, so a condition that already holds costs
		// no time.
		for (float t = 0; t < seconds && !condition(); t += 0.1f) s.Type("wait 0.1");
		// The assert after the loop turns a timeout into a failure.
		Assert.True(condition());
	}

	/// <summary>A tenth of a second of a finger steering John toward that x: a touch on the side he has to go faster
	/// to, none while he goes about right (he keeps his speed when no finger is down).</summary>
	static void Steer(Session s, float x)
	{
		float speed = Engine.ComponentOf<Rigidbody>(Engine.FindByPath("John")).velocity.x;
		// The wanted speed is three times the distance to the target, capped at ±1.2. For example,
		// with John at 0 and the target at 0.2 the wanted speed is 0.6: a speed of 0.1 is below
		// 0.3, so the right area is held, while a speed of 0.7 is within 0.3 of 0.6, so he coasts.
		float wanted = Math.Clamp((x - John.position.x) * 3, -1.2f, 1.2f);
		s.Type(speed < wanted - 0.3f ? "hold TouchRightArea 0.1" : speed > wanted + 0.3f ? "hold TouchLeftArea 0.1" : "wait 0.1");
	}

	/// <summary>Steers John until he stands still where he is.</summary>
	static void Stop(Session s)
	{
		// Steering to his own x makes the wanted speed 0, so each step pushes against his motion
		// until his speed is within 0.3; the cap of 20 steps is two seconds.
		for (int i = 0; i < 20 && Math.Abs(Engine.ComponentOf<Rigidbody>(Engine.FindByPath("John")).velocity.x) > 0.3f; i++) Steer(s, John.position.x);
	}

	/// <summary>Brings the power-up bubble (the game's Free test object) and steers John under it until he takes it.</summary>
	static void TakeBubble(Session s)
	{
		// Tapping Free brings the bubble, and only then is PowerUp looked up.
		s.Type("tap Free");
		Transform bubble = Engine.FindByPath("PowerUp").transform;
		// John gets up to 40 steps (4 s) to reach the bubble; Stop afterwards means later waits
		// start with him still.
		for (int i = 0; i < 40 && !GameControl.powerUpActivated; i++) Steer(s, bubble.position.x);
		Assert.True(GameControl.powerUpActivated);
		Stop(s);
	}

	/// <summary>Steers John under the coins coming up to him that are ready to be taken, until the condition holds
	/// (at most that many seconds).</summary>
	static void FollowCoins(Session s, Func<bool> until, float seconds)
	{
		for (float t = 0; t < seconds && !until(); t += 0.1f)
		{
			// The pool is Coin01 to Coin50; only coins with their collider on and below John
			// count, because a taken coin's collider is off.
			List<Transform> coming = Enumerable.Range(1, 50).Select(i => Engine.FindByPath("Coins/Coin" + i.ToString("00")))
				.Where(c => Engine.ComponentOf<Collider>(c).enabled && c.transform.position.y < John.position.y).Select(c => c.transform).ToList();
			// With no such coin John holds still; otherwise he heads for their mean x.
			Steer(s, coming.Count == 0 ? John.position.x : coming.Average(c => c.position.x));
		}
		Assert.True(until());
	}

	/// <summary>The game's debug key 1 (a flying knight that makes for John), pressed again while it is free, until
	/// the condition holds.</summary>
	static void SendKnights(Session s, Func<bool> until)
	{
		// The debug key is pressed up to 20 times, half a second apart.
		for (int i = 0; i < 20 && !until(); i++) s.Type("key 1", "wait 0.5");
		Assert.True(until());
	}

	/// <summary>
	/// John is looked up again on each read, so it gives the current transform.
	/// </summary>
	static Transform John { get { return Engine.FindByPath("John").transform; } }

	static string Clip(string path) { return Engine.ComponentOf<tk2dAnimatedSprite>(Engine.FindByPath(path)).CurrentClip; }

	static bool Drawn(string path) { return Engine.ComponentOf<Renderer>(Engine.FindByPath(path)).enabled; }

	[Fact]
	public void FirstRunShowsTheStoryWhoseButtonBeginsTheRunLaterRunsBeginAtOnce()
	{
		using Session s = Play(AtMenu());
		Collider button = Engine.ComponentOf<Collider>(Engine.FindByPath("Story(Clone)/StoryButton"));
		// The story button stays off until the last picture is drawn, 5 s in.
		Assert.False(button.enabled);
		Assert.True(Drawn("Story(Clone)/Story_Royal_01"));
		Assert.False(Drawn("Story(Clone)/Story_Royal_05"));
		s.Type("wait 5");
		Assert.True(Drawn("Story(Clone)/Story_Royal_05"));
		Assert.True(button.enabled);
		Assert.False(GameControl.gameBegin);
		// Only the button starts the run and stores StoryRoyal; 3 s later the story object is
		// gone.
		s.Type("tap Story(Clone)/StoryButton");
		Assert.True(GameControl.gameBegin);
		Assert.Equal(1, PlayerPrefs.GetInt("StoryRoyal"));
		s.Type("wait 3");
		Assert.True(GameControl.gameStart);
		Assert.Null(Engine.FindByPath("Story(Clone)"));

		// On the second start StoryRoyal is 1, so Play goes straight to gameBegin with no story
		// object.
		s.Start("--seed", "1").Type("wait 6");
		Play(s);
		Assert.Null(Engine.FindByPath("Story(Clone)"));
		Assert.True(GameControl.gameBegin);
		s.Type("wait 3");
		Assert.True(GameControl.gameStart);
	}

	[Fact]
	public void HoldingATouchAreaOrTiltingThePhoneMovesJohnThatWay()
	{
		using (Session s = Running())
		{
			// Half a second on the right area carries John past 0.3 and plays his right clip.
			s.Type("hold TouchRightArea 0.5");
			Assert.True(John.position.x > 0.3f);
			Assert.Equal("John_Right", Clip("John/Player"));
			float x = John.position.x;
			// A full second on the left moves him at least 0.5 units back and plays his left clip.
			s.Type("hold TouchLeftArea 1");
			Assert.True(John.position.x < x - 0.5f);
			Assert.Equal("John_Left", Clip("John/Player"));
		}

		using Session tilt = AtMenu(("StoryRoyal", 1));
		// Four taps switch the controls to tilt and close Options again before Play.
		foreach (string button in new[] { "Menu/Home/Buttons/Options/OptionsButton", "Options/ControlType/Button", "Options/ControlType/ButtonTilt", "Menu/Home/Buttons/Options/OptionsButton" })
			tilt.Type("tap " + button, "wait 1");
		Play(tilt).Type("wait 3", "tilt 0.5", "wait 1");
		Assert.True(John.position.x > 0.3f);
		Assert.Equal("John_Right", Clip("John/Player"));
		float right = John.position.x;
		tilt.Type("tilt -0.5", "wait 1.5");
		Assert.True(John.position.x < right - 0.5f);
		Assert.Equal("John_Left", Clip("John/Player"));
	}

	[Fact]
	public void MetersRiseTheLevelFollowsThemAndTheScoreIsTheSumTimesTheMultiplier()
	{
		using Session s = AtMenu(("StoryRoyal", 1));
		// Multiplier is set after the menu loads but before Play, so this run scores twice.
		PlayerPrefs.SetInt("Multiplier", 2);
		Play(s).Type("wait 3");
		int meters = GameControl.scoreMeters;
		s.Type("wait 2");
		// Two seconds of falling add more than 20 meters.
		Assert.True(GameControl.scoreMeters > meters + 20);

		HashSet<int> levels = new HashSet<int>();
		while (GameControl.scoreMeters < 4500)
		{
			s.Type("hold Fast 1");
			int m = GameControl.scoreMeters;
			// The level may never pass the bound for the current meters: above 4000 it is at most
			// 4, above 2000 at most 3, above 1000 at most 2. For example, 2500 meters allows level
			// 3.
			Assert.True(StagesControl.level <= (m > 4000 ? 4 : m > 2000 ? 3 : m > 1000 ? 2 : 1));
			levels.Add(StagesControl.level);
		}
		// All four levels must appear before 4500 meters.
		Assert.Equal(new[] { 1, 2, 3, 4 }, levels.OrderBy(l => l));

		s.Type("key d", "wait 0.1");
		Assert.True(GameControl.scoreCoins > 0);
		// The score is (coins + meters + bonus) × 2, read back from this first run's stored bests.
		// For example, 30 coins, 4600 meters and no bonus give 9260.
		Assert.Equal((PlayerPrefs.GetInt("RoyalMostCoins") + PlayerPrefs.GetInt("RoyalLongestFall") + GameControl.scoreBonus) * 2, GameControl.score);
		Assert.Equal(GameControl.score, PlayerPrefs.GetInt("RoyalHighScore"));
	}

	[Fact]
	public void CoinFormationsComeUpTouchedCoinsCountAndAFullSetGivesItsBonus()
	{
		using Session s = Running();
		// A touched coin counts, plays its sound and particle clip, and has its collider turned
		// off.
		FollowCoins(s, () => GameControl.scoreCoins > 0, 10);
		s.Type("wait 0.1");
		Assert.Contains("coinSound", AudioSource.Played);
		GameObject taken = Enumerable.Range(1, 50).Select(i => Engine.FindByPath("Coins/Coin" + i.ToString("00")))
			.First(c => Clip(Engine.PathOf(c)) == "CoinParticlesAnimation");
		Assert.False(Engine.ComponentOf<Collider>(taken).enabled);

		// A full set plays its sound and brings a BonusCoins object; once it is gone, at least 25
		// more coins have been counted.
		FollowCoins(s, () => GameControl.badgeCoinsCompleteCount == 1, 20);
		int coins = GameControl.scoreCoins;
		s.Type("wait 0.1");
		Assert.Contains("completeCoinsSound", AudioSource.Played);
		Assert.NotNull(Engine.FindByPath("BonusCoins(Clone)"));
		Until(s, () => Engine.FindByPath("BonusCoins(Clone)") == null, 5);
		Assert.True(GameControl.scoreCoins >= coins + 25);

		// the small-phone build's bonus gives its coins too
		using Session small = new Session().Seed("StoryRoyal", 1).Start("--seed", "1", "--screen", "480x320");
		// Here the 8 s wait covers both the Loader and John's start, because this session is not
		// built by Running.
		small.Type("wait 6", "tap Menu/Home/Buttons/Play/PlayButton", "wait 1", "tap Menu/SelectStage/RoyalCastlePostal/ButtonPlay", "wait 8");
		FollowCoins(small, () => GameControl.badgeCoinsCompleteCount == 1, 20);
		coins = GameControl.scoreCoins;
		Until(small, () => Engine.FindByPath("BonusCoins(Clone)") == null, 5);
		Assert.True(GameControl.scoreCoins >= coins + 25);
	}

	[Fact]
	public void AHitSlowsJohnAndBringsTheBossUnlessAPowerUpTakesIt()
	{
		using (Session s = Running())
		{
			// Holding Fast for half a second takes the velocity above 20; the knight's hit drops
			// it to 3 or less.
			s.Type("hold Fast 0.5");
			Assert.True(GameControl.velocity > 20);
			SendKnights(s, () => StageBossMovement.bossHitCount == 1);
			s.Type("wait 0.1");
			Assert.True(GameControl.velocity <= 3);
			Assert.Equal("Hand_Kill", Clip("Boss/HandLeft"));
			// After the hit the boss settles within 0.05 of y 1 within 3 s.
			Until(s, () => Math.Abs(Engine.FindByPath("Boss").transform.position.y - 1) < 0.05f, 3);
			Assert.Contains("playerHitSound", AudioSource.Played);
			Assert.Equal(1, PlayerPrefs.GetInt("LifeTimeEnemiesHit"));
		}

		using (Session shield = Running(("UnlockShield", 3), ("ShieldLenght", 9)))
		{
			// The shield takes the knight: the power-up ends, the boss is never hit, and one
			// destroyed shield is counted.
			TakeBubble(shield);
			SendKnights(shield, () => !GameControl.powerUpActivated);
			Assert.Equal(0, StageBossMovement.bossHitCount);
			Assert.Equal(1, PlayerPrefs.GetInt("LifeTimeShieldPowerDestroyed"));
		}

		foreach ((string unlock, string length) in new[] { ("UnlockSuper", "SuperLenght"), ("UnlockCannon", "CannonLenght") })
		{
			using Session power = Running((unlock, 3), (length, 9));
			// Super and Cannon turn knights into 100 bonus or more while staying on, and the boss
			// is never hit.
			TakeBubble(power);
			int bonus = GameControl.scoreBonus;
			SendKnights(power, () => GameControl.scoreBonus >= bonus + 100);
			Assert.True(GameControl.powerUpActivated);
			Assert.Equal(0, StageBossMovement.bossHitCount);
		}
	}

	[Fact]
	public void EachPowerUpOfTheBubbleLastsItsStoredLength()
	{
		// Each entry holds a power-up's stored length in seconds, its flag, and a check made half
		// a second after pickup.
		var powerUps = new (string name, int length, Func<bool> on, Action during)[]
		{
			("Shield", 4, () => GameControl.powerUpShield, () => Assert.Contains("shieldSound", AudioSource.Played)),
			("Sweet", 5, () => GameControl.powerUpSweet, () => Assert.Contains(Enumerable.Range(1, 50), i => Clip("Coins/Coin" + i.ToString("00")) == "CoinAnimation2")),
			("Cannon", 4, () => GameControl.powerUpCannon, () => Assert.Equal(GameControl.utilityVelocity / 2, GameControl.velocity)),
			("Lucky", 3, () => GameControl.powerUpLucky, () => Assert.Equal("John_Particles_Lucky", Clip("JohnParticles"))),
			("Super", 4, () => GameControl.powerUpSuper, () => Assert.NotNull(Engine.FindByPath("SuperMask(Clone)"))),
			("Magnet", 5, () => GameControl.powerUpMagnet, () => Assert.Equal("John_Particles_Magnet", Clip("JohnParticles"))),
		};
		foreach (var p in powerUps)
		{
			using Session s = Running(("Unlock" + p.name, 3), (p.name + "Lenght", p.length));
			// Unlock level 3 makes the bubble give that power-up.
			TakeBubble(s);
			float taken = GameControl.powerUpLastUpdate;
			s.Type("wait 0.5");
			p.during();
			// The wait is timed to end half a second before the stored length runs out. For
			// example, with pickup at 10.0, a length of 4 and Time.time at 10.6, the wait is 2.9,
			// ending at 13.5; the invariant format keeps the decimal point.
			s.Type(FormattableString.Invariant($"wait {taken + p.length - 0.5f - Time.time}"));
			Assert.True(p.on(), p.name);
			// Two seconds later the power-up must be off.
			s.Type("wait 2");
			Assert.False(p.on(), p.name);
		}
	}

	[Fact]
	public void TheSpeedUpItemSpeedsJohnUpAndSendsTheBossAway()
	{
		using Session s = Running();
		Transform item = Engine.FindByPath("SpeedUp").transform;
		// This allows up to 400 steps (40 s), steering under SpeedUp while it is active and
		// holding still otherwise.
		for (int i = 0; i < 400 && GameControl.speedUpGameCount == 0; i++) Steer(s, GameControl.speedUpActive ? item.position.x : John.position.x);
		Assert.Equal(1, GameControl.speedUpGameCount);
		// One speed-up adds increaseVelocity once to initialVelocity.
		Assert.Equal(GameControl.initialVelocity + GameControl.increaseVelocity, GameControl.velocityControl);
		s.Type("wait 0.1");
		Assert.Contains("SpeedUpSound", AudioSource.Played);
		Assert.True(StageBossMovement.moveBossUp);
		Assert.True(Drawn("John/Halo"));
	}

	[Fact]
	public void TheEndOfARunSavesItsStatsAndAsksForTheGameOverScreen()
	{
		using Session s = Running();
		// The run ends 8 s in; on a first run every stored best equals the run's figures, and the
		// totals equal them too.
		s.Type("wait 8", "key d", "wait 0.1");
		Assert.True(GameControl.gameFinished);
		Assert.Equal("John_Dead", Clip("John/Player"));
		Assert.Contains("GameOver_Sound", AudioSource.Played);
		int coins = PlayerPrefs.GetInt("RoyalMostCoins"), meters = PlayerPrefs.GetInt("RoyalLongestFall");
		Assert.Equal(GameControl.scoreCoins, coins);
		Assert.True(meters > 100);
		Assert.Equal(GameControl.score, PlayerPrefs.GetInt("RoyalHighScore"));
		Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(meters, PlayerPrefs.GetInt("DistanceTraveled"));
		Assert.False(GameControl.updateGameOverScreen);
		// The game-over screen is requested only after about 1.6 s.
		s.Type("wait 1.6");
		Assert.True(GameControl.updateGameOverScreen);

		int best = PlayerPrefs.GetInt("RoyalHighScore");
		s.Start("--seed", "1").Type("wait 6");
		// The second run dies at once through the Die test object: the bests stay, the totals add
		// this run, and the play count reaches 2.
		Play(s).Type("wait 3", "tap Die");
		Assert.True(GameControl.gameFinished);
		Assert.Equal(best, PlayerPrefs.GetInt("RoyalHighScore"));
		Assert.Equal(meters, PlayerPrefs.GetInt("RoyalLongestFall"));
		Assert.Equal(meters + GameControl.scoreMeters, PlayerPrefs.GetInt("DistanceTraveled"));
		Assert.Equal(coins + GameControl.scoreCoins, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(2, PlayerPrefs.GetInt("RoyalTotalPlays"));
	}

	[Fact]
	public void TheGamesDebugKeysAndTestObjectsDoWhatTheySay()
	{
		using Session s = Running();
		// The m key prints its stage and batch and sets the missions to 4, 5 and 6.
		Assert.Contains("STAGE 0 / BATCH 4", s.Type("key m"));
		Assert.Equal(new[] { 4, 5, 6 }, GameControl.missions);
		s.Type("key n 0.5");
		Assert.Equal(GameControl.utilityVelocity, GameControl.velocity, 1);
		s.Type("tap Free");
		Assert.True(Test.stopCollider);
		Assert.True(GameControl.powerUpActive);
		s.Type("key 4", "key 9");
		Assert.True(GameControl.cannon_Left_Up_Active);
		Assert.True(GameControl.barril_LTR_Active);
		s.Type("wait 1");
		// The Restart object prints and sets Reset to 0.
		Assert.Contains("Restart", s.Type("tap Restart"));
		Assert.Equal(0, PlayerPrefs.GetInt("Reset"));
		// The l key takes the last life and ends the run.
		s.Type("key l", "wait 0.1");
		Assert.Equal(0, GameControl.life);
		Assert.True(GameControl.gameFinished);
	}

	// The rules the jobs rest on

	[Fact]
	public void LifetimePowerUpTimesAddUpInsteadOfStartingOver()
	{
		using Session s = Running(("UnlockSweet", 3), ("SweetLenght", 6));
		// Lifetime use after the first six-second Sweet falls between 5 and 7.
		TakeBubble(s);
		Until(s, () => GameControl.powerUpSweet, 1);
		Until(s, () => !GameControl.powerUpSweet, 8);
		float first = PlayerPrefs.GetFloat("LifeTimeSweetUse");
		Assert.InRange(first, 5, 7);
		s.Type("wait 1");
		TakeBubble(s);
		Until(s, () => GameControl.powerUpSweet, 1);
		Until(s, () => !GameControl.powerUpSweet, 8);
		// The second use is added on top, so the total must exceed 1.5 times the first. For
		// example, a first of 6 needs more than 9, which a total that started over near 6 would
		// not reach.
		Assert.True(PlayerPrefs.GetFloat("LifeTimeSweetUse") > first * 1.5f);
	}
}
