// Stand-in for UnityEngine.KeyCode (Unity engine): keys Input can ask about; only Escape (the Android back key) is ever pressed by the host.
namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}
}
