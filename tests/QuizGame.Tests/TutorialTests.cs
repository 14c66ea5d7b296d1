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

	static void TapAndSettle(string text)
	{
		Assert.True(Example.Tap(text), "nothing drawn as " + text);
		Game.Frames(30);
	}

	/// <summary>
	/// A new player's tutorial by taps: the tutorial puzzle's two stages, then the first puzzle
	/// of the player's choosing, and back to the front page.
	/// </summary>
	static void PlayTheTutorial()
	{
		Game.Start();
		Game.Frames(300);
		foreach (string text in new[] { "NEXT", "NEXT", "Answ", "er1", "NEXT", "Question 2", "80", "YES", "Answ", "er2", "Answ", "er3", "NEXT",
			"Category 1", "1-01", "I", "Answ", "er1", "Answ", "er2", "Answ", "er3" })
		{
			TapAndSettle(text);
		}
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
		TapAndSettle("NO");
		TapAndSettle("PLAY");
		TapAndSettle("Category 1");
		TapAndSettle("1-01");
		TapAndSettle("II");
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
}
