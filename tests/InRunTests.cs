/*
 * Tests of the in-run screen, each built on Running, which seeds stored values, starts with a
 * fixed seed and taps through the menu and the Royal Castle card until GameControl.gameStart
 * holds. Each test then taps the pause button or an alert button and checks the static game flags,
 * Time.timeScale, PlayerPrefs counts and the printed screen. Several tests open a second session
 * in the same method to check the case where the stored item is absent, and that session becomes
 * the one the static fields describe.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The in-run screen: the pause (GameInterfaceControl, PauseControl) and the alerts (Game_Alerts), each
/// used from the start as a player would during a run.</summary>
public class InRunTests
{
	/// <summary>A run under way on a seeded start: the story was seen on an earlier run, John has started falling.</summary>
	static Session Running(params (string key, int value)[] stored)
	{
		// StoryRoyal is seeded before the caller's values so the run begins without the story and
		// the fixed waits below end with the run under way.
		Session s = new Session().Seed("StoryRoyal", 1);
		foreach ((string key, int value) in stored) s.Seed(key, value);
		// The seed of 1 makes the item timings repeat, which the fixed waits and polling limits in
		// the tests depend on.
		s.Start("--seed", "1");
		// The waits are 6 s for the menu to answer, 1 s for the stage cards, 5 s through the
		// Loader and 3 s for John to start falling; the assert below fails if the total falls
		// short.
		s.Type("wait 6", "tap Menu/Home/Buttons/Play/PlayButton", "wait 1", "tap Menu/SelectStage/RoyalCastlePostal/ButtonPlay", "wait 5", "wait 3");
		Assert.True(GameControl.gameStart);
		return s;
	}

	/// <summary>
	/// A hidden alert is still found by path, so a false result means its renderer is off, not that
	/// the object is gone.
	/// </summary>
	static bool Shown(string path) { return Engine.FindByPath(path).renderer.enabled; }

	/// <summary>Touches an alert's button, first moving John off it if he stands in front of it: his depth is the game's, the
	/// alerts' (drawn over the run on the phone) is not known here. Gives what the tap printed.</summary>
	static string TapAlert(Session s, string path)
	{
		// Both transforms are read live in the loop condition, so each step sees where John has
		// moved to.
		Transform button = Engine.FindByPath(path).transform, john = Engine.FindByPath("John").transform;
		// This runs at most 20 steps of 0.1 s while John is within 0.3 units of the button on both
		// axes, each step pushing him away from the button's side. For example, with John at x 0.1
		// and the button at 0.2 he is left of it, so the left area is held.
		for (int i = 0; i < 20 && Math.Abs(john.position.x - button.position.x) < 0.3f && Math.Abs(john.position.y - button.position.y) < 0.3f; i++)
			s.Type(john.position.x < button.position.x ? "hold TouchLeftArea 0.1" : "hold TouchRightArea 0.1");
		// The tap is sent even if John is still within 0.3 units after 20 steps.
		return s.Type("tap " + path);
	}

	[Fact]
	public void ThePauseButtonPausesTheRunAndShowsThePauseScreen()
	{
		using Session s = Running();
		// The pause is reached through the in-run Interface button.
		s.Type("tap Interface/PauseButton");
		Assert.True(GameControl.gamePaused);
		// With timeScale at 0 the meter count freezes, which the comparison after the two-second
		// wait depends on.
		Assert.Equal(0, Time.timeScale);
		Assert.True(GameInterfaceControl.pauseActive);
		Assert.NotNull(GameObject.FindGameObjectWithTag("Pause_Screen"));
		// Meters are read before the 2 s wait and compared after it, so any movement while paused
		// fails the test.
		int meters = GameControl.scoreMeters;
		string shown = s.Type("wait 2", "show");
		Assert.Equal(meters, GameControl.scoreMeters);
		Assert.Contains("Scores/GamePausedTitle2: paused", shown);
		// The n0 format adds group separators, so 12345 meters would show as "12,345mts".
		Assert.Contains("Scores/StatsArea/Meters/Score: " + meters.ToString("n0") + "mts", shown);
		Assert.Contains("Missions/Mission1: COLLECT 50+ COINS", shown);
		// With no Multiplier stored, the pause screen's badge reads X1.
		Assert.Equal("X1", Engine.ComponentOf<tk2dTextMesh>(Engine.FindByPath("PauseScreen(Clone)/Missions/MultiplierBadge/Multiplier")).Shown);
	}

	[Fact]
	public void ThePauseScreensButtonsResumeGoHomeOrRestart()
	{
		using Session s = Running(("LanguageSelection", 2), ("Reset", 1), ("Multiplier", 1), ("MissionRoyalSet1", 1));
		// LanguageSelection 2 is what turns the pause title into "pausa" below.
		s.Type("tap Interface/PauseButton");
		Assert.Contains("Scores/GamePausedTitle2: pausa", s.Type("show"));
		// The 0.1 s wait after Resume gives the screen time to drop the Pause_Screen object before
		// the null check.
		s.Type("tap PauseScreen(Clone)/Scores/Resume/Button", "wait 0.1");
		Assert.False(GameControl.gamePaused);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.FindGameObjectWithTag("Pause_Screen"));
		int meters = GameControl.scoreMeters;
		s.Type("wait 1");
		// Meters must grow again within a second of resuming, so time is running.
		Assert.True(GameControl.scoreMeters > meters);

		// Restart reloads Game1024 directly; timeScale must be back at 1, or the new run would
		// stay frozen.
		s.Type("tap Interface/PauseButton", "tap PauseScreen(Clone)/Scores/Restart/Button", "wait 0.5");
		Assert.Equal("Game1024", Engine.SceneName);
		Assert.False(GameControl.gameStart);
		Assert.Equal(1, Time.timeScale);

		// The 4 s wait lets the restarted run get going before it is paused again. Home goes
		// through the Loader, which reaches the menu after 5 s.
		s.Type("wait 4", "tap Interface/PauseButton", "tap PauseScreen(Clone)/Scores/Home/Button", "wait 0.5");
		Assert.Equal("Loader", Engine.SceneName);
		s.Type("wait 5");
		Assert.Equal("MenuiPhone5", Engine.SceneName);
	}

	[Fact]
	public void OwnedHeadStartsAreOfferedAtTheStartAndTakingOneUsesItUp()
	{
		using Session s = Running(("HeadStart", 2), ("SuperHeadStart", 1));
		// With 2 HeadStart and 1 SuperHeadStart owned, both alerts are up at the start.
		Assert.True(Game_Alerts.headStartActive && Game_Alerts.superHeadStartActive);
		Assert.True(Shown("Alerts/HeadStart") && Shown("Alerts/SuperHeadStart"));
		// Taking the super one hides the plain alert but leaves its count at 2, so only the chosen
		// item is used up.
		Assert.DoesNotContain("[exception]", TapAlert(s, "Alerts/SuperHeadStart"));
		Assert.False(GameControl.powerUpActive);
		Assert.True(GameControl.utilitySuperHeadStartActivate);
		Assert.Equal(0, PlayerPrefs.GetInt("SuperHeadStart"));
		Assert.Equal(1, PlayerPrefs.GetInt("SuperHeadStartUsageCount"));
		Assert.False(Shown("Alerts/HeadStart"));
		Assert.Equal(2, PlayerPrefs.GetInt("HeadStart"));

		using Session other = Running(("HeadStart", 2));
		// This second session owns only HeadStart, so no super alert is offered.
		Assert.False(Game_Alerts.superHeadStartActive);
		Assert.DoesNotContain("[exception]", TapAlert(other, "Alerts/HeadStart"));
		Assert.False(GameControl.powerUpActive);
		Assert.True(GameControl.utilityHeadStartActivate);
		Assert.Equal(1, PlayerPrefs.GetInt("HeadStart"));
		Assert.Equal(1, GameControl.utilityHeadStartUsageCount);
		other.Type("wait 10");
		// After 10 s the meters must have passed utilityHeadStartMeters.
		Assert.True(GameControl.scoreMeters > GameControl.utilityHeadStartMeters);

		using Session none = Running(("HeadStart", 1));
		// A stored count of 1 is asserted to bring no head-start alert, unlike the count of 2
		// above, even after 6 s more.
		none.Type("wait 6");
		Assert.False(Game_Alerts.headStartActive);
		Assert.False(Shown("Alerts/HeadStart"));
	}

	[Fact]
	public void AnOwnedSpeedUpRescueSpeedsJohnUpOncePerRun()
	{
		using Session s = Running(("SpeedUpRescue", 1));
		// The rescue alert appears some time into the run, so this polls in 0.1 s steps for up to
		// 10 s.
		for (int i = 0; i < 100 && !Game_Alerts.speedUpRescueActive; i++) s.Type("wait 0.1");
		Assert.True(Shown("Alerts/SpeedUpRescue"));
		int speedUps = GameControl.speedUpGameCount;
		TapAlert(s, "Alerts/SpeedUpRescue");
		Assert.Equal(speedUps + 1, GameControl.speedUpGameCount);
		// speedUpRescueAvailable reads 1 after the single use, and the alert is gone.
		Assert.Equal(1, GameControl.speedUpRescueAvailable);
		Assert.False(Game_Alerts.speedUpRescueActive);

		using Session unowned = Running();
		// Without the item, 10 s into the run the game has reached a speed-up or power-up moment,
		// yet no rescue alert appears.
		unowned.Type("wait 10");
		Assert.True(GameControl.showSpeedUpAndWeapon || GameControl.powerUpActivated);
		Assert.False(Game_Alerts.speedUpRescueActive);
	}

	[Fact]
	public void AnOwnedReviveIsOfferedWhenJohnDiesAndTheRunGoesOn()
	{
		using Session s = Running(("Revive", 2));
		// The d key ends the run 2 s in; a second later the revive alert is up because Revive is
		// owned.
		s.Type("wait 2", "key d", "wait 1");
		Assert.True(GameControl.gameFinished);
		Assert.True(Game_Alerts.reviveActive && Shown("Alerts/Revive"));
		// Reviving resumes the run, uses one of the two, counts one use and keeps the game-over
		// screen from being requested.
		TapAlert(s, "Alerts/Revive");
		Assert.False(GameControl.gameFinished);
		Assert.True(GameControl.gameStart);
		Assert.Equal(1, PlayerPrefs.GetInt("Revive"));
		Assert.Equal(1, GameControl.utilityReviveUsageCount);
		Assert.False(GameControl.updateGameOverScreen);

		using Session none = Running();
		// Without Revive no alert comes, and a second later the game goes on to game over.
		none.Type("wait 2", "key d", "wait 1");
		Assert.False(Game_Alerts.reviveActive);
		none.Type("wait 1");
		Assert.True(GameControl.updateGameOverScreen || GameControl.gameFinished);
	}

	[Fact]
	public void TheSwordButtonMakesJohnAttackWhenAWeaponIsAvailable()
	{
		using Session s = Running();
		// This polls up to 10 s until the game hands John a weapon, which brings up the sword
		// alert.
		for (int i = 0; i < 100 && GameControl.weaponsAvailable == 0; i++) s.Type("wait 0.1");
		Assert.True(Game_Alerts.buttonJohnAttackActive && Shown("Alerts/JohnAttack"));
		TapAlert(s, "Alerts/JohnAttack");
		Assert.True(GameControl.johnAttackActive);
		Assert.Equal("John_Attack_Sword", Engine.ComponentOf<tk2dAnimatedSprite>(Engine.FindByPath("John/Player")).CurrentClip);
		s.Type("wait 1");
		// A second later the attack is over but the sword button is still offered.
		Assert.False(GameControl.johnAttackActive);
		Assert.True(Game_Alerts.buttonJohnAttackActive);
	}

	[Fact]
	public void APrizeStartsTheConfettiCelebration()
	{
		using Session s = Running(("RoyalTotalMeters", 450));
		// No confetti exists before the prize is earned.
		Assert.Null(Engine.FindByPath("Confetti(Clone)"));
		s.Type("wait 8", "key d");
		// An 8 s run on top of 450 stored meters is asserted to set UnlockShield to 2; the loop
		// then polls up to 10 s for the game-over tag.
		for (int i = 0; i < 100 && !GameOverControl.tagActive; i++) s.Type("wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockShield"));
		// The flag is already false while the confetti object with its five pieces exists.
		Assert.False(Game_Alerts.startConfetti);
		GameObject confetti = Engine.FindByPath("Confetti(Clone)");
		Assert.NotNull(confetti);
		Assert.Equal(5, confetti.GetComponentsInChildren<CelebrationConffeti>().Length);
	}
}
