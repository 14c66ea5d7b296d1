using UnityEngine;

/// <summary>
/// The game's in-app purchases. Buy asks the BillingService stand-in; a paid answer reaches
/// the game through GoogleIABCustomEventListener, which calls PurchaseSucceeded, and only
/// then is the item unlocked with QuizScript.SetExtraUnlocked.
/// </summary>
public class QuizGeneralIAP : MonoBehaviour
{
	public enum purchaseType
	{
		DAILY_UNLOCK,
		XP_BOOST,
		MULTI_HINT_INCREASE_2,
		MULTI_HINT_INCREASE_3,
		TIER_2,
		TIER_3,
		TIER_4,
		TIER_5,
		TIER_6,
		TIER_7,
		TIER_8,
		TIER_9,
		TIER_10,
		TIER_11
	}

	public const string productPrefix = "com.quizgame.";

	public static string ProductId(purchaseType purchase)
	{
		return productPrefix + purchase.ToString().ToLowerInvariant();
	}

	public static bool TryGetPurchaseType(string productId, out purchaseType purchase)
	{
		foreach (purchaseType p in System.Enum.GetValues(typeof(purchaseType)))
		{
			if (ProductId(p) == productId)
			{
				purchase = p;
				return true;
			}
		}
		purchase = purchaseType.DAILY_UNLOCK;
		return false;
	}

	public static void Buy(purchaseType purchase)
	{
		BillingService.PurchaseProduct(ProductId(purchase));
	}

	/// <summary>Called by the billing listener for a paid purchase only.</summary>
	public static void PurchaseSucceeded(string productId)
	{
		purchaseType purchase;
		if (TryGetPurchaseType(productId, out purchase))
		{
			QuizScript.SetExtraUnlocked(purchase, true);
		}
	}
}
