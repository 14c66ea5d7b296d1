using System;
using UnityEngine;

/// <summary>
/// The game's in-app purchases. Buy asks the billing plugin (BillingService) for the
/// item, named by its purchaseType; a paid answer reaches the game through
/// GoogleIABCustomEventListener, which calls PurchaseSucceeded, and only then is the item
/// unlocked with QuizScript.SetExtraUnlocked.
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

	/// <summary>The store page's buy button.</summary>
	public static void Buy(purchaseType purchase)
	{
		BillingService.PurchaseProduct(purchase.ToString());
	}

	/// <summary>Called by the billing listener for a paid purchase only.</summary>
	public static void PurchaseSucceeded(string productId)
	{
		QuizScript.SetExtraUnlocked((purchaseType)Enum.Parse(typeof(purchaseType), productId), true);
	}
}
