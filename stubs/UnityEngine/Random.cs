// Stand-in for the Unity engine: UnityEngine.Random, seeded so that every run gives the same numbers.
namespace UnityEngine
{
	public sealed class Random
	{
		private static System.Random rng = new System.Random(1);

		internal static void Seed(int seed)
		{
			rng = new System.Random(seed);
		}

		// min inclusive, max exclusive; min when max <= min.
		public static int Range(int min, int max)
		{
			return max <= min ? min : rng.Next(min, max);
		}

		// Both ends inclusive.
		public static float Range(float min, float max)
		{
			return min + (float)rng.NextDouble() * (max - min);
		}
	}
}
