using UnityEngine;
using Prime31;

/// <summary>
/// The game's Twitter sharing. The text is set with SetTwitterTextItems and posted by
/// CaptureScreenshotThenPostToTwitter through the TwitterCombo plugin. The login and post
/// results come back through TwitterCustomEventListener. Hashtags come from the tables
/// QuizScript builds (InitDailyPuzzleHashtags, InitPuzzleHashtags).
/// </summary>
public class QuizTwitter : MonoBehaviour
{
	public static bool twitterLoggedIn;
	public static bool twitterFailedLoggedIn;
	// True from the capture request until the post has been handed to the plugin.
	public static bool wantCaptureScreenShot;

	public static string twitterText = string.Empty;
	public static string twitterUrl = string.Empty;
	public static int lastCaptureWidth;

	public static void SetTwitterTextItems(string text, string url)
	{
		twitterText = text ?? string.Empty;
		twitterUrl = url ?? string.Empty;
	}

	/// <summary>
	/// There is no screen to capture here: the post goes out with the text only, and the
	/// requested width is kept in lastCaptureWidth.
	/// </summary>
	public static void CaptureScreenshotThenPostToTwitter(int xSize)
	{
		wantCaptureScreenShot = true;
		lastCaptureWidth = xSize;
		string status = twitterText;
		if (twitterUrl != string.Empty)
		{
			status = status + " " + twitterUrl;
		}
		wantCaptureScreenShot = false;
		TwitterCombo.postStatusUpdate(status, null);
	}

	private static string FallbackHashtag()
	{
		return "#" + QuizScript.ThisGamesHashtag;
	}

	public static string GetHashtagForFinishDailypuzzle(int dailyPuzzle)
	{
		string[] table = QuizScript.DailyPuzzleTwitterHashtag;
		if (table != null && dailyPuzzle >= 0 && dailyPuzzle < table.Length && !string.IsNullOrEmpty(table[dailyPuzzle]))
		{
			return table[dailyPuzzle];
		}
		return FallbackHashtag();
	}

	public static string GetHashtagForFinishPuzzle(int category, int theme)
	{
		string[,] table = QuizScript.NormalPuzzleTwitterHashtag;
		if (table != null && category >= 0 && category < table.GetLength(0) && theme >= 0 && theme < table.GetLength(1)
			&& !string.IsNullOrEmpty(table[category, theme]))
		{
			return table[category, theme];
		}
		return FallbackHashtag();
	}
}
