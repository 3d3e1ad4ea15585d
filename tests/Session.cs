using System;
using System.IO;
using Xunit;

// The engine stand-in is one per process: tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the start (play/) as a player would: options, typed commands, what it prints.</summary>
public sealed class Session : IDisposable
{
	public readonly string PrefsFile = Path.GetTempFileName();
	readonly StringWriter output = new StringWriter();
	public readonly Host Host;

	public Session() { Host = new Host(output); }

	/// <summary>The game's night mask follows the phone's clock (19:00 to 5:59): the tests' phone is in a time zone
	/// where it is midday, so that a test gives the same result at any hour.</summary>
	static Session()
	{
		int hours = 12 - DateTime.UtcNow.Hour;
		Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (hours > 0 ? "-" : "+") + Math.Abs(hours));
		TimeZoneInfo.ClearCachedData();
	}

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
