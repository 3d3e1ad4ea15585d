using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the start (play/) as a player would: options, typed commands, what it prints.</summary>
public sealed class Session : IDisposable
{
	public readonly string PrefsFile = Path.GetTempFileName();
	readonly StringWriter output = new StringWriter();
	public readonly Host Host;

	public Session() { Host = new Host(output); }

	/// <summary>A value that earlier runs left in the prefs file.</summary>
	public Session Seed(string key, int value)
	{
		File.AppendAllText(PrefsFile, "int\t" + key + "\t" + value + "\n");
		return this;
	}

	/// <summary>Boots the first scene with these options (the prefs file is this session's).</summary>
	public Session Start(params string[] options)
	{
		output.GetStringBuilder().Clear();
		Host.Start(Append(options, "--prefs", PrefsFile));
		return this;
	}

	static string[] Append(string[] a, params string[] b)
	{
		string[] all = new string[a.Length + b.Length];
		a.CopyTo(all, 0);
		b.CopyTo(all, a.Length);
		return all;
	}

	/// <summary>Types the commands and gives what the start printed meanwhile.</summary>
	public string Type(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string c in commands) Host.Do(c);
		return output.ToString().Substring(from);
	}

	public void Dispose() { File.Delete(PrefsFile); }
}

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
		Assert.Equal(2, PlayerPrefs.GetInt("LanguageSelection"));
		Assert.Equal(0, PlayerPrefs.GetInt("SoundFx"));
	}
}
