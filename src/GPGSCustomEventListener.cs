using UnityEngine;
using Prime31;

/// <summary>
/// Listens to the Play Game Services plugin's sign-in result. Success sets the profile and
/// calls QuizScript.GPGSLoggedin; failure sets QuizProfile.UserFailedSignedIn.
/// </summary>
public class GPGSCustomEventListener : MonoBehaviour
{
	void Awake()
	{
		PlayGameServices.authenticationSucceededEvent += AuthenticationSucceeded;
		PlayGameServices.authenticationFailedEvent += AuthenticationFailed;
	}

	private void AuthenticationSucceeded(string playerName)
	{
		QuizProfile.LocalPlayerInfo = new QuizProfile.PlayerInfo(playerName);
		QuizProfile.UserSignedIn = true;
		QuizScript.GPGSLoggedin();
	}

	private void AuthenticationFailed(string reason)
	{
		QuizProfile.UserFailedSignedIn = true;
	}
}
