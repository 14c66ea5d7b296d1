// Stand-in for UnityEngine.GUIStyle (Unity engine): how a GUI element looks; CalcSize estimates text size from length and font size.
namespace UnityEngine
{
	public class GUIStyle
	{
		public RectOffset padding = new RectOffset();
		public RectOffset border = new RectOffset();
		public TextAnchor alignment;
		public int fontSize;
		public Font font;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			if (other == null)
			{
				return;
			}
			padding = CopyOffset(other.padding);
			border = CopyOffset(other.border);
			alignment = other.alignment;
			fontSize = other.fontSize;
			font = other.font;
			fontStyle = other.fontStyle;
			normal = other.normal == null ? new GUIStyleState() : other.normal.Copy();
			hover = other.hover == null ? new GUIStyleState() : other.hover.Copy();
		}

		// Width 0.6 x fontSize per character, height 1.2 x fontSize (padding not added).
		public Vector2 CalcSize(GUIContent content)
		{
			int length = content == null || content.text == null ? 0 : content.text.Length;
			return new Vector2(0.6f * fontSize * length, 1.2f * fontSize);
		}

		static RectOffset CopyOffset(RectOffset o)
		{
			return o == null ? new RectOffset() : new RectOffset(o.left, o.right, o.top, o.bottom);
		}
	}
}
