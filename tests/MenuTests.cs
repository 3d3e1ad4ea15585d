/*
 * Tests of the main menu, each starting fresh through AtMenu, waiting six seconds for the buttons
 * to answer, and tapping paths by name. Tap gives every tap a second, so a panel slide or scene
 * change has finished before the next tap or assert. Results are read from PlayerPrefs, static
 * GameControl flags, panel positions, text meshes, and the records the engine keeps of played
 * sounds, opened pages and raised alerts. Start options such as --age, --no-location and --screen
 * set the device conditions, and some tests restart the same session to check what persists.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu's jobs, each done from the start by taps as a player would.</summary>
public class MenuTests
{
	/// <summary>
	/// These are the three home buttons; tapping Options or Extras again closes the panel it
	/// opened.
	/// </summary>
	const string Options = "Menu/Home/Buttons/Options/OptionsButton";
	const string Extras = "Menu/Home/Buttons/Extras/ExtrasButton";
	const string Play = "Menu/Home/Buttons/Play/PlayButton";

	/// <summary>A first start that has reached the menu and made its buttons answer.</summary>
	static Session AtMenu(params string[] options)
	{
		// The options go straight to Start, so a test can set the device conditions before the
		// first start.
		Session s = new Session().Start(options);
		s.Type("wait 6");
		return s;
	}

	static void Tap(Session s, params string[] paths)
	{
		// Each path gets its own one-second wait, so a list of paths is tapped in order, one
		// settled step at a time.
		foreach (string p in paths) s.Type("tap " + p, "wait 1");
	}

	static tk2dTextMesh Text(string path) { return Engine.ComponentOf<tk2dTextMesh>(Engine.FindByPath(path)); }

	[Fact]
	public void LanguageButtonCyclesLanguagesFontsAndTexts()
	{
		using Session s = AtMenu();
		// The Options panel and then its Language section must be opened before the cycle button
		// can be reached.
		Tap(s, Options, "Options/Language/Button");
		// Three taps from a first start give 4, so the first start stores 1 and each tap adds one.
		for (int i = 0; i < 3; i++) Tap(s, "Options/Language/LanguageSelectionButton");
		Assert.Equal(4, PlayerPrefs.GetInt("LanguageSelection"));
		Assert.Equal("SPIELEN", Text("Menu/Home/Buttons/Play/Title").Shown);
		Assert.Equal("LatinTitlesSD", Text("Menu/Home/Buttons/Play/Title").font.name);
		for (int i = 0; i < 4; i++) Tap(s, "Options/Language/LanguageSelectionButton");
		Assert.Equal(8, PlayerPrefs.GetInt("LanguageSelection"));
		// At 8 both the title font and the general font switch, including on a card in another
		// panel.
		Assert.Equal("JapKorChiRusTitlesSD", Text("Menu/Home/Buttons/Play/Title").font.name);
		Assert.Equal("JapKorChiRusGeneralSD", Text("Menu/SelectStage/DragonsTemplePostal/MetersToUnlock").font.name);
		Assert.Equal("ЯЗЫК", Text("Options/Language/LanguageSelectionName").Shown);
		for (int i = 0; i < 5; i++) Tap(s, "Options/Language/LanguageSelectionButton");
		// Five taps from 8 pass 9, 10, 11 and 12 and wrap to 1, so the cycle runs from 1 to 12 and
		// returns to English.
		Assert.Equal(1, PlayerPrefs.GetInt("LanguageSelection"));
		Assert.Equal("PLAY", Text("Menu/Home/Buttons/Play/Title").Shown);
	}

	[Fact]
	public void MusicAndSoundEffectsTurnOffAndOn()
	{
		using Session s = AtMenu();
		// The menu music plays from the AudioSource on Options/Sound.
		AudioSource music = Engine.ComponentOf<AudioSource>(Engine.FindByPath("Options/Sound"));
		Assert.True(music.isPlaying);
		// The taps open Options, then its Sound section, then the general toggle.
		Tap(s, Options, "Options/Sound/Button", "Options/Sound/GeneralSoundButton");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundGeneral"));
		Assert.False(music.isPlaying);
		Tap(s, "Options/Sound/GeneralSoundButton");
		Assert.Equal(1, PlayerPrefs.GetInt("SoundGeneral"));
		Assert.True(music.isPlaying);

		Tap(s, "Options/Sound/SoundFXButton");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundFx"));
		// Played is cleared first so that only the next two taps' sounds are checked.
		AudioSource.Played.Clear();
		// With effects off, opening and closing the Sound section plays no click.
		Tap(s, "Options/Sound/Button", "Options/Sound/Button");
		Assert.DoesNotContain("generalButtonSound", AudioSource.Played);
		Tap(s, "Options/Sound/SoundFXButton");
		Assert.Equal(1, PlayerPrefs.GetInt("SoundFx"));
		Tap(s, "Options/Sound/Button");
		// Once effects are back on, the same button plays its click again.
		Assert.Contains("generalButtonSound", AudioSource.Played);
	}

	[Fact]
	public void ControlTypeSwitchesBetweenTouchAndTiltWithItsDemo()
	{
		using Session s = AtMenu();
		Tap(s, Options, "Options/ControlType/Button", "Options/ControlType/ButtonTilt");
		// Tilt stores 2 and starts its demo clip; Touch stores 1 and starts the other demo.
		Assert.Equal(2, PlayerPrefs.GetInt("ControlTypeSelection"));
		Assert.Equal("TiltAnimation", Engine.ComponentOf<tk2dAnimatedSprite>(Engine.FindByPath("Options/ControlType/AnimationTilt")).CurrentClip);
		Tap(s, "Options/ControlType/ButtonTouch");
		Assert.Equal(1, PlayerPrefs.GetInt("ControlTypeSelection"));
		Assert.Equal("TouchAnimation", Engine.ComponentOf<tk2dAnimatedSprite>(Engine.FindByPath("Options/ControlType/AnimationTouch")).CurrentClip);
	}

	[Fact]
	public void OptionsAndExtrasPanelsSlideInAndOut()
	{
		using Session s = AtMenu();
		Transform options = Engine.FindByPath("Options").transform, extras = Engine.FindByPath("Extras").transform;
		// A closed panel rests at y -2.25 and an open one at -0.03, compared to two decimals.
		Assert.Equal(-2.25f, options.position.y, 2);
		Tap(s, Options);
		Assert.Equal(-0.03f, options.position.y, 2);
		Tap(s, Options);
		Assert.Equal(-2.25f, options.position.y, 2);
		Tap(s, Extras);
		Assert.Equal(-0.03f, extras.position.y, 2);
		// Opening Options while Extras is open slides Extras back down, so only one panel is up at
		// a time.
		Tap(s, Options);
		Assert.Equal(-2.25f, extras.position.y, 2);
		Assert.Equal(-0.03f, options.position.y, 2);
	}

	[Fact]
	public void StatsShowTheStoredFiguresAndMedals()
	{
		using Session s = new Session().Seed("RoyalHighScore", 12345).Seed("RoyalMostCoins", 321).Seed("WeatherDayCount", 10).Start();
		// The seeds are stored before Start, so the stats screen reads them the first time it
		// shows.
		s.Type("wait 6");
		Tap(s, Play, "Menu/SelectStage/Stats/Button");
		Assert.Equal(0, Engine.FindByPath("Stats").transform.position.y, 2);
		string shown = s.Type("show");
		// The high score 12345 is shown with a group separator, as 12,345.
		Assert.Contains("Stats/SingleJump/HighestScore: 12,345", shown);
		Assert.Contains("Stats/SingleJump/MostCoins: 321", shown);
		// Ten stored day counts show as 10/10 and draw the day medal; with no night count the
		// night medal stays hidden.
		Assert.Contains("Stats/Medals/DayMedalCount: 10/10", shown);
		Assert.True(Engine.FindByPath("Stats/Medals/DayMedal").renderer.enabled);
		Assert.False(Engine.FindByPath("Stats/Medals/NightMedal").renderer.enabled);
		// The background button closes the stats, and their lines leave the printed screen.
		Tap(s, "BackgroundButton");
		Assert.False(GameControl.gameStatsActive);
		Assert.DoesNotContain("HighestScore", s.Type("show"));
	}

	[Fact]
	public void CreditsOpenAndCloseAndAreMarkedWatched()
	{
		using Session s = AtMenu();
		Tap(s, Extras, "Extras/Credits/Button");
		Assert.True(GameControl.creditsActive);
		// CreditsWatched is set as soon as the credits open.
		Assert.Equal(1, PlayerPrefs.GetInt("CreditsWatched"));
		// While the credits are up, the Options button does not open its panel.
		Tap(s, Options);
		Assert.False(GameControl.menuOptionsActive);
		Tap(s, "Extras/Credits/CreditsButton");
		Assert.False(GameControl.creditsActive);
	}

	[Fact]
	public void ExtrasLinksOpenTrailerTwitterAndFacebookPage()
	{
		using Session s = AtMenu();
		// The three taps open only two pages; the first Facebook tap opens none and leaves
		// HasFacebookPublishActions true.
		Tap(s, Extras, "Extras/YouTube/Button", "Extras/Twitter/Button", "Extras/Facebook/Button");
		Assert.Equal(new[] { "http://www.examplegame.example/trailer.html", "https://twitter.com/examplegame" }, Application.OpenedUrls);
		Assert.True(GameControl.HasFacebookPublishActions);
		// A second tap on the Facebook button opens its page.
		Tap(s, "Extras/Facebook/Button");
		Assert.Equal("https://www.facebook.com/examplegame", Application.OpenedUrls.Last());
	}

	[Fact]
	public void LocationToggleFlipsWhenAllowedElseShowsTheAlert()
	{
		using Session s = AtMenu();
		// With location allowed, the toggle flips LocationServicesGame from 1 to 0 and back
		// without raising an alert.
		Tap(s, Options, "Options/Location/Button", "Options/Location/LocationButton");
		Assert.Equal(0, PlayerPrefs.GetInt("LocationServicesGame"));
		Tap(s, "Options/Location/LocationButton");
		Assert.Equal(1, PlayerPrefs.GetInt("LocationServicesGame"));
		Assert.Empty(EtceteraAndroid.Alerts);

		using Session denied = AtMenu("--no-location");
		// --no-location starts with the device refusing location; the test then goes to the Store
		// and back before opening Options.
		Tap(denied, "Menu/Home/Buttons/Store/StoreButton");
		denied.Type("wait 5");
		Tap(denied, "Store/ButtonBack");
		denied.Type("wait 6");
		Tap(denied, Options, "Options/Location/Button", "Options/Location/LocationButton");
		// When location is refused, the device flag is 0, the game setting stays at 1, and exactly
		// one alert is raised, starting with the title shown.
		Assert.Equal(0, PlayerPrefs.GetInt("LocationServices"));
		Assert.Equal(1, PlayerPrefs.GetInt("LocationServicesGame"));
		Assert.StartsWith("LOCATION SERVICES |", Assert.Single(EtceteraAndroid.Alerts));
	}

	[Fact]
	public void AgeGateAtFirstStartTurnsTheSocialButtonsOnOrLeavesThemOff()
	{
		using Session adult = AtMenu("--age", "30");
		// An age of 30 answers the first-start gate and leaves telemetry on and the social and
		// location buttons clickable.
		Assert.Equal(1, PlayerPrefs.GetInt("Telemetry"));
		Assert.Equal(1, PlayerPrefs.GetInt("AgeGate"));
		Assert.True(Engine.FindByPath("Extras/Twitter/Button").GetComponent<Collider>().enabled);
		Assert.True(Engine.FindByPath("Options/Location/Button").GetComponent<Collider>().enabled);

		using Session child = AtMenu("--age", "10");
		// An age of 10 records the gate too, but turns telemetry off; the link taps open no pages
		// and the location button's collider is off.
		Assert.Equal(0, PlayerPrefs.GetInt("Telemetry"));
		Assert.Equal(1, PlayerPrefs.GetInt("AgeGate"));
		Tap(child, Extras, "Extras/Twitter/Button", "Extras/YouTube/Button");
		Assert.Empty(Application.OpenedUrls);
		Assert.False(Engine.FindByPath("Options/Location/Button").GetComponent<Collider>().enabled);

		// Restarting the same session with age 30 shows no terms prompt and keeps telemetry at 0,
		// so the first start's answer is kept.
		string second = child.Start("--age", "30").Type("wait 6");
		Assert.DoesNotContain("[terms]", second);
		Assert.Equal(0, PlayerPrefs.GetInt("Telemetry"));
	}

	[Fact]
	public void StageCardsSelectAndPlayThroughTheLoaderIntoTheGame()
	{
		using Session s = AtMenu();
		Assert.Contains("Missions/Mission1: COLLECT 50+ COINS", s.Type("show"));
		Tap(s, Play);
		// Play moves the menu to section 1, where the stage cards and the locked card's unlock
		// distance show.
		Assert.Equal(1, GameControl.menuSection);
		Assert.Contains("MetersToUnlock: 105,000MTS TO UNLOCK", s.Type("show"));
		// Dragging the temple card 300 to the left selects stage 1, and dragging it back selects
		// stage 0.
		s.Type("drag Menu/SelectStage/DragonsTemplePostal -300 0", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedStage"));
		s.Type("drag Menu/SelectStage/DragonsTemplePostal 300 0", "wait 1");
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedStage"));
		Tap(s, "Menu/SelectStage/RoyalCastlePostal/ButtonPlay");
		// Play on the Royal card goes through the Loader with loader 1 and its help bubble, while
		// HelpScreen stays 0.
		Assert.Equal("Loader", Engine.SceneName);
		Assert.Equal(1, GameControl.loader);
		Assert.Equal(0, PlayerPrefs.GetInt("HelpScreen"));
		Assert.Contains("TextoBuble: DANGER! MOVE LEFT", s.Type("show"));
		s.Type("wait 5");
		Assert.Equal("Game1024", Engine.SceneName);

		// After a restart the menu shows the same first mission.
		s.Start();
		Assert.Contains("Missions/Mission1: COLLECT 50+ COINS", s.Type("wait 6", "show"));
	}

	[Fact]
	public void StoreButtonGoesThroughTheLoaderToTheStore()
	{
		using Session s = AtMenu("--screen", "480x320");
		// The 480x320 screen picks the small build, whose store scene is Store480; the Loader
		// marks the store trip with loader 2.
		Tap(s, "Menu/Home/Buttons/Store/StoreButton");
		Assert.Equal("Loader", Engine.SceneName);
		Assert.Equal(2, GameControl.loader);
		Assert.Equal(0, PlayerPrefs.GetInt("HelpScreen2"));
		s.Type("wait 5");
		Assert.Equal("Store480", Engine.SceneName);
	}

	[Fact]
	public void BuyingTheLockedTempleIsNotPaidAndUnlocksNothing()
	{
		using Session s = AtMenu();
		Tap(s, Play);
		s.Type("drag Menu/SelectStage/DragonsTemplePostal -300 0", "wait 1");
		string printed = s.Type("tap Menu/SelectStage/DragonsTemplePostal/ButtonPlay", "wait 1");
		// Play on the locked temple starts a purchase, which prints as not paid, so the menu stays
		// and the lock is still drawn.
		Assert.Contains("[billing] purchase sky_hero.dragonstemple: not paid", printed);
		Assert.Equal("MenuiPhone5", Engine.SceneName);
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockChina"));
		Assert.NotEqual(2, GameControl.chinaAvailable);
		Assert.True(Engine.FindByPath("Menu/SelectStage/DragonsTemplePostal/LeftLock").renderer.enabled);
	}
}
