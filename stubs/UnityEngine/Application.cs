// Stand-ins for the engine's Application, Time, Screen, Debug, PlayerPrefs and Resources: values come
// from the host settings of Engine; PlayerPrefs live in a file so that a second start finds the first
// one's state; Resources gives the listed prefab, else a blank asset of the asked type.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, Android }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage
	{
		English, Spanish, French, German, Italian, Portuguese, Catalan, Russian, Dutch, Japanese, Korean, Chinese, Unknown
	}

	public static class Application
	{
		/// <summary>The URLs the game opened, in order.</summary>
		public static readonly List<string> OpenedUrls = new List<string>();

		internal static void Reset() { OpenedUrls.Clear(); }

		/// <summary>
		/// Always Android in this stub, whatever the host runs on, unlike Unity, which reports the
		/// platform it actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return Engine.SystemLanguage; } }
		public static string dataPath { get { return "/data/app/game"; } }
		public static string loadedLevelName { get { return Engine.SceneName; } }

		public static NetworkReachability internetReachability
		{
			get { return Engine.InternetReachable ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}

		public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.RequestLoad(levelName); }

		/// <summary>
		/// Only records and prints the URL in this stub, where Unity would open it.
		/// </summary>
		public static void OpenURL(string url)
		{
			OpenedUrls.Add(url);
			Engine.Output("[url] " + url);
		}

		/// <summary>
		/// Only prints and raises a flag for the host in this stub; Unity's Quit ends the running
		/// player.
		/// </summary>
		public static void Quit()
		{
			Engine.Output("[quit]");
			Engine.QuitRequested = true;
		}
	}

	public static class Time
	{
		static float scale = 1;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value; } }

		internal static void Reset() { time = 0; deltaTime = 0; scale = 1; }

		internal static void Advance(float frame)
		{
			deltaTime = frame * scale;
			time += deltaTime;
		}
	}

	public static class Screen
	{
		public static int width { get { return Engine.ScreenWidth; } }
		public static int height { get { return Engine.ScreenHeight; } }
		/// <summary>
		/// Only stored in this stub, unlike Unity, which applies it to the device's screen dimming.
		/// </summary>
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Output(message == null ? "Null" : message.ToString()); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;
		static bool changed;

		// the file: one key a line, "int|float|string <tab> key <tab> value", strings JSON-quoted
		internal static void Load(string file)
		{
			path = file;
			values.Clear();
			changed = false;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t', 3);
				if (p.Length < 3) continue;
				if (p[0] == "int") values[p[1]] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else if (p[0] == "float") values[p[1]] = float.Parse(p[2], CultureInfo.InvariantCulture);
				else values[p[1]] = JsonSerializer.Deserialize<string>(p[2]);
			}
		}

		internal static void SaveIfChanged()
		{
			if (!changed || path == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values)
			{
				if (kv.Value is int i) lines.Add("int\t" + kv.Key + "\t" + i.ToString(CultureInfo.InvariantCulture));
				else if (kv.Value is float f) lines.Add("float\t" + kv.Key + "\t" + f.ToString("R", CultureInfo.InvariantCulture));
				else lines.Add("string\t" + kv.Key + "\t" + JsonSerializer.Serialize((string)kv.Value));
			}
			File.WriteAllLines(path, lines);
			changed = false;
		}

		/// <summary>Every key with its value, for the host to print.</summary>
		public static IReadOnlyDictionary<string, object> All { get { return values; } }

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float f ? f : 0f; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; changed = true; }
		public static void SetFloat(string key, float value) { values[key] = value; changed = true; }
		public static void SetString(string key, string value) { values[key] = value ?? ""; changed = true; }
		public static void DeleteAll() { values.Clear(); changed = true; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		internal static void Reset() { loaded.Clear(); }

		public static Object Load(string path) { return Load(path, typeof(GameObject)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = path + "|" + systemTypeInstance.Name;
			Object asset;
			if (loaded.TryGetValue(key, out asset)) return asset;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			GameObject prefab = Engine.Prefab(path);
			// Where no prefab is listed, this stub builds a blank object of the asked type, unlike
			// Unity, whose Resources.Load gives null for a missing asset.
			if (prefab == null && (systemTypeInstance == typeof(GameObject) || typeof(Component).IsAssignableFrom(systemTypeInstance)))
				prefab = new GameObject(name, false);
			if (prefab != null) asset = systemTypeInstance == typeof(GameObject) ? (Object)prefab : prefab.GetComponent(systemTypeInstance);
			else { asset = (Object)Activator.CreateInstance(systemTypeInstance, true); asset.name = name; }
			if (asset is tk2dFont font) font.data.name = name;
			loaded[key] = asset;
			return asset;
		}
	}
}
