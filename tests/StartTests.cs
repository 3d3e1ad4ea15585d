/*
 * Drives boot through Session: a fresh start reaches the menu and writes first-run prefs, and a
 * restart in the same session, which reuses its prefs file, keeps the stored values over new
 * options.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartWritesDefaultsAndReachesTheMenu()
	{
		using Session s = new Session().Start("--language", "Spanish");
		Assert.Equal("Splash", Application.loadedLevelName);
		string shown = s.Type("wait 6", "show");
		Assert.Contains("scene: MenuiPhone5", shown);
		Assert.Contains("JUGAR", shown);
		Assert.Equal(2, PlayerPrefs.GetInt("LanguageSelection"));
		foreach (string key in new[] { "SoundFx", "SoundGeneral", "ControlTypeSelection", "Multiplier", "Reset" })
			Assert.Equal(1, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void SecondStartKeepsTheStoredValues()
	{
		using Session s = new Session().Start("--language", "Spanish");
		s.Type("wait 6");
		PlayerPrefs.SetInt("SoundFx", 0);
		s.Type("wait 0.1");
		s.Start("--language", "English", "--screen", "480x320");
		string shown = s.Type("wait 6", "show");
		Assert.Contains("scene: Menu480", shown);
		// English was asked for on the second start, yet 2 stays, because the value stored by the
		// first start wins.
		Assert.Equal(2, PlayerPrefs.GetInt("LanguageSelection"));
		Assert.Equal(0, PlayerPrefs.GetInt("SoundFx"));
	}
}
