// Stand-in for UnityEngine.TextureWrapMode (Unity engine): how a texture repeats outside 0..1.
namespace UnityEngine
{
	public enum TextureWrapMode
	{
		Repeat
	}
}
