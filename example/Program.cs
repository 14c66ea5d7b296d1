using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the game: builds the scene the code finds by name, runs frames, taps,
/// presses back, pauses, and prints what the last frame drew.
/// Settings (argument or environment variable): --width/QUIZ_WIDTH, --height/QUIZ_HEIGHT,
/// --language/QUIZ_LANGUAGE (a SystemLanguage name), --prefs/QUIZ_PREFS (the player-prefs file).
/// </summary>
public static class Example
{
	/// <summary>
	/// The scene: the cameras and the sound listener that the code finds by name, and the object
	/// holding QuizScript.
	/// </summary>
	public static QuizScript BuildScene()
	{
		UnityHost.Reset();
		new GameObject("MainCamera").AddComponent<Camera>();
		new GameObject("3DGUICamera").AddComponent<Camera>();
		// the listener plays the music track (a blank placeholder sound)
		new GameObject("AudioSFXListener").AddComponent<AudioSource>().clip = new AudioClip("Music", 1f);
		return new GameObject("QuizScript").AddComponent<QuizScript>();
	}

	/// <summary>
	/// Taps the centre of the last frame's item drawn with this text or texture name.
	/// </summary>
	public static bool Tap(string text)
	{
		for (int i = UnityHost.Drawn.Count - 1; i >= 0; i--)
		{
			DrawnItem item = UnityHost.Drawn[i];
			if (string.Equals(item.text, text, StringComparison.OrdinalIgnoreCase) || string.Equals(item.texture, text, StringComparison.OrdinalIgnoreCase))
			{
				UnityHost.QueueTap(item.rect.x + item.rect.width / 2, item.rect.y + item.rect.height / 2);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The Unity editor's quiz-editor window: "CATEGORY THEME PUZZLE" (names or numbers) or
	/// "daily N" selects a puzzle, which SetPuzzleView opens in the running game.
	/// </summary>
	public static bool View(string selection)
	{
		string[] v = selection.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		QuizData.Category category;
		QuizData.Theme theme;
		QuizData.Puzzle puzzle;
		int daily;
		if (v.Length == 2 && v[0] == "daily" && int.TryParse(v[1], out daily) && daily >= 0 && daily < QuizLanguage.NUMDAILYPUZZLES)
		{
			QuizEditor.onDailyPuzzles = true;
			QuizEditor.dailyPuzzle = daily;
		}
		else if (v.Length == 3 && Enum.TryParse(v[0], true, out category) && category >= 0 && category < QuizData.Category.MAX &&
			Enum.TryParse(v[1], true, out theme) && theme >= 0 && theme < QuizData.Theme.MAX &&
			Enum.TryParse(v[2], true, out puzzle) && puzzle >= 0 && puzzle < QuizData.Puzzle.MAX)
		{
			QuizEditor.onDailyPuzzles = false;
			QuizEditor.editorCategory = category;
			QuizEditor.editorTheme = theme;
			QuizEditor.editorPuzzle = puzzle;
		}
		else
		{
			return false;
		}
		QuizScript.SetPuzzleView();
		return true;
	}

	static string Setting(string[] args, string name, string variable)
	{
		int at = Array.IndexOf(args, "--" + name);
		if (at >= 0 && at + 1 < args.Length)
			return args[at + 1];
		return Environment.GetEnvironmentVariable(variable);
	}

	static void Print()
	{
		Console.WriteLine("state: " + QuizScript.currentQuizState);
		string textures = string.Empty;
		foreach (DrawnItem item in UnityHost.Drawn)
		{
			if (!string.IsNullOrEmpty(item.text))
				Console.WriteLine("  \"" + item.text.Replace("\n", "\\n") + "\" at " + item.rect);
			else if (item.texture != null && !textures.Contains("[" + item.texture + "]"))
				textures += " [" + item.texture + "]";
		}
		if (textures.Length > 0)
			Console.WriteLine("  pictures:" + textures);
	}

	/// <summary>
	/// What the service stand-ins recorded of the game's requests.
	/// </summary>
	static void PrintServices()
	{
		Console.WriteLine("signed in: " + QuizProfile.UserSignedIn + ", failed: " + QuizProfile.UserFailedSignedIn);
		foreach (Prime31.PlayGameServices.SubmittedScore score in Prime31.PlayGameServices.submittedScores)
			Console.WriteLine("  score " + score.score + " to " + score.leaderboardId);
		foreach (var steps in Prime31.PlayGameServices.achievementSteps)
			Console.WriteLine("  achievement " + steps.Key + " +" + steps.Value);
		foreach (Prime31.TwitterCombo.Post post in Prime31.TwitterCombo.posts)
			Console.WriteLine("  tweet \"" + post.status + "\" with " + post.pathToImage + (post.delivered ? "" : " (not delivered)"));
		foreach (Prime31.EtceteraAndroid.Notification note in Prime31.EtceteraAndroid.scheduledNotifications)
			Console.WriteLine("  notification " + note.id + " in " + note.secondsFromNow + "s: " + note.title);
		foreach (Prime31.EtceteraAndroid.Share share in Prime31.EtceteraAndroid.shares)
			Console.WriteLine("  share \"" + share.subject + "\"");
		foreach (string product in BillingService.purchaseRequests)
			Console.WriteLine("  purchase " + product + " (unpaid)");
		foreach (string video in VideoAdNetwork.shownVideos)
			Console.WriteLine("  video shown on " + video);
		Console.WriteLine("  offer walls opened: Tapjoy " + Tapjoy.TapjoyConnection.offerwallShows + ", Supersonic " + SupersonicEvents.offerwallShows);
		Console.WriteLine("  analytics events: " + Prime31.FlurryAnalytics.loggedEvents.Count);
		Console.WriteLine("  sounds played: " + string.Join(", ", AudioSource.played));
		foreach (Prime31.EtceteraAndroid.Email mail in Prime31.EtceteraAndroid.emails)
			Console.WriteLine("  mail to " + mail.to + ": " + mail.subject);
		if (Prime31.EtceteraAndroid.reviewPageOpens > 0)
			Console.WriteLine("  review page opened " + Prime31.EtceteraAndroid.reviewPageOpens + " time(s)");
	}

	public static void Main(string[] args)
	{
		string width = Setting(args, "width", "QUIZ_WIDTH");
		string height = Setting(args, "height", "QUIZ_HEIGHT");
		string language = Setting(args, "language", "QUIZ_LANGUAGE");
		string prefs = Setting(args, "prefs", "QUIZ_PREFS");
		if (width != null && height != null)
			Screen.SetResolution(int.Parse(width), int.Parse(height), false);
		if (language != null)
			Application.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), language, true);
		if (prefs != null)
			PlayerPrefs.FilePath = prefs;

		BuildScene();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2);
			string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
			switch (words[0])
			{
			case "frames":
				UnityHost.RunFrames(rest.Length > 0 ? int.Parse(rest) : 1);
				break;
			case "tap":
				string[] xy = rest.Split(' ');
				float x, y;
				if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
					UnityHost.QueueTap(x, y);
				else if (!Tap(rest))
					Console.WriteLine("nothing drawn as \"" + rest + "\"");
				UnityHost.RunFrames(30);
				break;
			case "back":
				UnityHost.PressBack();
				UnityHost.RunFrames(30);
				break;
			case "pause":
				UnityHost.Pause(true);
				break;
			case "resume":
				UnityHost.Pause(false, rest.Length > 0 ? float.Parse(rest, CultureInfo.InvariantCulture) : 0f);
				UnityHost.RunFrames(1);
				break;
			case "view":
				if (!View(rest))
				{
					Console.WriteLine("view CATEGORY THEME PUZZLE (e.g. view MUSIC_6 TIER_3 PUZZLE_2) or view daily N");
					continue;
				}
				UnityHost.RunFrames(30);
				break;
			case "screen":
				break;
			case "services":
				PrintServices();
				continue;
			case "quit":
				PlayerPrefs.Save();
				return;
			case "":
				continue;
			default:
				Console.WriteLine("commands: frames N, tap TEXT, tap X Y, back, pause, resume [SECONDS AWAY], view CATEGORY THEME PUZZLE, view daily N, screen, services, quit");
				continue;
			}
			Print();
			// "yes" on the game's quit prompt ends the run, as Application.Quit does
			if (Application.quitRequested)
			{
				Console.WriteLine("the game quit");
				break;
			}
		}
		PlayerPrefs.Save();
	}
}
