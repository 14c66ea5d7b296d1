/*
 * Menu tests for a returning player on the front page. Each test builds a fresh game through
 * StartOnFrontPage, taps drawn items by text or picture name through Game, then checks the game's
 * statics and page state. The tests cover spending badge-machine tokens, marking news as read, and
 * the feedback page's mail.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// A player past the tutorial, on the front page.
	/// </summary>
	static void StartOnFrontPage()
	{
		// PlayTests.StartPastTutorial also answers the reminder question, so the game should
		// already be on the front page; the assert stops the test at once if a start step changes
		// that.
		PlayTests.StartPastTutorial();
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
	}

	[Fact]
	public void ARollSpendsATokenAndGivesTheRolledBadgeAndNeedsAToken()
	{
		StartOnFrontPage();
		// With one token the machine rolls once, so the list holds just that roll, read from the
		// private rewardbadge field.
		QuizScript.Badges badge = Game.RollTheBadgeMachine(1)[0];
		Assert.Equal(QuizScript.NewQuizState.BADGE_MACHINE, QuizScript.currentQuizState);
		Assert.Equal("REWARD", Game.Get<object>("badgemachinestate").ToString());
		Assert.Equal(0, QuizScript.PlayerData.badgeTokens);
		Assert.NotEqual(QuizScript.Badges.BADGE_INITITAL, badge);
		Assert.Equal(new[] { badge }, QuizScript.badgesGained);

		// The roll bar now shows 0 tokens, so tapping it must roll nothing: the state stays REWARD
		// and no second badge is gained.
		Game.Tap("0");
		Game.Frames(60);
		Assert.Equal("REWARD", Game.Get<object>("badgemachinestate").ToString());
		Assert.Single(QuizScript.badgesGained);
	}

	[Fact]
	public void LeavingTheNewsPageMarksTheShownNewsRead()
	{
		StartOnFrontPage();
		double now = QuizScript.GetCurrentTimeAsTimeStamp();
		QuizScript.AddLastActionPlayer(QuizScript.LastActionType.Levelled_Up, 2, now, true, true);
		Game.Tap("commenting_64");
		Assert.Equal(QuizScript.NewQuizState.NEWS_PAGE, QuizScript.currentQuizState);
		// While the page is open the stored news time stays 0; it is only set on leaving.
		Assert.Equal(0, QuizScript.PlayerData.myNewsTimeStamp);

		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Assert.Equal(now, QuizScript.PlayerData.myNewsTimeStamp);
	}

	[Fact]
	public void TheFeedbackPageSendsItsMail()
	{
		StartOnFrontPage();
		Game.Tap("settings-work-tool_64");
		// The same localised text is tapped twice: first in the settings to open the feedback
		// page, then on that page to send the mail.
		string feedback = QuizLanguage.localisedTextArray[645, 0];
		Game.Tap(feedback);
		Assert.Equal(QuizScript.NewQuizState.OPTIONS_FEEDBACK, QuizScript.currentQuizState);
		Game.Tap(feedback);
		Assert.Equal("feedback@quizgame.example", Assert.Single(Prime31.EtceteraAndroid.emails).to);
	}
}
