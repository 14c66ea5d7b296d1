// Stand-in for the Google Play in-app billing plugin (purchases). There is no shop: every
// purchase is recorded and answered unpaid, so purchaseSucceededEvent is not raised. The only
// way to get a paid answer is for a test to call MarkNextPurchasePaid() itself; that covers
// exactly one following purchase. No key, setting or start-up path marks anything paid.
using System;
using System.Collections.Generic;

public static class BillingService
{
	public static event Action<string> purchaseSucceededEvent;	// product id

	public static readonly List<string> purchaseRequests = new List<string>();
	private static bool nextPurchasePaid;

	// For tests only: the next purchase (one) is answered as paid.
	public static void MarkNextPurchasePaid()
	{
		nextPurchasePaid = true;
	}

	public static void PurchaseProduct(string productId)
	{
		purchaseRequests.Add(productId);
		bool paid = nextPurchasePaid;
		nextPurchasePaid = false;
		if (paid)
		{
			purchaseSucceededEvent?.Invoke(productId);
		}
	}
}
