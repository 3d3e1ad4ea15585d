// Stand-in for the engine's physics, plain: colliders are boxes in the world (a sphere or capsule by its
// extent), a ray goes straight into the screen and hits the enabled colliders under it, nearest first;
// a Rigidbody integrates its velocity (gravity when useGravity and not isKinematic); when two enabled
// colliders start to overlap, one of them has a Rigidbody and one of them is a trigger, OnTriggerEnter
// goes to both objects.
// The game is flat: a collider lies at the depth of its centre, and of two at one depth the smaller is
// taken as the nearer (a button lies on its card), of two alike the one whose centre is nearer the ray.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public float distance { get; internal set; }
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger { get; set; }

		internal abstract Vector3 HalfSize { get; }

		/// <summary>Makes the collider that wide (a placeholder's: its real size is art).</summary>
		internal abstract void Shrink(float size);

		internal Vector3 Centre(Vector3 offset)
		{
			Vector3 s = transform.lossyScale;
			return transform.position + new Vector3(offset.x * s.x, offset.y * s.y, offset.z * s.z);
		}

		internal abstract Vector3 WorldCentre { get; }

		internal Vector3 Scaled(Vector3 half)
		{
			Vector3 s = transform.lossyScale;
			return new Vector3(System.Math.Abs(half.x * s.x), System.Math.Abs(half.y * s.y), System.Math.Abs(half.z * s.z));
		}

		internal bool Live { get { return enabled && Engine.Alive(this); } }
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
		internal override Vector3 HalfSize { get { return Scaled(size * 0.5f); } }
		internal override void Shrink(float width) { size = new Vector3(width, width, width); }
		internal override Vector3 WorldCentre { get { return Centre(center); } }
	}

	public sealed class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		internal override Vector3 HalfSize { get { return Scaled(new Vector3(radius, radius, radius)); } }
		internal override void Shrink(float width) { radius = width / 2; }
		internal override Vector3 WorldCentre { get { return Centre(center); } }
	}

	public sealed class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2;
		internal override Vector3 HalfSize { get { return Scaled(new Vector3(radius, System.Math.Max(radius, height / 2), radius)); } }
		internal override void Shrink(float width) { radius = width / 2; height = width; }
		internal override Vector3 WorldCentre { get { return Centre(center); } }
	}

	public sealed class MeshCollider : Collider
	{
		float half = 0.5f;
		internal override Vector3 HalfSize { get { return Scaled(new Vector3(half, half, half)); } }
		internal override void Shrink(float width) { half = width / 2; }
		internal override Vector3 WorldCentre { get { return transform.position; } }
	}

	public sealed class Rigidbody : Component
	{
		Vector3 pendingAcceleration;
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public RigidbodyInterpolation interpolation { get; set; }

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.Impulse || mode == ForceMode.VelocityChange) velocity = velocity + force;
			else pendingAcceleration = pendingAcceleration + force;
		}

		internal void Step(float dt)
		{
			if (isKinematic) { pendingAcceleration = Vector3.zero; return; }
			Vector3 a = pendingAcceleration + (useGravity ? Physics.gravity : Vector3.zero);
			pendingAcceleration = Vector3.zero;
			velocity = velocity + a * dt;
			transform.position = transform.position + velocity * dt;
		}
	}

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);

		public static RaycastHit[] RaycastAll(Ray ray)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject o in Engine.SceneObjects())
				foreach (Collider c in o.components.OfType<Collider>())
				{
					if (!c.Live) continue;
					Vector3 m = c.WorldCentre, h = c.HalfSize;
					if (System.Math.Abs(ray.origin.x - m.x) > h.x || System.Math.Abs(ray.origin.y - m.y) > h.y) continue;
					hits.Add(new RaycastHit { collider = c, distance = m.z - ray.origin.z });
				}
			return hits.OrderBy(x => x.distance).ThenBy(x => x.collider.HalfSize.x * x.collider.HalfSize.y)
				.ThenBy(x => System.Math.Abs(x.collider.WorldCentre.x - ray.origin.x) + System.Math.Abs(x.collider.WorldCentre.y - ray.origin.y)).ToArray();
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = RaycastAll(ray).FirstOrDefault(x => x.distance <= distance);
			return hitInfo.collider != null;
		}

		/// <summary>For the host: where a finger touches the object, the point of its collider nearest its centre that a
		/// ray into the screen hits first (the part of it not covered by another), where possible one no other
		/// collider lies under; its position when it has no live collider or is covered all over.</summary>
		public static Vector3 TouchPoint(GameObject target)
		{
			Collider c = target.components.OfType<Collider>().FirstOrDefault(x => x.Live);
			if (c == null) return target.transform.position;
			Vector3 m = c.WorldCentre, h = c.HalfSize;
			const int n = 8;
			List<Vector3> points = new List<Vector3>();
			for (int i = -n; i <= n; i++)
				for (int j = -n; j <= n; j++)
					points.Add(new Vector3(m.x + h.x * 0.95f * i / n, m.y + h.y * 0.95f * j / n, m.z));
			Vector3? first = null;
			foreach (Vector3 p in points.OrderBy(p => (p.x - m.x) * (p.x - m.x) + (p.y - m.y) * (p.y - m.y)))
			{
				RaycastHit[] hits = RaycastAll(new Ray(new Vector3(p.x, p.y, Camera.main == null ? 0 : Camera.main.transform.position.z), new Vector3(0, 0, 1)));
				if (hits.Length == 0 || hits[0].collider.gameObject != target) continue;
				if (hits.Length == 1) return p;
				if (first == null) first = p;
			}
			return first ?? target.transform.position;
		}

		internal static void Simulate(float dt)
		{
			foreach (GameObject o in Engine.SceneObjects())
				foreach (Rigidbody r in o.components.OfType<Rigidbody>().ToList())
					if (Engine.Alive(r)) r.Step(dt);
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 ma = a.WorldCentre, ha = a.HalfSize, mb = b.WorldCentre, hb = b.HalfSize;
			return System.Math.Abs(ma.x - mb.x) <= ha.x + hb.x && System.Math.Abs(ma.y - mb.y) <= ha.y + hb.y && System.Math.Abs(ma.z - mb.z) <= ha.z + hb.z;
		}

		internal static void CheckTriggers()
		{
			List<Collider> all = Engine.SceneObjects().SelectMany(o => o.components.OfType<Collider>()).Where(c => c.Live).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in all)
			{
				if (a.gameObject.Existing(typeof(Rigidbody)) == null) continue;
				foreach (Collider b in all)
				{
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !Overlap(a, b)) continue;
					(Collider, Collider) pair = a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a);
					if (!now.Add(pair) || touching.Contains(pair)) continue;
					Engine.SendMessage(a.gameObject, "OnTriggerEnter", b);
					if (b.Live && a.Live) Engine.SendMessage(b.gameObject, "OnTriggerEnter", a);
				}
			}
			touching.Clear();
			touching.UnionWith(now);
		}
	}
}
