// Stand-in for the engine's rendering side (Camera, Renderer, Material, textures, IMGUI): draws nothing.
// The camera keeps one orthographic mapping between screen pixels (Screen.width/height) and the world,
// used alike by ScreenPointToRay, ScreenToWorldPoint and WorldToScreenPoint.
namespace UnityEngine
{
	public class Texture : Asset { }

	public sealed class Texture2D : Texture { }

	public sealed class GUISkin : Asset { }

	public sealed class Material : Asset
	{
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		Material shared;
		public bool enabled = true;

		public Material material
		{
			get { return shared ?? (shared = new Material { name = gameObject.name }); }
			set { shared = value; }
		}
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class Camera : Behaviour
	{
		public Color backgroundColor { get; set; }
		public float orthographicSize { get; set; } = 1;

		public static Camera main
		{
			get
			{
				foreach (GameObject o in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = (Camera)o.Existing(typeof(Camera));
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width / 2f) * UnitsPerPixel, c.y + (position.y - Screen.height / 2f) * UnitsPerPixel, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) / UnitsPerPixel + Screen.width / 2f, (position.y - c.y) / UnitsPerPixel + Screen.height / 2f, position.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = ScreenToWorldPoint(position);
			// Unity aims the ray by the camera's rotation and projection; here it always runs
			// along +z from the camera's depth at the mapped point.
			return new Ray(new Vector3(p.x, p.y, transform.position.z), new Vector3(0, 0, 1));
		}
	}

	public static class GUI
	{
		public static void Label(Rect position, string text) { }
	}
}
