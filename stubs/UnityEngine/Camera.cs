// Stand-in for UnityEngine.Camera (Unity engine): a component with nothing to render.
namespace UnityEngine
{
	public class Camera : Component
	{
	}
}
