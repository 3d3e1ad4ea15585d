using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The stand-in of the game's web servers, started on a loopback port for the tests that need it.</summary>
public sealed class ServersFixture : IDisposable
{
	/// <summary>
	/// places.txt is read from the test output folder.
	/// </summary>
	public readonly WebServers Servers = new WebServers(WebServers.FreePort(), Path.Combine(AppContext.BaseDirectory, "places.txt"));
	public void Dispose() { Servers.Dispose(); }
}

/// <summary>Weather by location: where the phone is, the gateway's answer, what the game keeps and shows.</summary>
public class WeatherTests : IClassFixture<ServersFixture>
{
	readonly string web;

	public WeatherTests(ServersFixture fixture) { web = fixture.Servers.Url; }

	/// <summary>A first start, then twice to the store and back: the second time the Loader updates the weather.</summary>
	static Session ThroughTheLoader(params string[] options)
	{
		Session s = new Session().Start(options);
		s.Type("wait 6");
		for (int i = 0; i < 2; i++)
			s.Type("tap Menu/Home/Buttons/Store/StoreButton", "wait 6", "tap Store/ButtonBack", "wait 6");
		Assert.Equal("MenuiPhone5", Engine.SceneName);
		return s;
	}

	[Fact]
	public void TheLoaderStoresTheGatewaysWeatherForWhereThePhoneIs()
	{
		using Session oslo = ThroughTheLoader("--web", web, "--location", "59.9,10.7");
		Assert.Equal(1, PlayerPrefs.GetInt("LocationServices"));
		// The gateway's answer is kept as the string pref WeatherType and mirrored as the int
		// GameControl.weatherType.
		Assert.Equal("1", PlayerPrefs.GetString("WeatherType"));
		Assert.Equal(1, GameControl.weatherType);
	}

	[Fact]
	public void WithoutLocationNetworkOrAKnownPlaceTheWeatherIsClear()
	{
		using Session off = ThroughTheLoader("--web", web, "--no-location");
		Assert.Equal(0, PlayerPrefs.GetInt("LocationServices"));
		Assert.Equal("0", PlayerPrefs.GetString("WeatherType"));

		using Session nowhere = ThroughTheLoader("--web", web, "--location", "-33.9,18.4");
		Assert.Equal(1, PlayerPrefs.GetInt("LocationServices"));
		Assert.Equal("0", PlayerPrefs.GetString("WeatherType"));

		using Session offline = ThroughTheLoader("--web", web, "--location", "59.9,10.7", "--offline");
		Assert.Equal("0", PlayerPrefs.GetString("WeatherType"));

		using Session unreachable = ThroughTheLoader("--location", "59.9,10.7");
		Assert.Equal("0", PlayerPrefs.GetString("WeatherType"));
	}

	/// <summary>A start whose earlier runs left this weather stored (and the first-run defaults written).</summary>
	static Session WithWeather(string weather)
	{
		Session s = new Session().Seed("Reset", 1).Seed("Reset2", 1).Seed("LanguageSelection", 1).Seed("Multiplier", 1)
			.Seed("MissionRoyalSet1", 1).Seed("StoryRoyal", 1).Seed("AgeGate", 1).Seed("RoyalCastlePriceCount", 1).Seed("RoyalCastleLastPriceCount", 1);
		// Seed writes only int lines, so the string pref is written by hand, its value quoted.
		System.IO.File.AppendAllText(s.PrefsFile, "string\tWeatherType\t\"" + weather + "\"\n");
		return s.Start("--seed", "1");
	}

	static bool Drawn(string path) { Renderer r = Engine.ComponentOf<Renderer>(Engine.FindByPath(path)); return r != null && r.enabled; }

