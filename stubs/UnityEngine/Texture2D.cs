// Stand-in for UnityEngine.Texture2D (Unity engine): a 2D image asset with no pixels.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
	}
}
