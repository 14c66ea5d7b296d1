/*
 * Covers the free-coins store, offer-wall credits, reminders, shares and tweets, achievements,
 * login days and analytics. Tests that restart with Game.Start(prefs) check what survives the
 * prefs file. The others check the static records of the stubbed plugins: video network, Tapjoy,
 * Supersonic, EtceteraAndroid, TwitterCombo, PlayGameServices and FlurryAnalytics.
 * PlaySecondWeekDaily is shared with the other test classes, and it first sets today to day 10.
 */
using System;
using System.IO;
using System.Linq;
using Prime31;
using Tapjoy;
using UnityEngine;
using Xunit;

public class StoreAndSharesTests
{
	static string NewPrefsFile()
	{
		// A fresh name for each call, so every test that saves starts from no file.
		return Path.Combine(Path.GetTempPath(), "quiztest-" + Guid.NewGuid().ToString("N") + ".txt");
	}

	static void OpenFreeCoins()
	{
		Game.Tap("Piggy_Shaped_Bank_64");
		Game.Tap(QuizLanguage.localisedTextArray[639, 0]);
		Assert.Equal(QuizScript.NewQuizState.STORE_FREE, QuizScript.currentQuizState);
	}

	static int LoggedCount(string name)
	{
		// Counts every logged event with this name, so repeats show up.
		return FlurryAnalytics.loggedEvents.Count(e => e.name == name);
	}

	[Fact]
	public void TheFreeCoinsVideoPaysAndTheTapjoyWallConnectedAtStartOpens()
	{
		PlayTests.StartPastTutorial();
		OpenFreeCoins();
		int coins = QuizScript.PlayerData.coins;
		Game.Tap("WATCH A VIDEO FOR COINS");
		// The video pays 50 coins and moves to the success state.
		Assert.Equal(QuizScript.NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS_SUCCESS, QuizScript.currentQuizState);
		Assert.Single(VideoAdNetwork.shownVideos);
		Assert.Equal(coins + 50, QuizScript.PlayerData.coins);

		UnityHost.PressBack();
		Game.Frames(30);
		// The Tapjoy connection made while the game started is what lets the offer wall open here.
		Game.Tap("TAPJOY OFFERS");
		Assert.Equal(QuizScript.NewQuizState.STORE_FREE_TAPJOY_OFFERWALL_SUCCESS, QuizScript.currentQuizState);
		Assert.Equal(1, TapjoyConnection.offerwallShows);
	}

	[Fact]
	public void AFailedTapjoyConnectLeavesItsOfferWallShut()
	{
		Game.Start();
		// Set after Start but before the first frame, so the connect made during the start steps
		// fails.
		TapjoyConnection.connectSucceeds = false;
		Game.Frames(1);
		for (int flag = 0; flag <= 16; flag++)
		{
			Game.Call("SetTutorialFlag", flag);
		}
		Game.Frames(300);
		Game.Tap("NO");
		OpenFreeCoins();
		Game.Tap("TAPJOY OFFERS");
		Assert.Equal(QuizScript.NewQuizState.STORE_FREE_TAPJOY_OFFERWALL_FAIL, QuizScript.currentQuizState);
		// The fail state is reached, and the wall is never shown.
		Assert.Equal(0, TapjoyConnection.offerwallShows);
	}

	[Fact]
	public void AnOfferWallCreditIsPaidOnceAcrossARestart()
	{
		string prefs = NewPrefsFile();
		Game.StartPastTutorial(prefs);
		Game.Tap("NO");
		OpenFreeCoins();
		Game.Tap("SUPERSONIC OFFERS");
		Assert.Equal(QuizScript.NewQuizState.STORE_FREE_SUPERSONIC_OFFERWALL_SUCCESS, QuizScript.currentQuizState);
		Assert.Equal(1, SupersonicEvents.offerwallShows);
		int coins = QuizScript.PlayerData.coins;
		SupersonicEvents.CreditOfferwall(100);
		Assert.Equal(coins + 100, QuizScript.PlayerData.coins);

		// After the restart the 100 coins are kept, and the next credit of 50 raises the total to
		// exactly 150, so the first credit is not paid twice.
		Game.Start(prefs);
		Game.Frames(300);
		Assert.Equal(coins + 100, QuizScript.PlayerData.coins);
		SupersonicEvents.CreditOfferwall(50);
		Assert.Equal(coins + 150, QuizScript.PlayerData.coins);
		Assert.Equal("50", FlurryAnalytics.loggedEvents.Single(e => e.name == "SUPERSONIC_PointAwards").parameters["Amount"]);
	}

