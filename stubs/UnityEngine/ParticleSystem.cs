// Stand-in for UnityEngine.ParticleSystem (Unity engine): a component that only keeps its start colour.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public Color startColor = new Color(1f, 1f, 1f, 1f);
	}
}
