// Stand-in for UnityEngine.RuntimePlatform (Unity engine): the platform the game runs on.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor,
		WindowsPlayer,
		Android,
		IPhonePlayer
	}
}