	[Fact]
	public void TheRemindersAreSetAgainAfterARestart()
	{
		string prefs = NewPrefsFile();
		Game.StartPastTutorial(prefs);
		Game.Tap("YES");
		Assert.Equal(7, EtceteraAndroid.scheduledNotifications.Count);
		// Seven reminders, each with its own id.
		Assert.Equal(7, EtceteraAndroid.scheduledNotifications.Select(n => n.id).Distinct().Count());

		Game.Start(prefs);
		Game.Frames(300);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Assert.Equal(7, EtceteraAndroid.scheduledNotifications.Count);
		// The first reminder is set one day ahead, 86400 seconds.
		Assert.Equal(24 * 60 * 60, EtceteraAndroid.scheduledNotifications[0].secondsFromNow);
		// back after more than ten minutes away: the date is read again and the reminders set again in place of the old
		UnityHost.Pause(true);
		UnityHost.Pause(false, 700f);
		Game.Frames(300);
		Assert.Equal(7, EtceteraAndroid.scheduledNotifications.Count);
	}

	[Fact]
	public void TheAwardScreensShareSharesTheFinishedPuzzle()
	{
		PlayTests.StartPastTutorial();
		PlayTests.OpenPuzzleSelect();
		Game.Tap("I");
		Game.SolveOpenWords();
		// the chest opens once it has shown for its time
		Game.Frames(100);
		UnityHost.QueueTap(Screen.width * 0.5f, Screen.height * 0.6f);
		Game.Frames(180);
		Assert.Equal("SHOW_AWARD_SCREEN", Game.Get<object>("dopuzzlestate").ToString());

		// Deleting the file first means File.Exists below proves this share wrote it.
		File.Delete(Path.Combine(Application.persistentDataPath, "screenshot.png"));
		Game.Tap("SHARE");
		EtceteraAndroid.Share share = Assert.Single(EtceteraAndroid.shares);
		Assert.Contains("1-01", share.subject);
		// the screenshot shared, written by the engine
		Assert.True(File.Exists(share.image));
		// Screen.width is still 480 after the capture.
		Assert.Equal(480, Screen.width);
	}

	[Fact]
	public void ABadgeFromTheMachineIsTweetedAndShared()
	{
		PlayTests.StartPastTutorial();
		QuizScript.Badges badge = Game.RollTheBadgeMachine(1)[0];
		// with a token left the roll bar is live under the share buttons
		PlayerDataStruct pd = QuizScript.PlayerData;
		// Leaves a token so the roll bar is live during the shares.
		pd.badgeTokens = 1;
		QuizScript.PlayerData = pd;

		File.Delete(Path.Combine(Application.persistentDataPath, "twitter.png"));
		Game.Tap("TWEET BADGE");
		// the post carries the shot of the share page, written by the engine
		TwitterCombo.Post post = Assert.Single(TwitterCombo.posts);
		Assert.True(post.delivered);
		Assert.True(File.Exists(post.pathToImage));
		// The hashtag index is the badge value mod 1000: a value of 1003 reads entry 3.
		Assert.Contains("I just unlocked " + QuizScript.BadgeTwitterHashtag[(int)badge % 1000] + " in ", post.status);

		Game.Tap("SHARE BADGE");
		Assert.EndsWith("badge", Assert.Single(EtceteraAndroid.shares).subject);
		Assert.Equal(480, Screen.width);
		// Sharing adds no tweet and spends no token.
		Assert.Single(TwitterCombo.posts);
		Assert.Equal(1, QuizScript.PlayerData.badgeTokens);
	}

