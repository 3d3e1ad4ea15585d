// The start: does the engine player's part and no more. It boots the game's first scene on the engine
// stand-in, runs frames, passes the typed input (one command a line) and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public sealed class Host
{
	readonly TextWriter output;

	public Host(TextWriter output)
	{
		this.output = output;
		Engine.Output = line => output.WriteLine(line);
	}

	public const string Usage =
		"options: --screen WxH  --language NAME  --offline  --location LAT,LON | --no-location  --prefs FILE\n" +
		"         --seed N  --user FACEBOOK_ID | --no-user  --age N  --web URL\n" +
		"commands: wait S | tap PATH | drag PATH DX DY | hold PATH S | key NAME [S] | axis NAME VALUE | click BUTTON | tilt X | show | prefs | quit";

	/// <summary>Sets the host settings from the command line and boots the first scene.</summary>
	public void Start(string[] args)
	{
		Engine.PrefsPath = "game.prefs";
		Engine.ScreenWidth = 1024;
		Engine.ScreenHeight = 768;
		Engine.SystemLanguage = SystemLanguage.English;
		Engine.InternetReachable = true;
		Engine.WebHost = null;
		Engine.Seed = null;
		LocationService.Enabled = true;
		LocationService.Latitude = LocationService.Longitude = 0;
		Terms.Age = 18;
		FacebookAndroid.TestUserId = "100000000000001";
		for (int i = 0; i < args.Length; i++)
		{
			string value = i + 1 < args.Length ? args[i + 1] : "";
			switch (args[i])
			{
				case "--screen":
					string[] wh = value.Split('x');
					Engine.ScreenWidth = int.Parse(wh[0]);
					Engine.ScreenHeight = int.Parse(wh[1]);
					i++; break;
				case "--language": Engine.SystemLanguage = Enum.Parse<SystemLanguage>(value, true); i++; break;
				case "--offline": Engine.InternetReachable = false; break;
				case "--location":
					string[] ll = value.Split(',');
					LocationService.Latitude = float.Parse(ll[0], CultureInfo.InvariantCulture);
					LocationService.Longitude = float.Parse(ll[1], CultureInfo.InvariantCulture);
					i++; break;
				case "--no-location": LocationService.Enabled = false; break;
				case "--prefs": Engine.PrefsPath = value; i++; break;
				case "--seed": Engine.Seed = int.Parse(value); i++; break;
				case "--user": FacebookAndroid.TestUserId = value; i++; break;
				case "--no-user": FacebookAndroid.TestUserId = ""; break;
				case "--age": Terms.Age = int.Parse(value); i++; break;
				case "--web": Engine.WebHost = value.EndsWith("/") ? value : value + "/"; i++; break;
				default: throw new ArgumentException("unknown option " + args[i] + "\n" + Usage);
			}
		}
		Engine.Boot(typeof(GameControl).Assembly);
	}

	/// <summary>Does one typed command; false once the game has quit.</summary>
	public bool Do(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		switch (w[0])
		{
			case "wait": Engine.Run(Number(w[1])); break;
			case "tap": Touch(w[1], 0, 0, 0); break;
			case "drag": Touch(w[1], Number(w[2]), Number(w[3]), 0); break;
			case "hold": Touch(w[1], 0, 0, Number(w[2])); break;
			case "key": Key(w[1], w.Length > 2 ? Number(w[2]) : 0); break;
			case "axis": UnityEngine.Input.SetAxis(string.Join(" ", w, 1, w.Length - 2), Number(w[w.Length - 1])); Engine.Step(); break;
			case "click": UnityEngine.Input.ClickMouse(int.Parse(w[1])); Engine.Step(); break;
			case "tilt": UnityEngine.Input.SetAcceleration(new Vector3(Number(w[1]), 0, 0)); break;
			case "show": Show(); break;
			case "prefs":
				foreach (KeyValuePair<string, object> kv in PlayerPrefs.All.OrderBy(kv => kv.Key, StringComparer.Ordinal))
					output.WriteLine(kv.Key + " = " + kv.Value);
				break;
			case "quit": return false;
			default: output.WriteLine(Usage); break;
		}
		return !Engine.QuitRequested;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>How far a dragging finger moves in a frame, in pixels.</summary>
	const float DragStep = 20;

	/// <summary>A finger on the object at that path (on the part of it not covered by another): down, moved by DX DY
	/// pixels or held, then up.</summary>
	void Touch(string path, float dx, float dy, float seconds)
	{
		GameObject target = Engine.FindByPath(path);
		Camera camera = Camera.main;
		if (target == null || camera == null) { output.WriteLine("nothing at " + path); return; }
		Vector3 p = camera.WorldToScreenPoint(Physics.TouchPoint(target));
		Vector2 at = new Vector2(p.x, p.y);
		UnityEngine.Input.AddTouch(at, TouchPhase.Began, new Vector2(0, 0));
		Engine.Step();
		int frames = Math.Max(1, (int)Math.Round(seconds / Engine.FrameLength));
		if (dx != 0 || dy != 0) frames = Math.Max(frames, (int)Math.Ceiling(Math.Max(Math.Abs(dx), Math.Abs(dy)) / DragStep));
		for (int i = 1; i <= frames && (dx != 0 || dy != 0 || seconds > 0); i++)
		{
			Vector2 step = new Vector2(dx / frames, dy / frames);
			Vector2 next = new Vector2(at.x + step.x, at.y + step.y);
			UnityEngine.Input.AddTouch(next, dx != 0 || dy != 0 ? TouchPhase.Moved : TouchPhase.Stationary, step);
			at = next;
			Engine.Step();
		}
		UnityEngine.Input.AddTouch(at, TouchPhase.Ended, new Vector2(0, 0));
		Engine.Step();
	}

	/// <summary>A key pressed for a frame, or held down for that many seconds.</summary>
	static void Key(string name, float seconds)
	{
		UnityEngine.Input.PressKey(name, seconds > 0);
		Engine.Step();
		if (seconds > 0) Engine.Run(seconds - Engine.FrameLength);
		UnityEngine.Input.ReleaseKey(name);
	}

	/// <summary>The scene's name and the texts now shown (text meshes drawn inside the camera's view), one a line with its object's path.</summary>
	public void Show()
	{
		output.WriteLine("scene: " + Engine.SceneName);
		Camera camera = Camera.main;
		foreach (GameObject o in Engine.SceneObjects())
		{
			tk2dTextMesh text = Engine.ComponentOf<tk2dTextMesh>(o);
			Renderer renderer = Engine.ComponentOf<Renderer>(o);
			if (text == null || renderer == null || !renderer.enabled || text.Shown.Trim().Length == 0) continue;
			Vector3 p = camera == null ? Vector3.zero : camera.WorldToScreenPoint(o.transform.position);
			if (camera != null && (p.x < 0 || p.y < 0 || p.x > Screen.width || p.y > Screen.height)) continue;
			output.WriteLine(Engine.PathOf(o) + ": " + text.Shown.Replace("\n", " / "));
		}
	}
}

public static class Program
{
	public static int Main(string[] args)
	{
		Host host = new Host(Console.Out);
		try { host.Start(args); }
		catch (ArgumentException e) { Console.Error.WriteLine(e.Message); return 2; }
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!host.Do(line)) break;
		return 0;
	}
}
