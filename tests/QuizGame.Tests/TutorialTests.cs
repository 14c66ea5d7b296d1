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
