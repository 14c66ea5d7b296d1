using UnityEngine;
using Tapjoy;

/// <summary>
/// Listens to the Tapjoy connection result and reports it to QuizScript.ConnectedToTapjoy.
/// </summary>
public class TapjoyCustomEventListener : MonoBehaviour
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
		TapjoyConnection.connectSucceededEvent += ConnectSucceeded;
		TapjoyConnection.connectFailedEvent += ConnectFailed;
	}

	private void Unsubscribe()
	{
		if (!subscribed)
		{
			return;
		}
		subscribed = false;
		TapjoyConnection.connectSucceededEvent -= ConnectSucceeded;
		TapjoyConnection.connectFailedEvent -= ConnectFailed;
	}

	private void ConnectSucceeded()
	{
		QuizScript.ConnectedToTapjoy = true;
	}

	private void ConnectFailed()
	{
		QuizScript.ConnectedToTapjoy = false;
	}
}
