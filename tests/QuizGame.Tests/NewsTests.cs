/*
 * News, badge, title and profile tests, two of them across a restart. Such a test saves
 * PlayerPrefs to its own temp file, and Game.Start on that file rebuilds the game from what was
 * saved. NewsItems reads the news page back as the drawn texts that begin with the player's own
 * line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class NewsTests
{
	static string NewPrefsFile()
	{
		// A new GUID-named temp file, so one test's saved prefs are not read by another.
		return Path.Combine(Path.GetTempPath(), "quiztest-" + Guid.NewGuid().ToString("N") + ".txt");
	}

	/// <summary>
	/// A returning player on the front page, past its question about reminders.
	/// </summary>
	static void StartOnFrontPage(string prefs)
	{
		Game.StartPastTutorial(prefs);
		// Game.StartPastTutorial leaves the reminder question open on the front page, and NO
		// answers it.
		Game.Tap("NO");
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
	}

	static string[] NewsItems()
	{
		// Items drawn without text are skipped before StartsWith is called.
		return UnityHost.Drawn.Where(item => item.text != null && item.text.StartsWith("Player (You)")).Select(item => item.text).ToArray();
	}

	[Fact]
	public void TheSavedActionsShowInTheNewsAfterARestartNewestFirst()
	{
		string prefs = NewPrefsFile();
		StartOnFrontPage(prefs);
		// both in the same second
		double now = QuizScript.GetCurrentTimeAsTimeStamp();
		// With equal timestamps the daily, added second, must still come first, as the expected
		// items show.
		QuizScript.AddLastActionPlayer(QuizScript.LastActionType.Complete_Theme, 0, now, true, true);
		QuizScript.AddLastActionPlayer(QuizScript.LastActionType.Complete_DailyPuzzle, 346, now, true, true);
		Game.Tap("commenting_64");
		string[] inRun = NewsItems();
		// The news as shown in this run, compared below with the same page after the restart.
		PlayerPrefs.Save();

		// Game.Start rather than StartPastTutorial: the saved tutorial flags alone must carry the
		// player to the front page within the 300 frames.
		Game.Start(prefs);
		Game.Frames(300);
		Game.Tap("commenting_64");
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
		Game.RollTheBadgeMachine(1);
		UnityHost.PressBack();
		Game.Frames(30);
		// Back from the machine, the one badge won counts as news.
		Assert.Equal(1, QuizScript.GetNewsBadgeCount());

		Game.Tap("commenting_64");
		Assert.Single(NewsItems());
		UnityHost.PressBack();
		Game.Frames(30);

		Game.Tap("PROFILE");
		Game.Tap("Change your badge");
		// the set's count shows by its name until the player moves on: every set in turn
		foreach (string set in new[] { "NORMAL", "BRONZE", "SILVER" })
		{
			Game.Tap(set);
		}
		// Leaving the badge page after every set was opened clears the news count.
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(0, QuizScript.GetNewsBadgeCount());
	}

	[Fact]
	public void ABadgeInTheNewsWonAgainLeavesTheOtherBadgesNews()
	{
		StartOnFrontPage(NewPrefsFile());
		List<QuizScript.Badges> won = Game.RollTheBadgeMachine(2);
		QuizScript.Badges first = won[0];
		QuizScript.Badges second = won[1];
		Assert.NotEqual(first, second);

		// the machine offers only badges not owned, so the second is given again by the game's own call
		QuizScript.GivePlayerBadge(second);
		// Giving the second badge again must not drop the first badge from the news: both still
		// count.
		Assert.True(QuizScript.IsThisBagdeInNews(first));
		Assert.Equal(2, QuizScript.GetNewsBadgeCount());
	}

	[Fact]
	public void TheNewTitlesAreMarkedOnTheProfileUntilTheTitlePageIsLeft()
	{
		StartOnFrontPage(NewPrefsFile());
		// Title 1 added to the news shows as the count 1 on the profile page.
		QuizScript.AddTitleToNews((QuizData.Titles)1);
		Game.Tap("PROFILE");
		Assert.Contains(UnityHost.Drawn, item => item.text == "1");

		Game.Tap("Change your title");
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.PROFILE_PAGE, QuizScript.currentQuizState);
		// Leaving the title page clears the count and its marker, and the player is back on the
		// profile page.
		Assert.Equal(0, QuizScript.GetNewsTitleCount());
		Assert.DoesNotContain(UnityHost.Drawn, item => item.text == "1");
	}

	[Fact]
	public void ACountryChosenOnTheProfileStaysAfterARestart()
	{
		string prefs = NewPrefsFile();
		StartOnFrontPage(prefs);
		Game.Tap("PROFILE");
		Game.Tap("COUNTRY");
		Game.Tap("FRANCE_03");
		PlayerPrefs.Save();

		// The chosen country must come back from the saved prefs on the next start.
		Game.Start(prefs);
		Game.Frames(300);
		Assert.Equal(QuizScript.Country.FRANCE_03, QuizScript.PlayerData.country);
	}
}
