// Stand-in for UnityEngine.Mathf (Unity engine): float maths helpers.
namespace UnityEngine
{
	public static class Mathf
	{
		public static float SmoothStep(float from, float to, float t)
		{
			t = t < 0f ? 0f : (t > 1f ? 1f : t);
			t = -2f * t * t * t + 3f * t * t;
			return to * t + from * (1f - t);
		}
	}
}
