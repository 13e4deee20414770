// Stand-in for the Unity engine: UnityEngine.Vector2.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Vector2, this one has no approximate == operator, and Equals is the default
	/// exact field-by-field comparison.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }

		public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
		{
			float dx = target.x - current.x, dy = target.y - current.y;
			float m = (float)Math.Sqrt(dx * dx + dy * dy);
			if (m <= maxDistanceDelta || m == 0) return target;
			return new Vector2(current.x + dx / m * maxDistanceDelta, current.y + dy / m * maxDistanceDelta);
		}

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}
}
