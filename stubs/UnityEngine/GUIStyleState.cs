// Stand-in for UnityEngine.GUIStyleState (Unity engine): the look of a GUIStyle in one state (normal, hover).
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;

		internal GUIStyleState Copy()
		{
			return new GUIStyleState { background = background };
		}
	}
}
