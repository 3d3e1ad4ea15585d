// Stand-in for the Unity player loop: the host (play/, tests/) sets the host settings below, boots the
// first scene of the game's scene list and steps frames. A frame runs Start, FixedUpdate (and the plain
// physics), Update, due coroutines, tweens and animations, trigger checks, then a pending scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Host settings
		public static float FrameLength = 1f / 30f;
		public static int ScreenWidth = 1024;
		public static int ScreenHeight = 768;
		public static SystemLanguage SystemLanguage = SystemLanguage.English;
		public static bool InternetReachable = true;
		public static string PrefsPath;
		public static int? Seed;
		/// <summary>Where the game's web hosts (*.example) point, e.g. http://127.0.0.1:8080/; null: no network.</summary>
		public static string WebHost;
		/// <summary>Where a player would see it: Debug.Log lines, scene loads, URLs opened, alerts, sounds.</summary>
		public static Action<string> Output = Console.WriteLine;

		// State
		public static string SceneName { get; private set; }
		public static int FrameCount { get; private set; }
		public static bool QuitRequested { get; internal set; }
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<AsyncOperation> pendingLoads = new List<AsyncOperation>();
		static readonly Queue<Action> answers = new Queue<Action>();
		static readonly List<MonoBehaviour> awakeLater = new List<MonoBehaviour>();
		static bool building;
		static System.Random spots;
		static Assembly game;
		static SceneList scenes;
		static readonly Dictionary<string, int> reported = new Dictionary<string, int>();

		/// <summary>Resets the engine and loads the first scene of the game's scene list.</summary>
		public static void Boot(Assembly gameAssembly)
		{
			game = gameAssembly;
			Statics.Fresh(game);
			System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
			using (Stream s = game.GetManifestResourceStream("Scenes.txt"))
				scenes = SceneList.Parse(new StreamReader(s).ReadToEnd());
			foreach (GameObject o in objects.ToList()) DestroyNow(o);
			objects.Clear(); destroyQueue.Clear(); pendingLoads.Clear(); reported.Clear();
			Coroutine.all.Clear();
			answers.Clear();
			FrameCount = 0; spots = new System.Random(1); QuitRequested = false;
			Time.Reset();
			Random.Reset(Seed);
			Input.Reset();
			PlayerPrefs.Load(PrefsPath);
			Resources.Reset();
			Application.Reset();
			iTween.Reset();
			AudioSource.Played.Clear();
			Prime31.Facebook.Reset();
			GoogleIAB.Reset();
			EtceteraAndroid.Alerts.Clear();
			LoadScene(scenes.First);
		}

		public static void Step()
		{
			FrameCount++;
			Time.Advance(FrameLength);
			while (answers.Count > 0) answers.Dequeue()();
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && b.enabled && Alive(b)) { b.started = true; Send(b, "Start"); }
			foreach (MonoBehaviour b in Behaviours()) if (b.enabled && Alive(b)) Send(b, "FixedUpdate");
			Physics.Simulate(Time.deltaTime);
			foreach (MonoBehaviour b in Behaviours()) if (b.started && b.enabled && Alive(b)) Send(b, "Update");
			Coroutine.StepAll();
			iTween.StepAll(Time.deltaTime);
			foreach (Component c in Components().ToList()) if (c is IAnimated a && Alive(c)) a.Animate(Time.deltaTime);
			Physics.CheckTriggers();
			foreach (Component c in Components().ToList()) if (c is IAnimated a && Alive(c)) a.Render();
			FlushDestroyed();
			PlayerPrefs.SaveIfChanged();
			Input.EndFrame();
			AsyncOperation load = pendingLoads.FirstOrDefault();
			if (load != null)
			{
				pendingLoads.Clear();
				LoadScene(load.scene);
				load.isDone = true;
			}
		}

		/// <summary>A plug-in's answer, delivered at the start of the next frame (as a native plug-in's message arrives).</summary>
		internal static void Answer(Action answer) { answers.Enqueue(answer); }

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameLength);
			for (int i = 0; i < frames && !QuitRequested; i++) Step();
		}

		/// <summary>The live objects of the scene.</summary>
		public static IEnumerable<GameObject> SceneObjects() { return objects.Where(o => !o.destroyed).ToList(); }

		/// <summary>The scene object at that path (names joined by '/', as GameObject.Find takes it), or null.</summary>
		public static GameObject FindByPath(string path)
		{
			bool rooted = path.StartsWith("/");
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject o in objects)
			{
				if (o.destroyed || o.name != parts[parts.Length - 1]) continue;
				Transform t = o.transform;
				int i = parts.Length - 1;
				while (i > 0 && t.parent != null && t.parent.name == parts[i - 1]) { t = t.parent; i--; }
				if (i == 0 && (!rooted || t.parent == null)) return o;
			}
			return null;
		}

		/// <summary>The object's component of that type, or null (none is made).</summary>
		public static T ComponentOf<T>(GameObject o) where T : Component { return (T)o.Existing(typeof(T)); }

		public static string PathOf(GameObject o) { return o.transform.Path; }

		static IEnumerable<Component> Components() { return objects.Where(o => !o.destroyed).SelectMany(o => o.components).Where(c => !c.destroyed).ToList(); }

		static List<MonoBehaviour> Behaviours() { return Components().OfType<MonoBehaviour>().ToList(); }

		internal static bool Alive(Component c) { return !c.destroyed && !c.gameObject.destroyed && c.gameObject.inScene; }

		// Objects and components

		internal static void Register(GameObject o)
		{
			o.inScene = true;
			objects.Add(o);
		}

		/// <summary>A blank object for missing scene content: a small box collider, at its own spot.</summary>
		internal static GameObject Placeholder(string name, Transform parent)
		{
			GameObject o = new GameObject(name, parent == null || parent.gameObject.inScene);
			if (parent != null) o.transform.parent = parent;
			o.transform.position = NextSpot(parent);
			o.placeholder = true;
			AddComponent(o, typeof(BoxCollider));
			return o;
		}

		/// <summary>Placeholders and the colliders they are given are this small, so that at their spots none overlaps another.</summary>
		const float PlaceholderSize = 0.001f;

		/// <summary>Near the parent (a tenth of a unit at most; a root, half a unit from the middle of the world), each at its
		/// own spot: what the game moves on or off the screen takes what it holds along, what it holds several levels deep
		/// stays on the screen with it, and a tap on one hits it alone.</summary>
		static Vector3 NextSpot(Transform parent)
		{
			Vector3 near = parent == null ? Vector3.zero : parent.position;
			float reach = parent == null ? 1f : 0.2f;
			return near + new Vector3(((float)spots.NextDouble() - 0.5f) * reach, ((float)spots.NextDouble() - 0.5f) * reach, 0);
		}

		internal static Component AddComponent(GameObject o, Type type)
		{
			foreach (RequiresAttribute r in type.GetCustomAttributes(typeof(RequiresAttribute), true))
				if (o.Existing(r.type) == null) AddComponent(o, r.type);
			Component c = o.AddComponentInternal(type);
			if (c is Collider collider && o.placeholder) collider.Shrink(PlaceholderSize);
			if (c is MonoBehaviour b && o.inScene)
			{
				if (building) awakeLater.Add(b);
				else { FillPlaceholders(b); Send(b, "Awake"); }
			}
			return c;
		}

		internal static Type ConcreteType(Type type)
		{
			if (type == typeof(Collider)) return typeof(BoxCollider);
			if (type == typeof(Renderer)) return typeof(MeshRenderer);
			return type;
		}

		internal static Type TypeByName(string name)
		{
			foreach (Assembly a in new[] { game, typeof(Engine).Assembly })
				foreach (Type t in a.GetTypes())
					if (t.Name == name && typeof(Component).IsAssignableFrom(t)) return t;
			throw new ArgumentException("No component type named " + name);
		}

		/// <summary>Unassigned public Object fields of a scene script get a blank placeholder named after the field,
		/// or, for a GameObject field, the prefab the scene list names "Script.field" (an Inspector reference to a
		/// prefab); public arrays and strings are never null (as the Inspector keeps them).</summary>
		static void FillPlaceholders(MonoBehaviour b)
		{
			foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.DeclaringType.Assembly != game || f.GetValue(b) != null) continue;
				Type t = f.FieldType;
				if (t == typeof(GameObject)) f.SetValue(b, Prefab(f.DeclaringType.Name + "." + f.Name) ?? Placeholder(f.Name, b.transform));
				else if (typeof(Component).IsAssignableFrom(t)) f.SetValue(b, Placeholder(f.Name, b.transform).GetComponent(ConcreteType(t)));
				else if (typeof(Object).IsAssignableFrom(t) && !t.IsAbstract) { Object a = (Object)Activator.CreateInstance(t, true); a.name = f.Name; f.SetValue(b, a); }
				else if (t.IsArray) f.SetValue(b, Array.CreateInstance(t.GetElementType(), 0));
				else if (t == typeof(string)) f.SetValue(b, "");
			}
		}

		// Scenes and prefabs

		internal static AsyncOperation RequestLoad(string name)
		{
			if (!scenes.Scenes.ContainsKey(name)) throw new ArgumentException("Level '" + name + "' is not in the scene list");
			AsyncOperation op = new AsyncOperation(name);
			pendingLoads.Add(op);
			return op;
		}

		static void LoadScene(string name)
		{
			foreach (GameObject o in objects.ToList()) DestroyNow(o);
			objects.Clear();
			destroyQueue.Clear();
			Coroutine.all.Clear();
			SceneName = name;
			Output("[scene] " + name);
			Build(scenes.Scenes[name], null, true);
		}

		/// <summary>The listed prefab at that path (kept out of the scene), or null.</summary>
		internal static GameObject Prefab(string path)
		{
			SceneList.Entry e;
			if (!scenes.Prefabs.TryGetValue(path, out e)) return null;
			return Build(new List<SceneList.Entry> { e }, null, false)[0];
		}

		static List<GameObject> Build(List<SceneList.Entry> entries, Transform parent, bool inScene)
		{
			building = true;
			List<GameObject> made = new List<GameObject>();
			foreach (SceneList.Entry e in entries) made.Add(Make(e, parent, inScene));
			building = false;
			AwakePending();
			return made;
		}

		static GameObject Make(SceneList.Entry e, Transform parent, bool inScene)
		{
			GameObject o = new GameObject(e.Name, inScene);
			if (parent != null) o.transform.parent = parent;
			if (!e.Components.Contains("Camera")) o.transform.position = NextSpot(parent);
			if (e.Tag != null) o.tag = e.Tag;
			foreach (string c in e.Components)
			{
				string[] named = c.TrimEnd(')').Split('(');
				Type type = TypeByName(named[0].Trim());
				Component made = o.Existing(type) ?? AddComponent(o, type);
				if (named.Length > 1) Inspector(made, named[1]);
			}
			foreach (SceneList.Entry child in e.Children) Make(child, o.transform, inScene);
			return o;
		}

		/// <summary>A value the scene list gives a component as "Type(member=value)", as its Inspector holds it
		/// (a collider that starts switched off, a Rigidbody without gravity); a Vector3 as "x y z".</summary>
		static void Inspector(Component c, string assignment)
		{
			string[] kv = assignment.Split('=');
			FieldInfo f = c.GetType().GetField(kv[0].Trim());
			PropertyInfo p = c.GetType().GetProperty(kv[0].Trim());
			Type type = f != null ? f.FieldType : p.PropertyType;
			object v;
			if (type == typeof(Vector3))
			{
				float[] xyz = kv[1].Trim().Split(' ').Select(n => float.Parse(n, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
				v = new Vector3(xyz[0], xyz[1], xyz[2]);
			}
			else v = Convert.ChangeType(kv[1].Trim(), type, System.Globalization.CultureInfo.InvariantCulture);
			if (f != null) f.SetValue(c, v); else p.SetValue(c, v);
		}

		static void AwakePending()
		{
			List<MonoBehaviour> list = awakeLater.ToList();
			awakeLater.Clear();
			foreach (MonoBehaviour b in list) FillPlaceholders(b);
			foreach (MonoBehaviour b in list) if (Alive(b)) Send(b, "Awake");
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) { Object copy = original.CloneObject(); copy.name = original.name + "(Clone)"; return copy; }
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			building = true;
			GameObject clone = CloneTree(source, null, map);
			clone.name = source.name + "(Clone)";
			if (position.HasValue) clone.transform.position = position.Value;
			if (rotation.HasValue) clone.transform.rotation = rotation.Value;
			foreach (Component c in map.Values.OfType<Component>())
			{
				for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) is Object v && map.ContainsKey(v))
							f.SetValue(c, map[v]);
				if (c is MonoBehaviour b) awakeLater.Add(b);
			}
			building = false;
			AwakePending();
			return original is GameObject ? clone : map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject o = new GameObject(source.name, true);
			o.tag = source.tag;
			map[source] = o;
			map[source.transform] = o.transform;
			if (parent != null) o.transform.parent = parent;
			o.transform.localPosition = source.transform.localPosition;
			o.transform.localRotation = source.transform.localRotation;
			o.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1))
			{
				Component copy = (Component)c.CloneObject();
				copy.gameObject = o;
				if (copy is MonoBehaviour b) b.started = false;
				o.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children.ToList()) CloneTree(child.gameObject, o.transform, map);
			return o;
		}

		static void FlushDestroyed()
		{
			List<Object> list = destroyQueue.ToList();
			destroyQueue.Clear();
			foreach (Object x in list)
			{
				if (x is GameObject o) DestroyNow(o);
				else if (x is Component c && !(c is Transform)) { c.destroyed = true; c.gameObject.components.Remove(c); }
				else x.destroyed = true;
			}
		}

		static void DestroyNow(GameObject o)
		{
			foreach (Transform child in o.transform.children.ToList()) DestroyNow(child.gameObject);
			if (o.transform.parent != null) o.transform.parent.children.Remove(o.transform);
			foreach (Component c in o.components) c.destroyed = true;
			o.destroyed = true;
			objects.Remove(o);
		}

		// Messages

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo FindMethod(Type type, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name), out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
			methods[(type, name)] = m;
			return m;
		}

		/// <summary>Calls the named method on the script if it has one (private included), as Unity sends its messages;
		/// a method that returns IEnumerator runs as a coroutine. An exception is reported and the frame goes on.</summary>
		public static void Send(Component target, string method, params object[] args)
		{
			MethodInfo m = FindMethod(target.GetType(), method);
			if (m == null) return;
			object[] pass = m.GetParameters().Length == 0 ? null : args;
			try
			{
				object result = m.Invoke(target, pass);
				if (result is IEnumerator routine && target is MonoBehaviour b) b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Report(e.InnerException, target.GetType().Name + "." + method); }
		}

		/// <summary>Sends the message to every script of the object.</summary>
		public static void SendMessage(GameObject target, string method, params object[] args)
		{
			foreach (Component c in target.components.ToList()) if (c is MonoBehaviour && !c.destroyed) Send(c, method, args);
		}

		internal static void Report(Exception e, string where)
		{
			string top = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim() ?? where;
			string key = e.GetType().Name + " " + top;
			int n;
			reported.TryGetValue(key, out n);
			reported[key] = n + 1;
			if (n == 0) Output("[exception] " + e.GetType().Name + ": " + e.Message + " (" + where + ") " + top);
		}

		/// <summary>The exceptions reported so far, each with how often it happened.</summary>
		public static IReadOnlyDictionary<string, int> Exceptions { get { return reported; } }
	}

	/// <summary>A component the engine steps after the coroutines (tweens, sprite animations) and renders at the end of a frame (texts).</summary>
	internal interface IAnimated
	{
		void Animate(float deltaTime);
		void Render();
	}

	/// <summary>A component that needs another one on its object (as tk2d meshes need a renderer).</summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	internal sealed class RequiresAttribute : Attribute
	{
		public readonly Type type;
		public RequiresAttribute(Type type) { this.type = type; }
	}
}
