using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	/// <summary>
	/// Every text the last frame drew lies on the screen (the heading may hang a little over
	/// its top).
	/// </summary>
	static void AssertAllOnScreen()
	{
		foreach (DrawnItem item in UnityHost.Drawn.Where(item => !string.IsNullOrEmpty(item.text)))
		{
			Assert.InRange(item.rect.x, 0, Screen.width);
			Assert.InRange(item.rect.y, -Screen.height * 0.1f, Screen.height);
		}
	}

	/// <summary>
	/// A new player's tutorial by taps: the tutorial puzzle's two stages, then the first puzzle
	/// of the player's choosing, and back to the front page.
	/// </summary>
	internal static void PlayTheTutorial(string prefsFile = null)
	{
		Game.Start(prefsFile);
		Game.Frames(300);
		foreach (string text in new[] { "NEXT", "NEXT", "Answ", "er1", "NEXT", "Question 2", "80", "YES", "Answ", "er2", "Answ", "er3", "NEXT" })
		{
			Game.Tap(text);
		}
		Assert.Equal(QuizScript.NewQuizState.PLAY_CATEGORY_SELECT, QuizScript.currentQuizState);
		// stage 3: a puzzle of the player's choosing
		foreach (string text in new[] { "Category 1", "1-01", "I" })
		{
			Game.Tap(text);
		}
		Game.SolveOpenWords();
		Game.Frames(30);
		for (int page = 0; page < 4; page++)
		{
			UnityHost.PressBack();
			Game.Frames(30);
		}
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
	}

	[Fact]
	public void OnceTheTutorialIsDoneTheRunOffersVideos()
	{
		PlayTheTutorial();
		Game.Tap("NO");
		Game.Tap("PLAY");
		Game.Tap("Category 1");
		Game.Tap("1-01");
		Game.Tap("II");
		Assert.True(Example.Tap("videoad"));
	}

	[Fact]
	public void BackOnTheTutorialPuzzleLeavesItsPageOnScreen()
	{
		Game.Start();
		Game.Frames(300);
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		AssertAllOnScreen();
	}

	static Rect DrawnAt(string text)
	{
		return UnityHost.Drawn.Last(item => item.text == text).rect;
	}

	[Fact]
	public void AfterTheHintTutorialAPlayerStuckOnAPuzzleSeesTheFirstOpenCluePulse()
	{
		PlayTheTutorial();
		Game.Tap("NO");
		Game.Tap("PLAY");
		Game.Tap("Category 2");
		Game.Tap("2-01");
		Game.Tap("I");
		Assert.Equal(DrawnAt("Question 2").width, DrawnAt("Question 1").width);
		// idle for longer than HINT_APPEAR_TIME
		Game.Frames(315);
		Assert.NotEqual(DrawnAt("Question 2").width, DrawnAt("Question 1").width);
		// a found word starts the wait again
		Game.Tap("Answ");
		Game.Tap("er1");
		Game.Frames(30);
		Assert.Equal(DrawnAt("Question 2").width, DrawnAt("Question 1").width);
	}

	[Fact]
	public void TheDailyPuzzlesTutorialShowsOnTheFirstVisitUntilADailyIsChosen()
	{
		const string message = "A NEW PUZZLE EVERY DAY: HOW FAST CAN YOU SOLVE IT?";
		Game.StartPastTutorial();
		Game.Tap("NO");
		Game.Tap("Daily Puzzle");
		Assert.True(UnityHost.Drawn.Any(item => item.text == message));
		Game.Tap(QuizLanguage.localisedTextArray[QuizScript.GetDailyTextId(QuizScript.todaysDailyPuzzle), 0]);
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.PLAY_DAILY_PUZZLE_SELECT, QuizScript.currentQuizState);
		Assert.False(UnityHost.Drawn.Any(item => item.text == message));
	}
}
