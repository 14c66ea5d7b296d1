using UnityEngine;
using Prime31;

/// <summary>
/// Listens to the Etcetera plugin. The only result the game cares about is that the review
/// page was opened; it is noted here (the game marks its own vote as done when it asks).
/// </summary>
public class EtceteraCustomAndroidEventListener : MonoBehaviour
{
	public static int reviewPagesOpened;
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
		EtceteraAndroid.reviewPageOpenedEvent += ReviewPageOpened;
	}

	private void Unsubscribe()
	{
		if (!subscribed)
		{
			return;
		}
		subscribed = false;
		EtceteraAndroid.reviewPageOpenedEvent -= ReviewPageOpened;
	}

	private void ReviewPageOpened()
	{
		reviewPagesOpened++;
	}
}
