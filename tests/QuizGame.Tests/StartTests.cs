using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void ANewPlayerBootsIntoTheTutorialPuzzle()
	{
		Game.Start();
		Game.Frames(300);
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
	}
}