	[Fact]
	public void TheMenuAndTheGameShowTheStoredWeatherAndTheNight()
	{
		// Same 19:00 to 5:59 bounds as the night mask, read from the same clock, so the asserts
		// hold on either side.
		bool night = DateTime.Now.Hour >= 19 || DateTime.Now.Hour <= 5;
		using Session clear = WithWeather("0");
		clear.Type("wait 6");
		Assert.Equal(0, GameControl.weatherType);
		Assert.False(Drawn("Weathers/Masks/WeatherMask") || Drawn("Weathers/Fog1") || Drawn("Weathers/Masks/NightMask"));
		// In clear weather Cloud1 is drawn only at night.
		Assert.Equal(night, Drawn("Weathers/Cloud1"));

		using Session cloudy = WithWeather("3");
		cloudy.Type("wait 6");
		Assert.Equal(3, GameControl.weatherType);
		Assert.Equal(night, GameControl.weatherNightMaskActive);
		Assert.True(Drawn("Weathers/Masks/WeatherMask") && Drawn("Weathers/Fog1") && Drawn("Weathers/Cloud1"));
		// In weather 3 mask, fog and cloud are drawn; only the night mask follows the clock.
		Assert.Equal(night, Drawn("Weathers/Masks/NightMask"));
		cloudy.Type("tap Menu/Home/Buttons/Play/PlayButton", "wait 1", "tap Menu/SelectStage/RoyalCastlePostal/ButtonPlay", "wait 5");
		Assert.Equal("Game1024", Engine.SceneName);
		Assert.True(Drawn("Weathers/Masks/WeatherMask") && Drawn("Weathers/Fog1"));
	}

	[Fact]
	public void ARunInAWeatherCountsTowardItsMedal()
	{
		using Session s = WithWeather("1");
		s.Type("wait 6", "tap Menu/Home/Buttons/Play/PlayButton", "wait 1", "tap Menu/SelectStage/RoyalCastlePostal/ButtonPlay", "wait 5");
		// Entering the run counts it for weather 1 as snowy; the day count stays 0.
		Assert.Equal(1, PlayerPrefs.GetInt("WeatherSnowyCount"));
		Assert.Equal(0, PlayerPrefs.GetInt("WeatherDayCount"));
		s.Type("wait 3", "tap Interface/PauseButton", "tap PauseScreen(Clone)/Scores/Home/Button", "wait 6");
		Assert.Equal("MenuiPhone5", Engine.SceneName);
		s.Type("wait 1", "tap Menu/Home/Buttons/Play/PlayButton", "wait 1", "tap Menu/SelectStage/Stats/Button", "wait 1");
		Assert.Contains("Stats/Medals/SnowyMedalCount: 1/10", s.Type("show"));
	}

	[Fact]
	public void TheRunThatEarnsAWeatherMedalCelebratesItOnce()
	{
		using Session s = WithWeather("1");
		// One short of the 10 shown as the medal's target, so this run earns it.
		PlayerPrefs.SetInt("WeatherSnowyCount", 9);
		s.Type("wait 6", "tap Menu/Home/Buttons/Play/PlayButton", "wait 1", "tap Menu/SelectStage/RoyalCastlePostal/ButtonPlay", "wait 5", "wait 8", "key d");
		// Polls up to 100 tenths of a second, ten seconds, for the game-over tag.
		for (int i = 0; i < 100 && !GameOverControl.tagActive; i++) s.Type("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("WeatherSnowyCelebration"));
		Assert.Contains("GameOverControl/PriceTagDescription: YOU WON THE SNOW MEDAL", s.Type("show"));
		s.Type("tap GameOverControl/ButtonCloseTag", "wait 1");
		Assert.True(GameOverControl.buttonsAreaActive);

		// With the celebration flag now set, a restarted run must reach the buttons without the
		// tag.
		s.Type("tap GameOverControl/ButtonRestart", "wait 3", "wait 8", "key d");
		for (int i = 0; i < 100 && !GameOverControl.buttonsAreaActive; i++) s.Type("wait 0.1");
		Assert.False(GameOverControl.tagActive);
	}
}
