// Stand-in for UnityEngine.Random (Unity engine): a seedable random source over System.Random (deterministic for a seed).
namespace UnityEngine
{
	public static class Random
	{
		static System.Random source = new System.Random();
		static int currentSeed;

		public static int seed
		{
			get { return currentSeed; }
			set
			{
				currentSeed = value;
				source = new System.Random(value);
			}
		}

		public static float Range(float min, float max)
		{
			return min + (float)source.NextDouble() * (max - min);
		}

		// The upper bound is excluded; max <= min gives min.
		public static int Range(int min, int max)
		{
			return max <= min ? min : source.Next(min, max);
		}
	}
}
