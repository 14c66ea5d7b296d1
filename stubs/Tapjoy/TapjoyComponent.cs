// Stand-in for the Tapjoy SDK's component, which connects by itself as the app starts: its
// Start runs TapjoyConnection.Connect.
using UnityEngine;

namespace Tapjoy
{
	public class TapjoyComponent : MonoBehaviour
	{
		void Start()
		{
			TapjoyConnection.Connect();
		}
	}
}
