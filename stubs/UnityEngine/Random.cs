// Stand-in for the Unity engine's Random: a seeded generator, so that a run repeats; the host may
// set the seed.

namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random(0);

		public static int seed
		{
			set { generator = new System.Random(value); }
		}

		// The upper bound is excluded.
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		// Both bounds are included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)(generator.Next(0, int.MaxValue) / (double)(int.MaxValue - 1));
		}
	}
}
