// Stand-in for UnityEngine.Application (Unity engine): platform facts, plain statics the host may set; Quit records that the game asked to end;
// CaptureScreenshot writes a blank image, as nothing is drawn.
namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string dataPath { get; set; } = System.IO.Path.Combine(System.Environment.CurrentDirectory, "Assets");
		public static int targetFrameRate { get; set; } = -1;
		public static string persistentDataPath { get; } = System.IO.Path.GetTempPath();

		// a black 1x1 PNG
		static readonly byte[] blankShot =
		{
			0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0x00, 0x00, 0x0D, 0x49, 0x48, 0x44, 0x52, 0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x01,
			0x08, 0x00, 0x00, 0x00, 0x00, 0x3A, 0x7E, 0x9B, 0x55, 0x00, 0x00, 0x00, 0x0A, 0x49, 0x44, 0x41, 0x54, 0x78, 0xDA, 0x63, 0x60, 0x00, 0x00, 0x00,
			0x02, 0x00, 0x01, 0xE5, 0x27, 0xDE, 0xFC, 0x00, 0x00, 0x00, 0x00, 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82
		};

		// set by Quit; the host ends its run on it
		public static bool quitRequested { get; internal set; }

		public static void Quit()
		{
			quitRequested = true;
		}

		// a file name goes under persistentDataPath, as on a phone
		public static void CaptureScreenshot(string filename)
		{
			System.IO.File.WriteAllBytes(System.IO.Path.Combine(persistentDataPath, filename), blankShot);
		}
	}
}
