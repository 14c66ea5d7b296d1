// Stand-in for UnityEngine.GUI (Unity engine): immediate-mode drawing; records into UnityHost.Drawn, and Button consumes host taps.
namespace UnityEngine
{
	public static class GUI
	{
		public static Color color = new Color(1f, 1f, 1f, 1f);
		// a disabled button is drawn but takes no tap
		public static bool enabled = true;

		public static void DrawTexture(Rect position, Texture image)
		{
			UnityHost.Record(position, null, image, false);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			UnityHost.Record(position, null, image, false);
		}

		public static void Label(Rect position, Texture image)
		{
			UnityHost.Record(position, null, image, false);
		}

		public static void Label(Rect position, string text)
		{
			UnityHost.Record(position, text, null, false);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			UnityHost.Record(position, text, null, false);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			UnityHost.Record(position, text, null, true);
			return enabled && UnityHost.ConsumeTap(position);
		}
	}
}
