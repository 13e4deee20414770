// Stand-in for the Unity engine: UnityEngine.Camera with a fixed orthographic view looking along +z.
// The screen (Screen.width x Screen.height pixels, origin bottom left) shows the world x/y around the
// camera's position at PixelsPerUnit pixels per world unit, so its 768 pixels of height show 10 world units.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		internal const float PixelsPerUnit = 76.8f;

		// The enabled camera on the active object named "Main Camera".
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					if (go.name != "Main Camera" || !go.activeInHierarchy) continue;
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 w = ScreenToWorldPoint(position);
			return new Ray(new Vector3(w.x, w.y, transform.position.z), Vector3.forward);
		}

		// position.z is the distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width / 2f) / PixelsPerUnit, c.y + (position.y - Screen.height / 2f) / PixelsPerUnit, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) * PixelsPerUnit + Screen.width / 2f, (position.y - c.y) * PixelsPerUnit + Screen.height / 2f, position.z - c.z);
		}
	}
}
