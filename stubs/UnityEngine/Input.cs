// Stand-in for the engine's Input: the host sets, before a frame, the touches of that frame, the keys
// pressed (KeyCode or name), the mouse buttons, the named axes, the accelerometer and the location
// service's state; pressed keys and touches last one frame, held keys and axes until released.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode
	{
		None, A, B, P, X, Y, UpArrow, DownArrow, RightArrow, LeftArrow, Escape,
		JoystickButton0, JoystickButton1, JoystickButton3, JoystickButton4, JoystickButton11
	}

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }

	public struct LocationInfo
	{
		public float latitude { get; internal set; }
		public float longitude { get; internal set; }
	}

	public sealed class LocationService
	{
		/// <summary>Host settings: whether the player allows location, and where the phone is.</summary>
		public static bool Enabled;
		public static float Latitude, Longitude;

		public bool isEnabledByUser { get { return Enabled; } }
		public LocationServiceStatus status { get; private set; }
		public LocationInfo lastData { get; private set; }

		public void Start()
		{
			status = Enabled ? LocationServiceStatus.Running : LocationServiceStatus.Failed;
			if (Enabled) lastData = new LocationInfo { latitude = Latitude, longitude = Longitude };
		}

		public void Stop() { status = LocationServiceStatus.Stopped; }
	}

	public static class Input
	{
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<string> down = new HashSet<string>();
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly HashSet<int> mouseDown = new HashSet<int>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static LocationService locationService = new LocationService();

		internal static void Reset()
		{
			touches.Clear(); down.Clear(); held.Clear(); mouseDown.Clear(); axes.Clear();
			acceleration = Vector3.zero;
			locationService = new LocationService();
		}

		internal static void EndFrame()
		{
			touches.Clear();
			down.Clear();
			mouseDown.Clear();
		}

		// Host side

		public static void AddTouch(Vector2 position, TouchPhase phase, Vector2 delta)
		{
			touches.Add(new Touch { position = position, phase = phase, deltaPosition = delta });
		}

		/// <summary>A key pressed this frame (held until ReleaseKey when hold is true): a KeyCode name or a key name.</summary>
		public static void PressKey(string name, bool hold)
		{
			down.Add(KeyName(name));
			if (hold) held.Add(KeyName(name));
		}

		public static void ReleaseKey(string name) { held.Remove(KeyName(name)); }

		public static void ClickMouse(int button) { mouseDown.Add(button); }

		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		public static void SetAcceleration(Vector3 value) { acceleration = value; }

		static string KeyName(string name)
		{
			KeyCode code;
			if (name.Length > 1 && System.Enum.TryParse(name, out code)) return KeyName(code);
			return name.ToLowerInvariant();
		}

		static string KeyName(KeyCode key)
		{
			switch (key)
			{
				case KeyCode.UpArrow: return "up";
				case KeyCode.DownArrow: return "down";
				case KeyCode.LeftArrow: return "left";
				case KeyCode.RightArrow: return "right";
				default:
					string s = key.ToString();
					return s.StartsWith("JoystickButton") ? "joystick button " + s.Substring(14) : s.ToLowerInvariant();
			}
		}

		// Game side

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Vector3 acceleration { get; private set; }
		public static LocationService location { get { return locationService; } }

		public static bool GetKey(string name) { return held.Contains(name) || down.Contains(name); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(KeyName(key)); }
		public static bool GetMouseButtonDown(int button) { return mouseDown.Contains(button); }

		public static float GetAxisRaw(string axisName)
		{
			float v;
			return axes.TryGetValue(axisName, out v) ? v : 0;
		}
	}
}
