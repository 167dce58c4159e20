// Stand-in for the Unity 4 engine's built-in components: cameras, sound, GUI textures, renderers and physics contacts.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// The enabled camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject o in Engine.objects)
				{
					Camera c = o.GetComponent<Camera>();
					if (o.tag == "MainCamera" && o.activeInHierarchy && c != null && c.enabled)
						return c;
				}
				return null;
			}
		}
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	// A screen rectangle, pixelInset, in pixels from the bottom left.
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = pixelInset;
			return screenPosition.x >= r.x && screenPosition.x < r.x + r.width && screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
		}

		public bool HitTest(Vector3 screenPosition, Camera camera)
		{
			return HitTest(screenPosition);
		}
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public readonly GameObject gameObject;

		internal Collision(GameObject other)
		{
			gameObject = other;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
