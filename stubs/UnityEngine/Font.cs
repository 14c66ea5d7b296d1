// Stand-in for UnityEngine.Font (Unity engine): a font asset with no glyphs.
namespace UnityEngine
{
	public class Font : Object
	{
		public Font()
		{
		}

		public Font(string name)
		{
			this.name = name;
		}
	}
}