	[Fact]
	public void TheAchievementsPageShowsTheAccountsSteps()
	{
		PlayTests.StartPastTutorial();
		PlayTests.OpenPuzzleSelect();
		Game.Tap("I");
		Game.SolveOpenWords();
		// Four back presses reach the front page.
		UnityHost.PressBack();
		Game.Frames(30);
		UnityHost.PressBack();
		Game.Frames(30);
		UnityHost.PressBack();
		Game.Frames(30);
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Game.Tap("PROFILE");
		Game.Tap("ACHIEVEMENTS");

		string[] drawn = UnityHost.Drawn.Select(item => item.text).ToArray();
		Assert.Contains("PUZZLES COMPLETED   1", drawn);
		// The coins shown match the steps recorded for the coins achievement.
		Assert.Contains("COINS EARNED   " + PlayGameServices.achievementSteps["achievement_coins_earned"], drawn);
	}

	/// <summary>
	/// Plays this daily of the second week (day 10 taken as today, so the week's dailies are
	/// open and none is generated) from the front page to its end.
	/// </summary>
	internal static void PlaySecondWeekDaily(int daily)
	{
		// Day 10 as today opens the week's dailies, which are tapped by their number.
		QuizScript.todaysDailyPuzzle = 10;
		Game.Tap("Daily Puzzle");
		Game.Tap("Daily " + daily);
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		Game.SolveOpenWords();
		Game.Frames(30);
		Assert.True(QuizData.DailyPuzzleCompleted[0, daily]);
	}

	[Fact]
	public void TwoRunsOnOneDayCountOneLoginDay()
	{
		string prefs = NewPrefsFile();
		Game.StartPastTutorial(prefs);
		Game.Tap("NO");
		PlaySecondWeekDaily(8);
		// the first day counts as one
		int days = QuizScript.PlayerData.lastDateLeaderboardWrite;
		// The first run sends a login-day score of 1.
		Assert.Single(PlayGameServices.submittedScores, s => s.leaderboardId == "leaderboard_login_days" && s.score == 1);

		Game.Start(prefs);
		Game.Frames(300);
		PlaySecondWeekDaily(9);
		// The second run on the same day keeps the stored day and sends no login-day score.
		Assert.Equal(days, QuizScript.PlayerData.lastDateLeaderboardWrite);
		Assert.DoesNotContain(PlayGameServices.submittedScores, s => s.leaderboardId == "leaderboard_login_days");
	}

	[Fact]
	public void AFinishedPuzzleAndADailyLogTheirOwnEvents()
	{
		PlayTests.StartPastTutorial();
		PlayTests.OpenPuzzleSelect();
		Game.Tap("I");
		Game.SolveOpenWords();
		Game.Frames(30);
		Assert.Equal(1, LoggedCount("PLAY_CompletedPuzzle"));

		for (int i = 0; i < 4; i++)
		{
			UnityHost.PressBack();
			Game.Frames(30);
		}
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		// Cleared so that only the daily's events are counted.
		FlurryAnalytics.loggedEvents.Clear();
		PlaySecondWeekDaily(8);
		Assert.Equal(1, LoggedCount("PLAY_DailyPuzzle"));
		// Starting a daily logs the daily event and not the normal puzzle's play event.
		Assert.Equal(0, LoggedCount("PLAYED_Play_Puzzle"));
		Assert.Equal(1, LoggedCount("PLAY_CompletedDailyPuzzle"));
	}

	[Fact]
	public void CategoryNineLogsItsOwnStart()
	{
		PlayTests.StartPastTutorial();
		Game.Tap("PLAY");
		Game.Tap("Category 9");
		Game.Tap("9-01");
		Game.Tap("I");
		// Category 9 logs its own event, not category 10's.
		Assert.Equal(1, LoggedCount("PLAYED_CAT_9_ToysAndGames"));
		Assert.Equal(0, LoggedCount("PLAYED_CAT_10_Television"));
	}
}
