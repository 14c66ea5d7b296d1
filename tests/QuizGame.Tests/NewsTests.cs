using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class NewsTests
{
	static string NewPrefsFile()
	{
		return Path.Combine(Path.GetTempPath(), "quiztest-" + Guid.NewGuid().ToString("N") + ".txt");
	}

	/// <summary>
	/// A returning player on the front page, past its question about reminders.
	/// </summary>
	static void StartOnFrontPage(string prefs)
	{
		Game.StartPastTutorial(prefs);
		TapAndWait("NO");
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
	}

	static void TapAndWait(string text)
	{
		Assert.True(Example.Tap(text), "nothing drawn as " + text);
		Game.Frames(30);
	}

	static string[] NewsItems()
	{
		return UnityHost.Drawn.Where(item => item.text != null && item.text.StartsWith("Player (You)")).Select(item => item.text).ToArray();
	}

	[Fact]
	public void TheSavedActionsShowInTheNewsAfterARestartNewestFirst()
	{
		string prefs = NewPrefsFile();
		StartOnFrontPage(prefs);
		double now = QuizScript.GetCurrentTimeAsTimeStamp();
		QuizScript.AddLastActionPlayer(QuizScript.LastActionType.Complete_Theme, 0, now - 60, true, true);
		QuizScript.AddLastActionPlayer(QuizScript.LastActionType.Complete_DailyPuzzle, 346, now, true, true);
		TapAndWait("commenting_64");
		string[] inRun = NewsItems();
		PlayerPrefs.Save();

		Game.Start(prefs);
		Game.Frames(300);
		TapAndWait("commenting_64");
		Assert.Equal(QuizScript.NewQuizState.NEWS_PAGE, QuizScript.currentQuizState);
		string[] items = NewsItems();
		Assert.Equal(2, items.Length);
		Assert.Equal(inRun, items);
		Assert.Contains("8-05", items[0]);
		Assert.Contains("1-01", items[1]);
	}

	[Fact]
	public void ABadgeWonIsNewsAndItsMarkerClearsOnceItsSetHasBeenSeen()
	{
		StartOnFrontPage(NewPrefsFile());
		PlayerDataStruct pd = QuizScript.PlayerData;
		pd.badgeTokens = 1;
		QuizScript.PlayerData = pd;
		TapAndWait("Computer_Security_Shield_64");
		TapAndWait("1");
		Game.Frames(60);
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(1, QuizScript.GetNewsBadgeCount());

		TapAndWait("commenting_64");
		Assert.Single(NewsItems());
		UnityHost.PressBack();
		Game.Frames(30);

		TapAndWait("PROFILE");
		TapAndWait("Change your badge");
		// the set's count shows by its name until the player moves on: every set in turn
		foreach (string set in new[] { "NORMAL", "BRONZE", "SILVER" })
		{
			TapAndWait(set);
		}
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(0, QuizScript.GetNewsBadgeCount());
	}

	[Fact]
	public void TheNewTitlesAreMarkedOnTheProfileUntilTheTitlePageIsLeft()
	{
		StartOnFrontPage(NewPrefsFile());
		QuizScript.AddTitleToNews((QuizData.Titles)1);
		TapAndWait("PROFILE");
		Assert.Contains(UnityHost.Drawn, item => item.text == "1");

		TapAndWait("Change your title");
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.PROFILE_PAGE, QuizScript.currentQuizState);
		Assert.Equal(0, QuizScript.GetNewsTitleCount());
		Assert.DoesNotContain(UnityHost.Drawn, item => item.text == "1");
	}

	[Fact]
	public void ACountryChosenOnTheProfileStaysAfterARestart()
	{
		string prefs = NewPrefsFile();
		StartOnFrontPage(prefs);
		TapAndWait("PROFILE");
		TapAndWait("COUNTRY");
		TapAndWait("FRANCE_03");
		PlayerPrefs.Save();

		Game.Start(prefs);
		Game.Frames(300);
		Assert.Equal(QuizScript.Country.FRANCE_03, QuizScript.PlayerData.country);
	}
}
