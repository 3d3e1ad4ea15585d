// Stand-in for UnityEngine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): draws nothing, keeps every value the game sets; missing scene content becomes a
// blank placeholder when the code first asks for it (see STANDIN.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public string name
		{
			get { return Name; }
			set { Name = value ?? ""; }
		}

		/// <summary>A component's name is its object's.</summary>
		internal virtual string Name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool(Object o) { return !IsNull(o); }

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		internal Object CloneObject() { return (Object)MemberwiseClone(); }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static Object Instantiate(Object original)
		{
			return Engine.Instantiate(original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, position, rotation);
		}

		public static void Destroy(Object obj)
		{
			if (!IsNull(obj)) Engine.destroyQueue.Add(obj);
		}
	}

	/// <summary>A blank asset (texture, clip, font …): the art is not here.</summary>
	public class Asset : Object { }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		internal bool placeholder;
		string objectTag = "Untagged";

		internal GameObject(string name, bool register)
		{
			this.name = name;
			AddComponentInternal(typeof(Transform));
			if (register) Engine.Register(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public string tag
		{
			get { return objectTag; }
			set { objectTag = value; }
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		internal Component Existing(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		/// <summary>The component of that type, added blank when the object lacks it.</summary>
		internal Component GetComponent(Type type)
		{
			Component found = Existing(type);
			if (found != null || destroyed) return found;
			// Unity returns null when the object has no such component; this stub adds a blank one
			// instead, so a null comes back only for a destroyed object.
			return Engine.AddComponent(this, Engine.ConcreteType(type));
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> list = new List<T>();
			Collect(transform, list);
			return list.ToArray();
		}

		static void Collect<T>(Transform t, List<T> list) where T : Component
		{
			foreach (Component c in t.gameObject.components)
				if (c is T tc && !c.destroyed) list.Add(tc);
			foreach (Transform child in t.children) Collect(child, list);
		}

		internal Component AddComponentInternal(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>The object at that path (a name, or names joined by '/'), made blank when the scene lacks it.</summary>
		public static GameObject Find(string name)
		{
			GameObject found = Engine.FindByPath(name);
			if (found != null) return found;
			string[] parts = name.Trim('/').Split('/');
			GameObject root = Engine.FindByPath(parts[0]);
			if (root == null)
			{
				// Unity's GameObject.Find returns null when nothing matches; here a missing root
				// is made as a placeholder, and missing children below it are made through
				// Transform.Find.
				root = Engine.Placeholder(parts[0], null);
			}
			return parts.Length == 1 ? root : root.transform.Find(string.Join("/", parts, 1, parts.Length - 1)).gameObject;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// This stub never throws for a tag; Unity throws when the tag is not defined in the
			// project, and gives null only for a defined tag that no object has.
			return Engine.SceneObjects().FirstOrDefault(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.SceneObjects().Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
			internal set { owner = value; }
		}

		internal override string Name
		{
			get { return owner == null ? base.Name : owner.name; }
			set { if (owner == null) base.Name = value; else owner.name = value; }
		}

		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		/// <summary>
		/// Unity gives null when the object has no component of that name; this stub goes through
		/// GetComponent(Type), which adds a blank one.
		/// </summary>
		public Component GetComponent(string type) { return owner.GetComponent(Engine.TypeByName(type)); }

		public T[] GetComponentsInChildren<T>() where T : Component { return owner.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;
		Quaternion localRot = Quaternion.identity;
		Vector3 scale = new Vector3(1, 1, 1);

		internal Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				// Only the world position survives reparenting here; Unity's parent setter keeps
				// world rotation and scale as well.
				position = world;
			}
		}

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }

		internal Vector3 lossyScale
		{
			get
			{
				Vector3 p = parentTransform == null ? new Vector3(1, 1, 1) : parentTransform.lossyScale;
				return new Vector3(p.x * scale.x, p.y * scale.y, p.z * scale.z);
			}
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null) return local;
				Vector3 s = parentTransform.lossyScale;
				return parentTransform.position + parentTransform.rotation * new Vector3(local.x * s.x, local.y * s.y, local.z * s.z);
			}
			set
			{
				if (parentTransform == null) { local = value; return; }
				Vector3 s = parentTransform.lossyScale;
				Vector3 d = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				local = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z); }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRot = localRot * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		/// <summary>The child at that path; what the scene lacks is made as a blank placeholder.</summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = t.children.FirstOrDefault(c => c.name == part && !c.destroyed);
				// Unity's Transform.Find returns null for a missing child; this stub makes a
				// placeholder under the last one found, so a missing step does not end the search.
				t = next ?? Engine.Placeholder(part, t).transform;
			}
			return t;
		}

		public Transform FindChild(string name) { return Find(name); }

		internal string Path
		{
			get { return parentTransform == null ? name : parentTransform.Path + "/" + name; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Coroutine.Start(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null) throw new ArgumentException("Coroutine '" + methodName + "' couldn't be started!");
			return Coroutine.Start(this, (IEnumerator)m.Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Coroutine.Stop(this, methodName);
		}

		public void StopAllCoroutines()
		{
			Coroutine.Stop(this, null);
		}
	}
}
