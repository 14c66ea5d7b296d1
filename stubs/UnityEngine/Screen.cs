// Stand-in for UnityEngine.Screen (Unity engine): the screen size (default 480x800 portrait), changed at once by SetResolution.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; } = 480;
		public static int height { get; set; } = 800;
		public static int sleepTimeout { get; set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}
}
