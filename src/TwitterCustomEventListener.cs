using UnityEngine;
using Prime31;

/// <summary>
/// Listens to the TwitterCombo plugin. Login success calls QuizScript.TwitterLoggedin, a
/// logout calls QuizScript.TwitterResetLogin, and post results set QuizScript's
/// TwitterPostSuccessful / PostedTwitterImage or TwitterPostFailed.
/// </summary>
public class TwitterCustomEventListener : MonoBehaviour
{
	void Awake()
	{
		TwitterCombo.loginSucceededEvent += LoginSucceeded;
		TwitterCombo.loginFailedEvent += LoginFailed;
		TwitterCombo.loggedOutEvent += LoggedOut;
		TwitterCombo.postSucceededEvent += PostSucceeded;
		TwitterCombo.postFailedEvent += PostFailed;
	}

	private void LoginSucceeded(string username)
	{
		QuizTwitter.twitterLoggedIn = true;
		QuizScript.TwitterLoggedin();
	}

	private void LoginFailed(string reason)
	{
		QuizTwitter.twitterFailedLoggedIn = true;
	}

	private void LoggedOut()
	{
		QuizTwitter.twitterLoggedIn = false;
		QuizScript.TwitterResetLogin();
	}

	private void PostSucceeded()
	{
		QuizScript.TwitterPostSuccessful = true;
		QuizScript.PostedTwitterImage = true;
	}

	private void PostFailed(string reason)
	{
		QuizScript.TwitterPostFailed = true;
	}
}
