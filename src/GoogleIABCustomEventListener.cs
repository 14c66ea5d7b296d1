using UnityEngine;

/// <summary>
/// Listens to the billing plugin (BillingService stand-in). A paid purchase is passed to
/// QuizGeneralIAP.PurchaseSucceeded; an unpaid or failed one unlocks nothing.
/// </summary>
public class GoogleIABCustomEventListener : MonoBehaviour
{
	public static string lastFailedProduct;
	public static string lastFailureReason;
	private bool subscribed;

	void Awake()
	{
		Subscribe();
	}

	void OnDestroy()
	{
		Unsubscribe();
	}

	private void Subscribe()
	{
		if (subscribed)
		{
			return;
		}
		subscribed = true;
		BillingService.purchaseSucceededEvent += PurchaseSucceeded;
		BillingService.purchaseFailedEvent += PurchaseFailed;
	}

	private void Unsubscribe()
	{
		if (!subscribed)
		{
			return;
		}
		subscribed = false;
		BillingService.purchaseSucceededEvent -= PurchaseSucceeded;
		BillingService.purchaseFailedEvent -= PurchaseFailed;
	}

	private void PurchaseSucceeded(string productId)
	{
		QuizGeneralIAP.PurchaseSucceeded(productId);
	}

	private void PurchaseFailed(string productId, string reason)
	{
		lastFailedProduct = productId;
		lastFailureReason = reason;
	}
}
