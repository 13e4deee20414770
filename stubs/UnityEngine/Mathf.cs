// Stand-in for the Unity engine: UnityEngine.Mathf.
using System;

namespace UnityEngine
{
	public struct Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		// Rounds halves to even, as Unity's.
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp(t, 0, 1);
		}
	}
}
