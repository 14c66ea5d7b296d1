// Stand-in for UnityEngine.Input (Unity engine): key state; Escape (the Android back key) is down for the frame after UnityHost.PressBack.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Escape && UnityHost.backThisFrame;
		}
	}
}
