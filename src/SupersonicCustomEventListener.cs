using UnityEngine;

/// <summary>
/// Listens to the Supersonic offer wall (SupersonicEvents stand-in) and reports each new
/// running total to QuizScript.SetSupersonicPointTotal, which turns the difference into coins.
/// </summary>
public class SupersonicCustomEventListener : MonoBehaviour
{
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
		SupersonicEvents.onOfferwallCreditedEvent += OfferwallCredited;
	}

	private void Unsubscribe()
	{
		if (!subscribed)
		{
			return;
		}
		subscribed = false;
		SupersonicEvents.onOfferwallCreditedEvent -= OfferwallCredited;
	}

	private void OfferwallCredited(int credits, int totalCredits)
	{
		QuizScript.SetSupersonicPointTotal(totalCredits);
	}
}
