// Host side of the UnityEngine stand-in (no Unity counterpart): one thing GUI drew during the last frame's OnGUI.
namespace UnityEngine
{
	public class DrawnItem
	{
		public Rect rect;
		public string text;
		public string texture;
		public bool button;

		public override string ToString()
		{
			return (button ? "Button " : "Draw ") + rect + (text != null ? " \"" + text + "\"" : "") + (texture != null ? " [" + texture + "]" : "");
		}
	}
}
