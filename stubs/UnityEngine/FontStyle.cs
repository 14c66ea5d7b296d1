// Stand-in for UnityEngine.FontStyle (Unity engine): text weight of a GUIStyle.
namespace UnityEngine
{
	public enum FontStyle
	{
		Normal,
		Bold
	}
}
