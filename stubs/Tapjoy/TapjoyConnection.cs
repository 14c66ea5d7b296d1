// Stand-in for the Tapjoy SDK namespace (offer wall connection). Nothing connects over a
// network: Connect (which the SDK's component starts by itself as the app starts, see
// TapjoyComponent) raises the result for the game's Tapjoy listener as the SDK does once its
// connection attempt ends; the setting connectSucceeds decides which (default: success).
// ShowOfferwall records that the wall was opened.
using System;

namespace Tapjoy
{
	public static class TapjoyConnection
	{
		public static bool connectSucceeds = true;

		public static event Action connectSucceededEvent;
		public static event Action connectFailedEvent;

		public static int offerwallShows;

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

		public static void ShowOfferwall()
		{
			offerwallShows++;
		}
	}
}
