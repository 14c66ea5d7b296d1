using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Prime31;
using UnityEngine;
using Xunit;

public class ServicesTests
{
	/// <summary>
	/// Opens the page of a finished normal puzzle at the given step (FINISH_PUZZLE, with its
	/// reward chest, or SHOW_AWARD_SCREEN, with the chest for a post to Twitter).
	/// </summary>
	static void OpenFinishedPuzzlePage(string step)
	{
		QuizScript.currentCategory = QuizData.Category.GEOGRAPHY_1;
		QuizScript.currentTheme = QuizData.Theme.TIER_2;
		QuizScript.doingDailyPuzzles = false;
		Game.Call("SetupAndStartPuzzle", 0);
		Game.Set("dopuzzlestate", Enum.Parse(typeof(QuizScript).GetNestedType("dopuzzleSubtstate", BindingFlags.NonPublic), step));
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
	}

	/// <summary>
	/// The finished puzzle's chest holds 100 coins for a video (no roll of the chest's tables gives
	/// a video offer as the bonus names now stand, so it is set here); its watch-video button is
	/// tapped. Gives the coins the player had before the tap.
	/// </summary>
	static int WatchTheChestsVideo()
	{
		OpenFinishedPuzzlePage("FINISH_PUZZLE");
		Game.Set("bonusGiven", QuizScript.BonusType.COINS_VIDEO_100);
		Game.Set("rewardState", QuizScript.RewardState.REWARD_BEFORE_GIVEN_OUT);
		Game.Frames(1);
		int coins = QuizScript.PlayerData.coins;
		UnityHost.QueueTap(Screen.width * 0.625f, Screen.height * 0.74f);
		Game.Frames(90);
		return coins;
	}

	[Fact]
	public void SignInGivesItsCoinsOnce()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "quiztest-" + Guid.NewGuid().ToString("N") + ".txt");
		Game.StartPastTutorial(prefs);
		Assert.Equal(1, PlayGameServices.authenticateCalls);
		Assert.True(QuizProfile.UserSignedIn);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Assert.Equal(200 + 100, QuizScript.PlayerData.coins);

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
		Game.StartPastTutorial();
		int coins = WatchTheChestsVideo();
		Assert.Single(VideoAdNetwork.shownVideos);
		Assert.Equal(coins + 100, QuizScript.PlayerData.coins);
	}

	[Fact]
	public void AFailedVideoGivesNothing()
	{
		Game.StartPastTutorial();
		VideoAdNetwork.videoFinishes = false;
		int coins = WatchTheChestsVideo();
		Assert.Single(VideoAdNetwork.shownVideos);
		Assert.Equal(coins, QuizScript.PlayerData.coins);
	}

	[Fact]
	public void OnlyAPaidPurchaseUnlocksItsItem()
	{
		Game.StartPastTutorial();
		QuizScript.SetWantedQuizState(QuizScript.NewQuizState.STORE_EXTRAS);
		Game.Frames(30);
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
		Game.StartPastTutorial();
		OpenFinishedPuzzlePage("SHOW_AWARD_SCREEN");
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

	[Fact]
	public void TheDailyNotificationsAreScheduled()
	{
		Game.StartPastTutorial();
		// what the notification question's YES does (on the front page its button lies under the
		// Daily Puzzle button, which takes the tap)
		PlayerDataStruct pd = QuizScript.PlayerData;
		pd.notificationsOn = true;
		QuizScript.PlayerData = pd;
		QuizScript.SetupDailyNotifications();

		Assert.Equal(7, EtceteraAndroid.scheduledNotifications.Count);
		Assert.Equal(7, EtceteraAndroid.scheduledNotifications.Select(n => n.id).Distinct().Count());
		Assert.Equal(24 * 60 * 60, EtceteraAndroid.scheduledNotifications[0].secondsFromNow);
	}
}
