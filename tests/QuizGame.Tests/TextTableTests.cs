using UnityEngine;
using Xunit;

public class TextTableTests
{
	[Fact]
	public void TheBadgeMachineBarReadsASentenceWhereItDrewBlank()
	{
		PlayTests.StartPastTutorial();
		Assert.True(Example.Tap("Computer_Security_Shield_64"));
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.BADGE_MACHINE, QuizScript.currentQuizState);

		// a player with no tokens is told where tokens come from
		Assert.Contains(UnityHost.Drawn, item => item.text == "No badge tokens left, win more in reward chests");
	}
}
