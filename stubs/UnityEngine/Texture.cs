// Stand-in for UnityEngine.Texture (Unity engine): an image asset; only its name, size and wrap mode exist here.
namespace UnityEngine
{
	public class Texture : Object
	{
		public TextureWrapMode wrapMode;
		public int width;
		public int height;
	}
}
