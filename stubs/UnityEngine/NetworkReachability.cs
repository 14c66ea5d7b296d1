// Stand-in for UnityEngine.NetworkReachability (Unity engine): what Application.internetReachability reports.
namespace UnityEngine
{
	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}
}
