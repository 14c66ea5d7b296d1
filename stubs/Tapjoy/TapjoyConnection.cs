// Stand-in for the Tapjoy SDK namespace (offer wall). The game only imports it; the
// connection result is raised here for the game's Tapjoy listener.
using System;

namespace Tapjoy
{
	public static class TapjoyConnection
	{
		// Setting: whether Connect succeeds (default: yes).
		public static bool connectSucceeds = true;
		public static bool isConnected;

		public static event Action connectSucceededEvent;
		public static event Action connectFailedEvent;

		public static void Connect()
		{
			isConnected = connectSucceeds;
			if (connectSucceeds)
			{
				if (connectSucceededEvent != null)
				{
					connectSucceededEvent();
				}
			}
			else if (connectFailedEvent != null)
			{
				connectFailedEvent();
			}
		}

		public static void Reset()
		{
			connectSucceeds = true;
			isConnected = false;
		}
	}
}
