using UnityEngine;
using Tapjoy;

/// <summary>
/// Listens to the Tapjoy connection result and reports it to QuizScript.ConnectedToTapjoy.
/// </summary>
public class TapjoyCustomEventListener : MonoBehaviour
{
	void Awake()
	{
		TapjoyConnection.connectSucceededEvent += ConnectSucceeded;
		TapjoyConnection.connectFailedEvent += ConnectFailed;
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
