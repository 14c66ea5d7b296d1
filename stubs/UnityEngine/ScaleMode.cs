// Stand-in for UnityEngine.ScaleMode (Unity engine): how GUI.DrawTexture fits a texture into its rect.
namespace UnityEngine
{
	public enum ScaleMode
	{
		ScaleAndCrop
	}
}
