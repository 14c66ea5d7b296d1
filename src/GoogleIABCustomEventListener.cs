using UnityEngine;

/// <summary>
/// Listens to the billing plugin (BillingService). A paid purchase is passed to
/// QuizGeneralIAP.PurchaseSucceeded; the game does nothing for one that is not paid.
/// </summary>
public class GoogleIABCustomEventListener : MonoBehaviour
{
	void Awake()
	{
		BillingService.purchaseSucceededEvent += QuizGeneralIAP.PurchaseSucceeded;
	}
}
