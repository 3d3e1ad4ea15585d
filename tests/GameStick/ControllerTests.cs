/*
 * Plays the GameStick build through typed session commands: keys, axis values, taps and mouse
 * clicks. Assertions follow GameStick.controlSelection, which glow sprites are shown,
 * GameControl's screen flags, the scene name and PlayerPrefs. AtMenu seeds stored values before
 * Start and waits for the menu. Running adds StoryRoyal so that two A presses and eight seconds
 * reach a run under way. Each test walks one area, from the menu through the game-over store to
 * the Loader's weather lookup.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The GameStick build played by controller from the start: its keys (A, B, X, Y, P, Escape, the arrows,
/// joystick buttons), its axes (D-pad, left analog stick) and the right mouse button, typed into the start.</summary>
public class ControllerTests
{
	/// <summary>A first start, where earlier runs are taken to have left these stored values, that has reached the menu.</summary>
	static Session AtMenu(string[] options, params (string key, int value)[] stored)
	{
		Session s = new Session();
		// Seeds go in before Start, so the game finds them from its first frame.
		foreach ((string key, int value) in stored) s.Seed(key, value);
		s.Start(options);
		s.Type("wait 6");
		Assert.Equal("MenuiPhone5", Engine.SceneName);
		return s;
	}

	/// <summary>A Royal Castle run under way, reached by A (Play) and A (the stage card); its story was seen before.</summary>
	static Session Running(params (string key, int value)[] stored)
	{
		Session s = AtMenu(new[] { "--seed", "1" }, Append(stored, ("StoryRoyal", 1)));
		// The first A presses the selected Play, and the second plays the card shown first, Royal
		// Castle.
		s.Type("key a", "wait 2", "key a", "wait 8");
		Assert.True(GameControl.gameStart);
		return s;
	}

	/// <summary>
	/// Returns a new array one longer with b last; the input is left unchanged, and an empty one
	/// gives just b.
	/// </summary>
	static (string, int)[] Append((string, int)[] a, (string, int) b)
	{
		(string, int)[] all = new (string, int)[a.Length + 1];
		a.CopyTo(all, 0);
		all[a.Length] = b;
		return all;
	}

	static void Until(Session s, Func<bool> condition, float seconds)
	{
		for (float t = 0; t < seconds && !condition(); t += 0.1f) s.Type("wait 0.1");
		Assert.True(condition());
	}

	/// <summary>
	/// A glow or button counts as shown when its renderer is enabled.
	/// </summary>
	static bool Shown(string path) { return Engine.FindByPath(path).renderer.enabled; }

	static Transform John { get { return Engine.FindByPath("John").transform; } }

	[Fact]
	public void TheMenuIsWalkedByTheSelectionAndItsGlow()
	{
		using Session s = AtMenu(new string[0]);
		// The menu opens with selection 5 and Play's glow on.
		Assert.Equal(5, GameStick.controlSelection);
		Assert.True(Shown("Menu/Home/Buttons/Play/Glow"));
		s.Type("key right", "wait 0.5");
		Assert.True(Shown("Menu/Home/Buttons/Store/Glow") && !Shown("Menu/Home/Buttons/Play/Glow"));

		// Extras: the controls panel, then the credits
		s.Type("key right", "wait 0.5");
		Assert.True(GameControl.menuExtrasActive && Shown("Extras/YouTube/Glow"));
		s.Type("key a", "wait 0.5");
		Assert.True(GameControl.controlTypeActive);
		Assert.Contains("Options/ControlType/Gamestick/Pause: PAUSE", s.Type("show"));
		// B closes the controls panel; the D-pad axis set to 1 and back to 0 is one step down, to
		// Credits.
		s.Type("key b", "wait 0.5", "axis DPad Up/Down 1", "axis DPad Up/Down 0", "wait 0.3");
		Assert.False(GameControl.controlTypeActive);
		Assert.True(Shown("Extras/Credits/Glow"));
		s.Type("key a", "wait 0.5");
		Assert.True(GameControl.creditsActive);
		s.Type("key b", "wait 0.5");
		Assert.False(GameControl.creditsActive);

		// Options: music and sound effects, then the language
		s.Type("key right", "wait 0.5");
		Assert.True(GameControl.menuOptionsActive && !GameControl.menuExtrasActive && Shown("Options/Location/Glow"));
		// A left-stick move and return to rest steps from Location to Sound before A opens it.
		s.Type("axis Left Analog Y 0.9", "axis Left Analog Y 0", "wait 0.3", "key a", "wait 0.5");
		Assert.True(GameControl.soundOptionsActive && Shown("Options/Sound/Glow"));
		// X and joystick button 4 switch music and effects off, both stored as 0.
		s.Type("key x", "wait 0.1", "key JoystickButton4", "wait 0.1", "key b", "wait 0.5");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundGeneral"));
		Assert.Equal(0, PlayerPrefs.GetInt("SoundFx"));
		// Down to the language entry, A opens it, joystick button 0 chooses language 2 and B
		// closes it; the Play title then reads JUGAR.
		s.Type("key down", "wait 0.3", "key a", "wait 0.5", "key JoystickButton0", "wait 0.5", "key b", "wait 0.5");
		Assert.Equal(2, PlayerPrefs.GetInt("LanguageSelection"));
		Assert.Contains("Menu/Home/Buttons/Play/Title: JUGAR", s.Type("show"));

		// Play, its stats, back home, the store
		s.Type("key right", "wait 0.5");
		Assert.False(GameControl.menuOptionsActive);
		s.Type("key a", "wait 2", "key y", "wait 1");
		Assert.True(GameControl.menuSection == 1 && GameControl.gameStatsActive);
		// Two B presses return home, where the selection is back at 5.
		s.Type("key b", "wait 1", "key b", "wait 2");
		Assert.Equal(0, GameControl.menuSection);
		Assert.Equal(5, GameStick.controlSelection);
		s.Type("key right", "wait 0.3", "key a", "wait 6");
		Assert.Equal("Store1024", Engine.SceneName);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void BOrEscapeOpensTheQuitDialogInTheChosenLanguageAOrTheRightMouseButtonQuits()
	{
		using Session s = AtMenu(new[] { "--language", "French" });
		// At the menu B opens the quit dialog, with labels in the --language chosen.
		s.Type("key b", "wait 0.2");
		Assert.True(GameControl.quitActive);
		string shown = s.Type("show");
		Assert.Contains("QuitPrefab(Clone)/A/Yes: QUITTER", shown);
		Assert.Contains("QuitPrefab(Clone)/B/No: RETOUR", shown);
		// Joystick button 1 closes the dialog and destroys its clone.
		s.Type("key JoystickButton1", "wait 0.2");
		Assert.False(GameControl.quitActive);
		Assert.Null(Engine.FindByPath("QuitPrefab(Clone)"));
		s.Type("key escape", "wait 0.2");
		Assert.NotNull(Engine.FindByPath("QuitPrefab(Clone)"));
		// A on the dialog quits, so Host.Do returns false for that command.
		Assert.False(s.Host.Do("key a"));

		using Session other = AtMenu(new string[0]);
		other.Type("key escape", "wait 0.2");
		// The right mouse button, click 1, quits as well and sets QuitRequested.
		Assert.False(other.Host.Do("click 1"));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void TheStageIsChosenAndTheRunStartedWithAAndTheStoryGoesOnWithA()
	{
		using Session s = AtMenu(new string[0]);
		// Left from the first card selects stage 1, and the stick's X at 1 goes back to stage 0.
		s.Type("key a", "wait 2", "key left", "wait 1");
		Assert.Equal(1, GameControl.selectedStage);
		s.Type("axis Left Analog X 1", "wait 1", "axis Left Analog X 0");
		Assert.Equal(0, GameControl.selectedStage);
		// StoryRoyal is not seeded here, so the story holds the run until A continues it and
		// stores it as seen.
		s.Type("key a", "wait 10");
		Assert.Equal("Game1024", Engine.SceneName);
		Assert.True(Game_Story.continueGame && !GameControl.gameBegin);
		Assert.Contains("Story(Clone)/A/Continue: TO CONTINUE", s.Type("show"));
		s.Type("key a", "wait 0.5");
		Assert.True(GameControl.gameBegin);
		Assert.Equal(1, PlayerPrefs.GetInt("StoryRoyal"));
		s.Type("wait 3");
		Assert.True(GameControl.gameStart);
	}

	[Fact]
	public void DPadAndStickMoveJohnAndPPausesWithResumeHomeAndRestart()
	{
		using Session s = Running();
		float x = John.position.x;
		s.Type("axis DPad Left/Right 1", "wait 0.5", "axis DPad Left/Right 0");
		Assert.True(John.position.x > x);
		// Holding left on the stick sets both left flags and gives John a leftward velocity.
		s.Type("wait 0.5", "axis Left Analog X -0.8", "wait 0.5");
		Assert.True(GameStick.left && GameControl.buttonLeft);
		Assert.True(Engine.ComponentOf<Rigidbody>(John.gameObject).velocity.x < 0);
		// P pauses with Resume selected; right moves the glow to Home.
		s.Type("axis Left Analog X 0", "key p", "wait 0.1");
		Assert.True(GameControl.gamePaused && GameInterfaceControl.pauseActive);
		Assert.True(Shown("PauseScreen(Clone)/Scores/Resume/Glow"));
		s.Type("key right", "wait 0.1");
		Assert.True(Shown("PauseScreen(Clone)/Scores/Home/Glow") && !Shown("PauseScreen(Clone)/Scores/Resume/Glow"));
		// Back left to Resume and A: the game unpauses, timeScale is 1 again and the pause screen
		// is gone.
		s.Type("axis DPad Left/Right -1", "axis DPad Left/Right 0", "key a", "wait 0.1");
		Assert.False(GameControl.gamePaused);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.FindGameObjectWithTag("Pause_Screen"));
		s.Type("key JoystickButton11", "wait 0.1");
		Assert.True(GameControl.gamePaused);
		s.Type("key p", "wait 0.1");
		Assert.False(GameControl.gamePaused);

		// Left of Resume is Restart, which restarts in the same scene with gameStart false until
		// the run begins again.
		s.Type("key p", "wait 0.1", "key left", "wait 0.1", "key a", "wait 0.5");
		Assert.Equal("Game1024", Engine.SceneName);
		Assert.False(GameControl.gameStart);
		// Right of Resume is Home, which passes through the Loader back to the menu.
		s.Type("wait 4", "key p", "wait 0.1", "key right", "wait 0.1", "key a", "wait 0.5");
		Assert.Equal("Loader", Engine.SceneName);
		s.Type("wait 5");
		Assert.Equal("MenuiPhone5", Engine.SceneName);
	}

	[Fact]
	public void TheInRunAlertsAnswerXAndY()
	{
		// With both head starts stored, Y uses the super one, 1 to 0, and X below uses a plain
		// one, 2 to 1.
		using (Session s = Running(("HeadStart", 2), ("SuperHeadStart", 1)))
		{
			Assert.True(Game_Alerts.headStartActive && Game_Alerts.superHeadStartActive);
			s.Type("key y", "wait 0.1");
			Assert.True(GameControl.utilitySuperHeadStartActivate);
			Assert.Equal(0, PlayerPrefs.GetInt("SuperHeadStart"));
		}
		using (Session s = Running(("HeadStart", 2)))
		{
			s.Type("key x", "wait 0.1");
			Assert.True(GameControl.utilityHeadStartActivate);
			Assert.Equal(1, PlayerPrefs.GetInt("HeadStart"));
		}
		using (Session s = Running(("SpeedUpRescue", 1)))
		{
			// Joystick button 3 answers the speed-up alert with one more speed-up; Y then answers
			// the attack alert once a weapon is available.
			Until(s, () => Game_Alerts.speedUpRescueActive, 10);
			int speedUps = GameControl.speedUpGameCount;
			s.Type("key JoystickButton3", "wait 0.1");
			Assert.Equal(speedUps + 1, GameControl.speedUpGameCount);
			Until(s, () => Game_Alerts.buttonJohnAttackActive && GameControl.weaponsAvailable > 0, 10);
			s.Type("key y", "wait 0.1");
			Assert.True(GameControl.johnAttackActive);
		}
		using (Session s = Running(("Revive", 2)))
		{
			// Die ends the run with a revive alert; Y revives, using one of the two stored.
			s.Type("wait 2", "tap Die", "wait 1");
			Assert.True(Game_Alerts.reviveActive);
			s.Type("key y", "wait 0.2");
			Assert.True(GameControl.gameStart && !GameControl.gameFinished);
			Assert.Equal(1, PlayerPrefs.GetInt("Revive"));
		}
	}

	[Fact]
	public void TheGameOverButtonsAndTheStoreAreUsedByTheSelection()
	{
		using Session s = Running(("TotalCoins", 100000));
		s.Type("wait 8", "tap Die");
		Until(s, () => GameOverControl.buttonsAreaActive, 10);
		// The game-over selection starts at 1; left moves it to 3, the store button.
		Assert.Equal(1, GameStick.controlSelection);
		s.Type("key left", "wait 0.1");
		Assert.Equal(3, GameStick.controlSelection);
		s.Type("key a", "wait 6");
		Assert.Equal("Store1024", Engine.SceneName);

		int coins = PlayerPrefs.GetInt("TotalCoins");
		// Down moves into the right-hand area on Sweet; A buys it, setting UnlockSweet to 2 and
		// spending coins.
		s.Type("key down", "wait 1");
		Assert.True(GameStick.rightAreaActive && Shown("Store/GamestickCloset/Powers/2Sweet/Glow"));
		s.Type("key a", "wait 1");
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockSweet"));
		Assert.True(PlayerPrefs.GetInt("TotalCoins") < coins);

		// Right leaves the area for the shortcuts; the next shortcut's A opens Utilities and the
		// one after Customs, each with its first item glowing.
		s.Type("key right", "wait 0.3");
		Assert.True(!GameStick.rightAreaActive && Shown("Store/Shortcuts/PowersShortcutGlow"));
		s.Type("key right", "wait 0.3", "key a", "wait 1.5");
		Assert.Equal((int)GameControl.GameStickFlow.Utilities, GameStick.controlSelection);
		Assert.True(Shown("Store/GamestickCloset/Utilities/1Revive/Glow"));
		s.Type("key right", "wait 0.3", "key a", "wait 1.5");
		Assert.Equal((int)GameControl.GameStickFlow.Customs, GameStick.controlSelection);
		Assert.True(Shown("Store/GamestickCloset/Customs/1Squirrel/Glow"));
		s.Type("key b", "wait 6");
		Assert.Equal("Game1024", Engine.SceneName); // opened from the game over, the store goes back to a run
	}

	[Fact]
	public void TheLoaderAsksIp2locationWhereTheStickIsThenTheWeatherThere()
	{
		// The places file is a temporary file handed to WebServers and deleted in finally even
		// when an assertion fails.
		string places = Path.GetTempFileName();
		File.WriteAllText(places, "Seattle 47.4 47.8 -122.5 -122.1 3\nOslo 59.7 60.1 10.5 11.0 1\n");
		try
		{
			using WebServers servers = new WebServers(WebServers.FreePort(), places);
			using Session s = AtMenu(new[] { "--web", servers.Url, "--no-location" }, ("LocationServicesLoaderFirstValidation", 1));
			Assert.Equal("0", PlayerPrefs.GetString("WeatherType"));
			string printed = s.Type("key a", "wait 2", "key a", "wait 5");
			// The answer is printed, stored as the string 3 and copied to GameControl.weatherType.
			Assert.Contains("GameStickLocationServices WeatherType 3", printed);
			Assert.Equal("3", PlayerPrefs.GetString("WeatherType"));
			Assert.Equal(3, GameControl.weatherType);

			using Session offline = AtMenu(new[] { "--web", servers.Url, "--no-location", "--offline" }, ("LocationServicesLoaderFirstValidation", 1));
			Assert.DoesNotContain("[exception]", offline.Type("key a", "wait 2", "key a", "wait 5"));
			Assert.Equal("0", PlayerPrefs.GetString("WeatherType"));
		}
		finally { File.Delete(places); }
	}
}
