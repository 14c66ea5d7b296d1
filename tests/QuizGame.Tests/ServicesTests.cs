using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

public class ServicesTests
{
	/// <summary>
	/// Puzzle I of the given theme of the first category, opened from the front page and played
	/// to its end: its page shows its reward chest.
	/// </summary>
	static void FinishAPuzzle(string theme)
	{
		Game.Tap("PLAY");
		Game.Tap("Category 1");
		Game.Tap(theme);
		Game.Tap("I");
		Game.SolveOpenWords();
		Game.Frames(100);
		Assert.Equal("FINISH_PUZZLE", Game.Get<object>("dopuzzlestate").ToString());
	}

	/// <summary>
	/// The finished puzzle's chest holds 50 coins for a video (the tables' "Nothing": only a random
	/// roll past a player's first three chests gives it, so it is set here, in place of the chest's
	/// own roll); its watch-video button is tapped. Gives the coins the player had before the tap.
	/// </summary>
	static int WatchTheChestsVideo()
	{
		FinishAPuzzle("1-01");
		Game.Set("bonusGiven", QuizScript.BonusType.COINS_VIDEO_50);
		Game.Set("rewardState", QuizScript.RewardState.REWARD_BEFORE_GIVEN_OUT);
		Game.Frames(1);
		int coins = QuizScript.PlayerData.coins;
		UnityHost.QueueTap(Screen.width * 0.625f, Screen.height * 0.74f);
		Game.Frames(90);
		return coins;
	}

	[Fact]
	public void AFirstRunStartsFromTheStartingValuesAndSignInGivesItsCoinsOnce()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "quiztest-" + Guid.NewGuid().ToString("N") + ".txt");
		Assert.False(File.Exists(prefs));
		Game.StartPastTutorial(prefs);
		Assert.Equal(1, PlayGameServices.authenticateCalls);
		Assert.True(QuizProfile.UserSignedIn);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		PlayerDataStruct pd = QuizScript.PlayerData;
		// 200 to start, and 100 for the sign-in of the boot
		Assert.Equal(200 + 100, pd.coins);
		Assert.Equal(1, pd.level);
		Assert.Equal(QuizScript.Badges.BADGE_INITITAL, pd.badge);
		Assert.Equal(QuizData.Category.MAX, pd.lastPlayedCategory);
		Assert.False(QuizData.PuzzleCompleted[0][0][0][0]);
		Assert.True(QuizData.PuzzleUnLocked[0][0][0][0]);

		Game.Start(prefs);
		Game.Frames(300);
		Assert.Equal(1, PlayGameServices.authenticateCalls);
		Assert.Equal(200 + 100, QuizScript.PlayerData.coins);
	}

	[Fact]
	public void AFailedSignInLeavesAGuest()
	{
		Game.Start();
		Game.Frames(1);
		foreach (int flag in new[] { 3, 10, 11, 16 })
			Game.Call("SetTutorialFlag", flag);
		PlayGameServices.authenticationSucceeds = false;
		HashSet<QuizScript.NewQuizState> states = new HashSet<QuizScript.NewQuizState>();
		for (int i = 0; i < 300; i++)
		{
			Game.Frames(1);
			states.Add(QuizScript.currentQuizState);
		}
		Assert.Contains(QuizScript.NewQuizState.CONNECT_GUEST, states);
		Assert.DoesNotContain(QuizScript.NewQuizState.AUTHENTICATE_SUCCESS, states);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Assert.True(QuizProfile.UserFailedSignedIn);
		Assert.Equal(200, QuizScript.PlayerData.coins);
	}

	[Fact]
	public void AWatchedVideoGivesTheChestsReward()
	{
		PlayTests.StartPastTutorial();
		int coins = WatchTheChestsVideo();
		Assert.Single(VideoAdNetwork.shownVideos);
		Assert.Equal(coins + 50, QuizScript.PlayerData.coins);
		// logged by its own name, not by its alias in the tables
		Assert.Equal("COINS_VIDEO_50", FlurryAnalytics.loggedEvents.Single(e => e.name == "MONETISATION_Success").parameters["Type"]);
		Assert.Equal("COINS_VIDEO_50", FlurryAnalytics.loggedEvents.Single(e => e.name == "BONUS_CLAIMED").parameters["Type"]);
	}

	[Fact]
	public void AFailedVideoGivesNothing()
	{
		PlayTests.StartPastTutorial();
		VideoAdNetwork.videoFinishes = false;
		int coins = WatchTheChestsVideo();
		Assert.Single(VideoAdNetwork.shownVideos);
		Assert.Equal(coins, QuizScript.PlayerData.coins);
	}

	[Fact]
	public void OnlyAPaidPurchaseUnlocksItsItem()
	{
		PlayTests.StartPastTutorial();
		Game.Tap("Piggy_Shaped_Bank_64");
		// the store's extras
		Game.Tap(QuizLanguage.localisedTextArray[637, 0]);
		Assert.Equal(QuizScript.NewQuizState.STORE_EXTRAS, QuizScript.currentQuizState);
		// the store's "unlock all daily puzzles" button
		string unlockDailies = QuizLanguage.localisedTextArray[638, 0];
		Assert.True(Example.Tap(unlockDailies));
		Game.Frames(2);
		Assert.Equal("DAILY_UNLOCK", Assert.Single(BillingService.purchaseRequests));
		Assert.False(QuizScript.PlayerData.dailysAllUnlocked);

		BillingService.MarkNextPurchasePaid();
		Assert.True(Example.Tap(unlockDailies));
		Game.Frames(2);
		Assert.Equal(2, BillingService.purchaseRequests.Count);
		Assert.True(QuizScript.PlayerData.dailysAllUnlocked);
	}

	[Fact]
	public void ATwitterLoginGivesItsCoinsOnceAndAFinishedPuzzleIsPostedWithItsHashtag()
	{
		PlayTests.StartPastTutorial();
		// the second puzzle pack, bought and paid
		BillingService.MarkNextPurchasePaid();
		Game.Tap("Piggy_Shaped_Bank_64");
		Game.Tap("Unlock puzzle packs");
		Game.Tap("PUZZLE PACK 2");
		Game.Tap("BUY");
		for (int page = 0; page < 3; page++)
		{
			UnityHost.PressBack();
			Game.Frames(30);
		}
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		FinishAPuzzle("1-02");
		// the chest, then the award page with the chest for a post to Twitter
		UnityHost.QueueTap(Screen.width * 0.5f, Screen.height * 0.6f);
		Game.Frames(180);
		Assert.Equal("SHOW_AWARD_SCREEN", Game.Get<object>("dopuzzlestate").ToString());
		int coins = QuizScript.PlayerData.coins;
		// the chest's post-to-Twitter button
		UnityHost.QueueTap(Screen.width * 0.5f, Screen.height * 0.705f);
		Game.Frames(1);
		Assert.Equal(1, TwitterCombo.loginDialogCalls);
		Assert.Equal(coins + 100, QuizScript.PlayerData.coins);

		Game.Frames(120);
		TwitterCombo.Post post = Assert.Single(TwitterCombo.posts);
		Assert.True(post.delivered);
		Assert.Contains(QuizScript.NormalPuzzleTwitterHashtag[0, 1], post.status);

		// a second login after a logout gives nothing
		TwitterCombo.logout();
		Assert.False(QuizScript.PlayerData.loggedInWithTwitter);
		coins = QuizScript.PlayerData.coins;
		TwitterCombo.showLoginDialog();
		Assert.True(QuizScript.PlayerData.loggedInWithTwitter);
		Assert.Equal(coins, QuizScript.PlayerData.coins);
	}
}
