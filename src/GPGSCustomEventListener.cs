using UnityEngine;
using Prime31;

/// <summary>
/// Listens to the Play Game Services plugin's sign-in result. Success sets the profile and
/// calls QuizScript.GPGSLoggedin; failure sets QuizProfile.UserFailedSignedIn.
/// </summary>
public class GPGSCustomEventListener : MonoBehaviour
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
		PlayGameServices.authenticationSucceededEvent += AuthenticationSucceeded;
		PlayGameServices.authenticationFailedEvent += AuthenticationFailed;
	}

	private void Unsubscribe()
	{
		if (!subscribed)
		{
			return;
		}
		subscribed = false;
		PlayGameServices.authenticationSucceededEvent -= AuthenticationSucceeded;
		PlayGameServices.authenticationFailedEvent -= AuthenticationFailed;
	}

	private void AuthenticationSucceeded(string playerName)
	{
		QuizProfile.LocalPlayerInfo = new QuizProfile.PlayerInfo(playerName);
		QuizProfile.UserFailedSignedIn = false;
		QuizProfile.UserSignedIn = true;
		QuizScript.GPGSLoggedin();
	}

	private void AuthenticationFailed(string reason)
	{
		QuizProfile.UserSignedIn = false;
		QuizProfile.UserFailedSignedIn = true;
	}
}
