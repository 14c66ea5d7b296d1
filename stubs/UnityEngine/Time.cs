// Stand-in for UnityEngine.Time (Unity engine): the clock, advanced only by UnityHost.RunFrame in fixed steps.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}
}
