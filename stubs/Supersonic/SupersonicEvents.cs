// Stand-in for the Supersonic (ironSource) SDK's callback component (offer wall credits).
// Nothing is fetched: ShowOfferwall records that the wall was opened, and a test credits points
// with CreditOfferwall, which raises onOfferwallCreditedEvent with the credits just earned and
// the running total, as the SDK does when the offer wall pays out. The SDK keeps the running
// total of the user across runs; here it is kept in the device's player prefs.
using System;
using UnityEngine;

public class SupersonicEvents : MonoBehaviour
{
	// (credits just earned, running total of all credits)
	public static event Action<int, int> onOfferwallCreditedEvent;

	public static int offerwallShows;

	private const string TotalCreditsKey = "SupersonicOfferwallTotalCredits";

	public static void ShowOfferwall()
	{
		offerwallShows++;
	}

	public static void CreditOfferwall(int credits)
	{
		int totalCredits = PlayerPrefs.GetInt(TotalCreditsKey) + credits;
		PlayerPrefs.SetInt(TotalCreditsKey, totalCredits);
		onOfferwallCreditedEvent?.Invoke(credits, totalCredits);
	}
}
