/*
 * Checks how dailies feed the other systems: the leaderboard score carries the player's level, and
 * a generated daily's localised name appears in reminders, news, analytics and hints. Other tests
 * cover completed themes' titles and the debug tweet bot. Each test sets
 * QuizScript.todaysDailyPuzzle before opening the daily page, because that value decides which
 * dailies show. The tests then assert on the static records of the stubbed services.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SlipTests
{
	[Fact]
	public void TheDailyLeaderboardScoreCarriesThePlayersLevel()
	{
		PlayTests.StartPastTutorial();
		PlayerDataStruct pd = QuizScript.PlayerData;
		pd.level = 5;
		QuizScript.PlayerData = pd;

		StoreAndSharesTests.PlaySecondWeekDaily(8);
		// The board is the one for the daily's slot, and exactly one score may be sent to it.
		string board = QuizLeaderboards.dailyLeaderboardsAndroidAndiOS[QuizLeaderboards.GetDailyPuzzleSlot(8)];
		long score = Prime31.PlayGameServices.submittedScores.Single(s => s.leaderboardId == board).score;
		// The level is read from the eight bits starting at bit 18: level 5 there is 5 << 18 =
		// 1310720 within the score.
		Assert.Equal(5, (score >> 18) & 0xFF);
	}

	[Fact]
	public void AGeneratedDailyIsNamedByItsDailyTextInTheNewsAndTheReminders()
	{
		Game.StartPastTutorial();
		string name = QuizLanguage.localisedTextArray[QuizScript.GetDailyTextId(346), 0];
		// the reminders, asked for on the front page the day before
		QuizScript.todaysDailyPuzzle = 345;
		Game.Tap("YES");
		// With today at 345, the first reminder names the next day's daily, 346.
		Assert.Equal(name, Prime31.EtceteraAndroid.scheduledNotifications[0].subtitle);

		QuizScript.todaysDailyPuzzle = 346;
		Game.Tap("Daily Puzzle");
		Game.Tap(name);
		// Cleared so that only events from solving the daily are checked.
		Prime31.FlurryAnalytics.loggedEvents.Clear();
		Game.SolveOpenWords();
		Game.Frames(30);
		Assert.True(QuizData.DailyPuzzleCompleted[0, 346]);
		// The last action's description ends with a space and the daily's name.
		Assert.EndsWith(" " + name, QuizScript.lastActionArray[0].lastActionDesc);
		Assert.Contains(Prime31.FlurryAnalytics.loggedEvents, e => e.parameters != null && e.parameters.GetValueOrDefault("DailyPuzzle") == name);
	}

	[Fact]
	public void StartingGeneratedDaily200LogsItsDailyText()
	{
		PlayTests.StartPastTutorial();
		QuizScript.todaysDailyPuzzle = 200;
		string name = QuizLanguage.localisedTextArray[QuizScript.GetDailyTextId(200), 0];
		Game.Tap("Daily Puzzle");
		Game.Tap(name);
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		Assert.Contains(Prime31.FlurryAnalytics.loggedEvents, e => e.parameters != null && e.parameters.GetValueOrDefault("DailyPuzzle") == name);
	}

	[Fact]
	public void AHintInAGeneratedDailyLightsTheTappedCluesOwnWord()
	{
		Game.StartPastTutorial();
		Game.OpenTodaysDaily();
		// 1000 coins cover the paid hints; with ten clues, five even ones at 80 coins each cost
		// 400.
		QuizScript.GivePlayerCoins(1000);

		// the q-th clue is the q-th answer the puzzle includes; its hint for coins, then by video
		int[] included = Enumerable.Range(0, 10).Where(i => QuizScript.immediatePuzzleAnswerIncluded[i]).ToArray();
		string[] answers = Game.Get<string[]>("wordAnswerNoSpaces");
		string[] clues = Game.Get<string[]>("questionUsed");
		for (int q = 0; q < included.Length; q++)
		{
			Game.Tap(clues[q]);
			// Even clues take the coin hint and odd clues take the video, so both routes are
			// checked.
			if (q % 2 == 0)
			{
				Game.Tap("80");
				Game.Tap("YES");
			}
			else
			{
				Game.Tap("videoad", 60);
			}
			string[] splits = Game.Get<string[]>("lettersSplits");
			bool[] highlight = Game.Get<bool[]>("lettersHintHighlight");
			int[] lit = Enumerable.Range(0, splits.Length).Where(i => highlight[i]).ToArray();
			// Every lit fragment must lie inside the answer, and their lengths must add up to it:
			// "SUN" and "SET" give 6 for "SUNSET".
			Assert.All(lit, i => Assert.Contains(splits[i], answers[included[q]]));
			Assert.Equal(answers[included[q]].Length, lit.Sum(i => splits[i].Length));
		}
	}

	[Fact]
	public void EachCompletedThemeKeepsItsTitleInTheNews()
	{
		PlayTests.StartPastTutorial();
		// the second and third puzzle packs, bought and paid
		Game.Tap("Piggy_Shaped_Bank_64");
		Game.Tap("Unlock puzzle packs");
		foreach (string pack in new[] { "PUZZLE PACK 2", "PUZZLE PACK 3" })
		{
			// Each pack needs its own paid mark before BUY, and back returns to the pack list.
			BillingService.MarkNextPurchasePaid();
			Game.Tap(pack);
			Game.Tap("BUY");
			UnityHost.PressBack();
			Game.Frames(30);
		}
		// Two more back presses lead to the front page.
		for (int page = 0; page < 2; page++)
		{
			UnityHost.PressBack();
			Game.Frames(30);
		}
		Game.Tap("PLAY");
		Game.Tap("Category 1");
		// every puzzle of the first three themes, each one past the first unlocked by a video
		for (int theme = 1; theme <= 3; theme++)
		{
			Game.Tap("1-0" + theme);
			foreach (string puzzle in new[] { "I", "II", "III", "IV", "V" })
			{
				Game.Tap(puzzle);
				// If the tap did not open the puzzle, it is locked and the video unlocks it.
				if (QuizScript.currentQuizState != QuizScript.NewQuizState.PLAY_DOPUZZLE)
					Game.Tap("videoad", 60);
				Game.SolveOpenWords();
				Game.Frames(30);
				UnityHost.PressBack();
				Game.Frames(30);
				Assert.Equal(QuizScript.NewQuizState.PLAY_PUZZLE_SELECT, QuizScript.currentQuizState);
			}
			UnityHost.PressBack();
			Game.Frames(30);
		}
		for (int theme = 0; theme < 3; theme++)
		{
			// Theme index t maps to Titles value t + 1, so theme 0 ("1-01") is Titles 1.
			Assert.True(QuizScript.IsThisTitleInNews((QuizData.Titles)(theme + 1)));
		}
	}

	[Fact]
	public void TheTweetBotMarksTheDailyItPlayed()
	{
		PlayTests.StartPastTutorial();
		Game.Tap("settings-work-tool_64");
		Game.Tap("DEBUG");
		// Tapping this label turns the tweet bot on from the debug page.
		Game.Tap("TWEET BOT OFF");
		UnityHost.PressBack();
		Game.Frames(30);
		// the player has opened daily 5 when the manual share is asked for
		QuizScript.todaysDailyPuzzle = 5;
		Game.Tap("Daily Puzzle");
		Game.Tap("Daily 5");
		// Two back presses return to the front page, and the daily mode stays set, as the check
		// below shows.
		for (int page = 0; page < 2; page++)
		{
			UnityHost.PressBack();
			Game.Frames(30);
		}
		Game.Tap("settings-work-tool_64");
		Assert.True(QuizScript.doingDailyPuzzles);
		Game.Tap("TWEET THIS THEME", 90);
		Assert.True(QuizData.DailyPuzzleCompleted[0, 5]);
		// Only the daily that was opened, 5, is marked complete, while daily 1 is left untouched.
		Assert.False(QuizData.DailyPuzzleCompleted[0, 1]);
	}
}
