// Stand-in for UnityEngine.GUIContent (Unity engine): the text of a GUI element.
namespace UnityEngine
{
	public class GUIContent
	{
		public string text;

		public GUIContent()
		{
		}

		public GUIContent(string text)
		{
			this.text = text;
		}
	}
}
