// Stand-in for the UnityEngine.Advertisements namespace (Unity Ads): no type is used, the namespace only has to exist.
namespace UnityEngine.Advertisements
{
	internal static class NamespacePlaceholder
	{
	}
}
