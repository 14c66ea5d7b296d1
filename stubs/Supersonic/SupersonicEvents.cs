// Stand-in for the Supersonic (ironSource) SDK's callback component (offer wall credits).
// Nothing is fetched: a test or the game credits points with CreditOfferwall, which
// raises onOfferwallCreditedEvent with the credits just earned and the running total.
using System;
using UnityEngine;

public class SupersonicEvents : MonoBehaviour
{
	// (credits just earned, running total of all credits)
	public static event Action<int, int> onOfferwallCreditedEvent;

	public static int totalCredits;

	public static void CreditOfferwall(int credits)
	{
		totalCredits += credits;
		if (onOfferwallCreditedEvent != null)
		{
			onOfferwallCreditedEvent(credits, totalCredits);
		}
	}

	public static void Reset()
	{
		totalCredits = 0;
	}
}
