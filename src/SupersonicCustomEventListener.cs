using UnityEngine;

/// <summary>
/// Listens to the Supersonic offer wall (SupersonicEvents) and reports each new
/// running total to QuizScript.SetSupersonicPointTotal, which turns the difference into coins.
/// </summary>
public class SupersonicCustomEventListener : MonoBehaviour
{
	void Awake()
	{
		SupersonicEvents.onOfferwallCreditedEvent += OfferwallCredited;
	}

	private void OfferwallCredited(int credits, int totalCredits)
	{
		QuizScript.SetSupersonicPointTotal(totalCredits);
	}
}
