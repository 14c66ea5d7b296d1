// Stand-in for the Tapjoy SDK namespace (offer wall connection). Nothing connects: a test
// calls Connect, which raises the result for the game's Tapjoy listener as the SDK does once
// its connection attempt ends; the setting connectSucceeds decides which (default: success).
using System;

namespace Tapjoy
{
	public static class TapjoyConnection
	{
		public static bool connectSucceeds = true;

		public static event Action connectSucceededEvent;
		public static event Action connectFailedEvent;

		public static void Connect()
		{
			if (connectSucceeds)
			{
				connectSucceededEvent?.Invoke();
			}
			else
			{
				connectFailedEvent?.Invoke();
			}
		}
	}
}
