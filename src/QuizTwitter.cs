using System.Collections;
using System.IO;
using UnityEngine;
using Prime31;

/// <summary>
/// The game's Twitter sharing. The text is set with SetTwitterTextItems and posted with a shot
/// of the share page by CaptureScreenshotThenPostToTwitter through the TwitterCombo plugin. The
/// login and post results come back through TwitterCustomEventListener. Hashtags come from the
/// tables QuizScript builds (InitDailyPuzzleHashtags, InitPuzzleHashtags).
/// </summary>
public class QuizTwitter : MonoBehaviour
{
	public static bool twitterLoggedIn;
	public static bool twitterFailedLoggedIn;
	// True from the post's request until its screenshot is written and the post handed on.
	public static bool wantCaptureScreenShot;
	private static QuizTwitter instance;

	private static string twitterText = string.Empty;
	private static string twitterUrl = string.Empty;

	public static void SetTwitterTextItems(string text, string url)
	{
		twitterText = text;
		twitterUrl = url;
	}

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Takes a shot of the share page, drawn xSize wide for it, and posts it with the text set
	/// with SetTwitterTextItems.
	/// </summary>
	public static void CaptureScreenshotThenPostToTwitter(int xSize)
	{
		wantCaptureScreenShot = true;
		instance.StartCoroutine(CaptureThenPost());
	}

	private static IEnumerator CaptureThenPost()
	{
		yield return null;
		Application.CaptureScreenshot("twitter.png");
		// the engine writes the shot at the end of the frame, under the persistent data path
		yield return null;
		string status = twitterText;
		if (twitterUrl != string.Empty)
		{
			status = status + " " + twitterUrl;
		}
		TwitterCombo.postStatusUpdate(status, Path.Combine(Application.persistentDataPath, "twitter.png"));
		wantCaptureScreenShot = false;
	}

	/// <summary>
	/// The daily puzzle's hashtag; a puzzle with none in the table (the table is filled only in
	/// StartLoop once the tutorial is done, and not for every puzzle) gets the game's own.
	/// </summary>
	public static string GetHashtagForFinishDailypuzzle(int dailyPuzzle)
	{
		string[] table = QuizScript.DailyPuzzleTwitterHashtag;
		if (dailyPuzzle < table.Length && !string.IsNullOrEmpty(table[dailyPuzzle]))
		{
			return table[dailyPuzzle];
		}
		return "#" + QuizScript.ThisGamesHashtag;
	}

	/// <summary>
	/// The theme's hashtag, or the game's own while the table is not filled (see above).
	/// </summary>
	public static string GetHashtagForFinishPuzzle(int category, int theme)
	{
		string hashtag = QuizScript.NormalPuzzleTwitterHashtag[category, theme];
		if (string.IsNullOrEmpty(hashtag))
		{
			return "#" + QuizScript.ThisGamesHashtag;
		}
		return hashtag;
	}
}
