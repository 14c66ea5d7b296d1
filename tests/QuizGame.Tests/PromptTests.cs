/*
 * Drives the game through the test host to check its prompts: the quit prompt that back opens, the
 * rating prompt shown after a chest at level 10, and when the music starts again after a pause.
 * Each test starts the game and taps drawn items by texture name or text. It advances frames so
 * the game's update acts on each input, then asserts on shared static state:
 * QuizScript.currentQuizState, QuizScript.PlayerData and the records kept by the host and plugin
 * stubs. The two helpers only read those records.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

public class PromptTests
{
	static bool IsDrawn(string text)
	{
		// Needs an exact text match, so a label with extra characters does not count as drawn.
		return UnityHost.Drawn.Any(item => item.text == text);
	}

	static int TimesPlayed(string clip)
	{
		// Counts every entry with this clip name, so a clip started twice gives 2.
		return AudioSource.played.Count(name => name == clip);
	}

	/// <summary>
	/// Puzzle I of the first theme played to its end and its reward chest opened, as a player at
	/// level 10, where the rating prompt starts to ask.
	/// </summary>
	static void FinishAPuzzleAndItsChestAtLevelTen()
	{
		Game.StartPastTutorial();
		// Answers the front page's reminder question so that its buttons stop taking the taps that
		// follow.
		Game.Tap("NO");
		// The player data is read out, its level is set, and the whole value is assigned back; the
		// game only sees the change through that assignment.
		PlayerDataStruct pd = QuizScript.PlayerData;
		pd.level = 10;
		QuizScript.PlayerData = pd;
		Game.Tap("PLAY");
		Game.Tap("Category 1");
		Game.Tap("1-01");
		Game.Tap("I");
		Game.SolveOpenWords();
		// The 100 frames let the finished puzzle reach its chest before the queued tap; the 200
		// frames after the tap give the rating prompt time to appear.
		Game.Frames(100);
		// the chest fills the middle of the page
		UnityHost.QueueTap(Screen.width * 0.5f, Screen.height * 0.585f);
		Game.Frames(200);
	}

	[Fact]
	public void UnderAQuestionOnlyItsButtonsAnswerAndYesOnTheQuitPromptSavesAndQuits()
	{
		Game.StartPastTutorial();
		// the bottom bar under the question about reminders
		Game.Tap("Computer_Security_Shield_64");
		// With the question showing, a tap on the bottom bar leaves the page unchanged.
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Game.Tap("NO");
		// Back on the front page asks to quit, and the prompt is drawn only after frames have run.
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.True(IsDrawn("QUIT GAME"));
		// The store button is ignored under the quit prompt too, so both the state and the prompt
		// stay.
		Game.Tap("Piggy_Shaped_Bank_64");
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Assert.True(IsDrawn("QUIT GAME"));

		Game.Tap("tick_64");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void ABackPressOnTheLogoPageDoesNotAskToQuitLater()
	{
		Game.Start();
		Game.Frames(1);
		// Sets flags 0 through 16, which is 17 calls, so the tutorial is skipped.
		for (int flag = 0; flag <= 16; flag++)
		{
			Game.Call("SetTutorialFlag", flag);
		}
		// This back press comes during the start steps; 300 frames later the front page shows with
		// no quit prompt left from it.
		UnityHost.PressBack();
		Game.Frames(300);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Assert.False(IsDrawn("QUIT GAME"));
	}

	[Fact]
	public void TheLoadingBarTurnsWhileTheStartStepsRun()
	{
		Game.Start();
		Game.Frames(15);
		Assert.Equal(QuizScript.NewQuizState.PRE_CONNECT, QuizScript.currentQuizState);
		// A drawn texture whose name ends in "-8circle" shows that the loading bar is on screen
		// while the state is still PRE_CONNECT.
		Assert.Contains(UnityHost.Drawn, item => item.texture != null && item.texture.EndsWith("-8circle"));
	}

	[Fact]
	public void AtLevelTenTheRatingPromptFollowsTheChestAndFiveStarsOpenTheReviewPage()
	{
		FinishAPuzzleAndItsChestAtLevelTen();
		Assert.True(IsDrawn("No thanks"));

		// the fifth star is the last drawn
		Game.Tap("star129_64");
		Game.Tap("YES");
		// Exactly one review page opens for five stars and YES.
		Assert.Equal(1, EtceteraAndroid.reviewPageOpens);
		Assert.True(QuizScript.PlayerData.haveDoneVote);
		Assert.False(IsDrawn("No thanks"));
	}

	[Fact]
	public void NoThanksClosesTheRatingPromptWithoutTheReviewPage()
	{
		FinishAPuzzleAndItsChestAtLevelTen();
		Game.Tap("No thanks");
		Assert.Equal(0, EtceteraAndroid.reviewPageOpens);
		// No thanks marks the vote as done just as a rating does, but the review page stays at
		// zero opens.
		Assert.True(QuizScript.PlayerData.haveDoneVote);
		Assert.False(IsDrawn("No thanks"));
	}

	[Fact]
	public void TheMusicStartsOnceAndRestartsOnlyAfterALongPause()
	{
		Game.Start();
		Game.Frames(10);
		Assert.Equal(1, TimesPlayed("Music"));

		UnityHost.Pause(true);
		// A 60-second pause leaves the count at 1, while the 700-second pause below raises it to
		// 2, so the restart threshold lies between those two lengths.
		UnityHost.Pause(false, 60f);
		Game.Frames(1);
		Assert.Equal(1, TimesPlayed("Music"));

		UnityHost.Pause(true);
		UnityHost.Pause(false, 700f);
		Game.Frames(1);
		Assert.Equal(2, TimesPlayed("Music"));
	}
}
