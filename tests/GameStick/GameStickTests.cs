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
	}
}
