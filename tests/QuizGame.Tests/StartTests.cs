/*
 * Checks page changes from the front page: the store opens and back returns, and a requested page
 * becomes current only once the front page's exit timer has run out.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheStoreButtonOpensTheStoreAndBackReturns()
	{
		PlayTests.StartPastTutorial();
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);

		Assert.True(Example.Tap("Piggy_Shaped_Bank_64"));
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.STORE_PAGE, QuizScript.currentQuizState);

		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
	}

	[Fact]
	public void ARequestedScreenBecomesCurrentOnlyAfterItsExit()
	{
		PlayTests.StartPastTutorial();
		// the news button, taken in the next frame
		Assert.True(Example.Tap("commenting_64"));
		Game.Frames(1);
		// The exit timer is set by the tap, so a positive value shows the change is waiting.
		float exit = Game.Get<float>("exitTimer");
		Assert.True(exit > 0);

		// With an exit of 0.5 and a step of 1/60, this runs 29 frames and leaves the front page
		// still current; 3 more cross the end.
		Game.Frames((int)(exit / UnityHost.FrameStep) - 1);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Game.Frames(3);
		Assert.Equal(QuizScript.NewQuizState.NEWS_PAGE, QuizScript.currentQuizState);
		// the entry animation starts from the page's first slot
		Assert.Equal(0f, Game.Get<float>("offsetTime"), 1);
	}
}
