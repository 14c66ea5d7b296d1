using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// A player past the tutorial, on the front page, holding this many badge tokens.
	/// </summary>
	static void StartOnFrontPage(int tokens)
	{
		Game.StartPastTutorial();
		PlayerDataStruct pd = QuizScript.PlayerData;
		pd.badgeTokens = tokens;
		QuizScript.PlayerData = pd;
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
	}

	static void TapAndWait(string text)
	{
		Assert.True(Example.Tap(text), "nothing drawn as " + text);
		Game.Frames(30);
	}

	[Fact]
	public void ARollSpendsATokenAndGivesTheRolledBadgeAndNeedsAToken()
	{
		StartOnFrontPage(1);
		TapAndWait("Computer_Security_Shield_64");
		Assert.Equal(QuizScript.NewQuizState.BADGE_MACHINE, QuizScript.currentQuizState);

		// the token count sits on the roll bar
		TapAndWait("1");
		Game.Frames(60);
		QuizScript.Badges badge = Game.Get<QuizScript.Badges>("rewardbadge");
		Assert.Equal("REWARD", Game.Get<object>("badgemachinestate").ToString());
		Assert.Equal(0, QuizScript.PlayerData.badgeTokens);
		Assert.NotEqual(QuizScript.Badges.BADGE_INITITAL, badge);
		Assert.Equal(new[] { badge }, QuizScript.badgesGained);

		TapAndWait("0");
		Game.Frames(60);
		Assert.Equal("REWARD", Game.Get<object>("badgemachinestate").ToString());
		Assert.Single(QuizScript.badgesGained);
	}

	[Fact]
	public void AnUnpaidPuzzlePackPurchaseUnlocksNothing()
	{
		StartOnFrontPage(0);
		TapAndWait("Piggy_Shaped_Bank_64");
		TapAndWait("Unlock puzzle packs");
		TapAndWait("PUZZLE PACK 2");
		Assert.Equal(QuizScript.NewQuizState.STORE_TIER_SHOWDESC, QuizScript.currentQuizState);

		int asked = BillingService.purchaseRequests.Count;
		TapAndWait("BUY");
		Assert.Equal(asked + 1, BillingService.purchaseRequests.Count);
		Assert.False(QuizScript.PlayerData.tier2Bought);
		Assert.False((bool)Game.Call("isTierUnlocked", QuizData.Theme.TIER_2));
	}

	[Fact]
	public void LeavingTheNewsPageMarksTheShownNewsRead()
	{
		StartOnFrontPage(0);
		double now = QuizScript.GetCurrentTimeAsTimeStamp();
		QuizScript.AddLastActionPlayer(QuizScript.LastActionType.Levelled_Up, 2, now, true, true);
		TapAndWait("commenting_64");
		Assert.Equal(QuizScript.NewQuizState.NEWS_PAGE, QuizScript.currentQuizState);
		Assert.Equal(0, QuizScript.PlayerData.myNewsTimeStamp);

		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Assert.Equal(now, QuizScript.PlayerData.myNewsTimeStamp);
	}
}
