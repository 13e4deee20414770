// Stand-in for the Unity engine: UnityEngine.Physics. Rays go along +z (from Camera.ScreenPointToRay);
// a ray hits each enabled BoxCollider of an active object whose box (centre and size scaled by the object's
// world scale, at its world position) contains the ray's x/y and lies ahead of the origin within the distance.
// Hits are ordered nearest first; a box that holds the origin is not hit, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			List<RaycastHit> hits = Cast(ray, distance, layerMask);
			hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
			return hits.Count > 0;
		}

		public static RaycastHit[] RaycastAll(Ray ray, float distance)
		{
			return Cast(ray, distance, DefaultRaycastLayers).ToArray();
		}

		private static List<RaycastHit> Cast(Ray ray, float distance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			Vector3 o = ray.origin;
			foreach (GameObject go in Engine.objects)
			{
				if ((layerMask & (1 << go.layer)) == 0 || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					BoxCollider box = c as BoxCollider;
					if ((object)box == null || !box.enabled || box.destroyed) continue;
					Vector3 scale = go.transform.lossyScale;
					Vector3 centre = go.transform.position + Vector3.Scale(box.center, scale);
					Vector3 half = Vector3.Scale(box.size, scale) * 0.5f;
					float hx = Math.Abs(half.x), hy = Math.Abs(half.y), hz = Math.Abs(half.z);
					if (Math.Abs(o.x - centre.x) > hx || Math.Abs(o.y - centre.y) > hy) continue;
					float d = centre.z - hz - o.z;
					if (d < 0 || d > distance) continue;
					hits.Add(new RaycastHit { collider = box, point = new Vector3(o.x, o.y, o.z + d), distance = d });
				}
			}
			return hits.OrderBy(h => h.distance).ToList();
		}
	}
}
