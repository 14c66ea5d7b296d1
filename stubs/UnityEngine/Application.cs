// Stand-in for UnityEngine.Application (Unity engine): platform facts, plain statics the host may set; Quit records that the game asked to end.
namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string dataPath { get; set; } = System.IO.Path.Combine(System.Environment.CurrentDirectory, "Assets");
		public static int targetFrameRate { get; set; } = -1;

		// set by Quit; the host ends its run on it
		public static bool quitRequested { get; internal set; }

		public static void Quit()
		{
			quitRequested = true;
		}
	}
}
