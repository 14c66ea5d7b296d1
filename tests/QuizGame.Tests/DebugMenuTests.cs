using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DebugMenuTests
{
	static DrawnItem DrawnAs(string text)
	{
		return UnityHost.Drawn.FirstOrDefault(d => d.text == text);
	}

	[Fact]
	public void TheTweetBotSharesTheCurrentThemeOnRequestThenPostsTenTimesAndStops()
	{
		DebugTests.OpenDebugMenu();
		Game.Tap("TWEET BOT OFF");
		QuizData.Category category = QuizScript.currentCategory;
		QuizData.Theme theme = QuizScript.currentTheme;
		Game.Tap("TWEET THIS THEME");
		// a round takes about 40 s of frames
		Game.Frames(15000);
		Assert.Equal(QuizScript.tweetBotState.REACHED_TWEET_LIMITS, Game.Get<QuizScript.tweetBotState>("tweetState"));
		Assert.Equal(10, Prime31.TwitterCombo.posts.Count(p => p.delivered));
		// the first share is of the theme current at the request
		Assert.Contains(QuizScript.NormalPuzzleTwitterHashtag[(int)category, (int)theme], Prime31.TwitterCombo.posts[0].status);
		Assert.True(QuizData.PuzzleCompleted[0][(int)category][(int)theme][1]);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
	}

	[Fact]
	public void WithTheMenuOpenATapOnAnOptionsRowOpensThatPage()
	{
		DebugTests.OpenDebugMenu();
		Game.Tap("Find new friends");
		Assert.Equal(QuizScript.NewQuizState.OPTIONS_FRIENDS, QuizScript.currentQuizState);
		Assert.False(Game.Get<bool>("TWEET_AUTOBOT_IS_ACTIVE"));
	}

	[Fact]
	public void TheVersionRowShowsTheReleasedVersionAndTodaysDate()
	{
		DebugTests.OpenDebugMenu();
		Game.Tap("VERSION OFF");
		Assert.NotNull(DrawnAs("Version:1.48"));
		Assert.NotNull(DrawnAs("GP date:  D: " + DateTime.Now.Day + "  M: " + DateTime.Now.Month + "  Y: " + DateTime.Now.Year));
	}

	[Fact]
	public void ANewerReleaseShowsTheUpdateMessageWhichATapDismisses()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "quiztest-" + Guid.NewGuid().ToString("N") + ".txt");
		Game.StartPastTutorial(prefs);
		// the front page first asks about reminders
		Game.Tap("NO");
		PlayerPrefs.Save();
		// the next start finds a newer release reported
		Game.Start(prefs);
		Prime31.PlayGameServices.releasedVersion = 1.5f;
		Game.Frames(300);
		Assert.NotNull(DrawnAs("Version 1.5 has been released"));

		Game.Tap("NEW VERSION AVAILABLE");
		Assert.Null(DrawnAs("NEW VERSION AVAILABLE"));
		// the tap went to the message, not to the page beneath it
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
	}

	[Fact]
	public void TheEditorsViewOpensThePuzzleOnScreenAndBackGoesToItsList()
	{
		Game.StartPastTutorial();
		Assert.True(Example.View("MUSIC_6 TIER_3 PUZZLE_2"));
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		Assert.Equal(1, QuizScript.currentPuzzle);
		// the page has come in: its heading and first question are on the screen
		Assert.True(DrawnAs("6-03").rect.y > -10);
		Assert.True(DrawnAs("Question 1").rect.x >= 0);
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.PLAY_PUZZLE_SELECT, QuizScript.currentQuizState);

		Assert.True(Example.View("daily 5"));
		Game.Frames(30);
		Assert.True(DrawnAs("Daily 5").rect.y > -10);
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.PLAY_DAILY_PUZZLE_SELECT, QuizScript.currentQuizState);

		// a generated daily is built on its own category and theme, then opens
		Assert.True(Example.View("daily 300"));
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		Assert.True(DrawnAs("2-01").rect.y > -10);
		Assert.True(DrawnAs("Question 1").rect.x >= 0);
	}
}
