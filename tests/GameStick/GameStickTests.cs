using UnityEngine;
using Xunit;

/// <summary>The GameStick build, started as a player with a controller would.</summary>
public class GameStickTests
{
	[Fact]
	public void FirstStartOnAGameStickWritesItsDefaultsAndTakesKeys()
	{
		using Session s = new Session().Start();
		Assert.True(GameControl.gamestickAvailable);
		s.Type("wait 6");
		Assert.Equal("MenuiPhone5", Engine.SceneName);
		Assert.True(GameControl.keyControl);
		foreach (string key in new[] { "ResetGamestick", "Telemetry", "LocationServices", "LocationServicesGame", "LocationServicesSplashFirstValidation" })
			Assert.Equal(1, PlayerPrefs.GetInt(key));

		// the defaults are written once: a later start keeps what the player changed
		PlayerPrefs.SetInt("LocationServicesGame", 0);
		s.Type("wait 0.1");
		s.Start();
		s.Type("wait 6");
		Assert.True(GameControl.keyControl);
		Assert.Equal(0, PlayerPrefs.GetInt("LocationServicesGame"));
	}
}
