// Stand-in for the Supersonic (ironSource) SDK's callback component (offer wall credits).
// Nothing is fetched: a test credits points with CreditOfferwall, which raises
// onOfferwallCreditedEvent with the credits just earned and the running total, as the SDK
// does when the offer wall pays out.
using System;
using UnityEngine;

public class SupersonicEvents : MonoBehaviour
{
	// (credits just earned, running total of all credits)
	public static event Action<int, int> onOfferwallCreditedEvent;

	private static int totalCredits;

	public static void CreditOfferwall(int credits)
	{
		totalCredits += credits;
		onOfferwallCreditedEvent?.Invoke(credits, totalCredits);
	}
}
