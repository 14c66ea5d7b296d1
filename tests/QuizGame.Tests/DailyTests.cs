using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DailyTests
{
	static string DopuzzleState()
	{
		return Game.Get<object>("dopuzzlestate").ToString();
	}

	static bool Drawn(string text)
	{
		return UnityHost.Drawn.Any(item => item.text == text);
	}

	[Fact]
	public void TodaysGeneratedDailyOpensTimesAndPlaysToItsAwardScreen()
	{
		Game.StartPastTutorial();
		Game.OpenTodaysDaily();
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		Assert.Equal(346, QuizScript.activeDailyPuzzle);
		// 147 days after the first generated daily: category 7 and theme 4 (from 0), as its name "8-05"
		Assert.Equal(QuizData.Category.SPORTS_8, QuizScript.currentCategory);
		Assert.Equal(QuizData.Theme.TIER_5, QuizScript.currentTheme);
		Assert.True(Game.Get<float>("dailyPuzzleTimer") > 0);

		// a word found, the daily left and opened again: the word stays found
		Game.SolveOpenWords(1);
		UnityHost.PressBack();
		Game.Frames(30);
		Game.Tap(QuizLanguage.localisedTextArray[QuizScript.GetDailyTextId(346), 0]);
		Assert.Equal(6, QuizScript.immediatePuzzleAnswerAnswered.Count(answered => !answered));
		Game.SolveOpenWords(7);
		Game.Frames(100);
		Assert.True(QuizData.DailyPuzzleCompleted[0, 346]);
		Assert.Equal("FINISH_PUZZLE", DopuzzleState());
		// the chest, then the award page with the daily's time
		UnityHost.QueueTap(Screen.width * 0.5f, Screen.height * 0.6f);
		Game.Frames(100);
		Assert.Equal("SHOW_AWARD_SCREEN", DopuzzleState());
		float time = Game.Get<float>("dailyPuzzleTimer");
		Assert.True(Drawn(QuizLanguage.localisedTextArray[698, 0] + "\n" + System.Math.Round(time, 2) + "s"));

		// opened again once complete, its clock stands still
		UnityHost.PressBack();
		Game.Frames(30);
		Game.Tap(QuizLanguage.localisedTextArray[QuizScript.GetDailyTextId(346), 0], 150);
		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(time, Game.Get<float[]>("dailyTimerTime")[346 % 7]);
	}

	[Fact]
	public void TheFinishPagesXpIsKeptAfterARestart()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "quiztest-" + System.Guid.NewGuid().ToString("N") + ".txt");
		Game.StartPastTutorial(prefs);
		Game.OpenTodaysDaily();
		int xp = QuizScript.PlayerData.XP;
		Game.SolveOpenWords(7);
		Game.Frames(30);
		Assert.Equal(xp + 200, QuizScript.PlayerData.XP);

		PlayerPrefs.Save();
		Game.Start(prefs);
		Game.Frames(300);
		Assert.Equal(xp + 200, QuizScript.PlayerData.XP);
	}

	[Fact]
	public void ChestsPastTheFirstThreeGiveDifferentRewards()
	{
		Game.StartPastTutorial();
		Game.OpenTodaysDaily();
		UnityHost.PressBack();
		Game.Frames(30);
		// the first three chests of a player always hold the same reward
		PlayerDataStruct player = QuizScript.PlayerData;
		player.gachaRoll = 3;
		QuizScript.PlayerData = player;
		List<string> rewards = new List<string>();
		for (int daily = 344; daily <= 346; daily++)
		{
			Game.Tap(QuizLanguage.localisedTextArray[QuizScript.GetDailyTextId(daily), 0]);
			Game.SolveOpenWords(7);
			Game.Frames(100);
			UnityHost.QueueTap(Screen.width * 0.5f, Screen.height * 0.6f);
			Game.Frames(100);
			rewards.Add(Game.Get<object>("bonusGiven").ToString());
			UnityHost.PressBack();
			Game.Frames(30);
			Assert.Equal(QuizScript.NewQuizState.PLAY_DAILY_PUZZLE_SELECT, QuizScript.currentQuizState);
		}
		// a roll past a row's own chance still falls in a row of the table, so the rewards differ
		Assert.True(rewards.Distinct().Count() > 1, string.Join(",", rewards));
	}

	[Fact]
	public void OldGeneratedDailiesUnlockedByVideoOpenOnTheirOwnThemeEachWithItsClockFromNothing()
	{
		Game.StartPastTutorial();
		QuizScript.todaysDailyPuzzle = 346;
		Game.Tap("NO");
		Game.Tap("Daily Puzzle");
		Game.Tap("Left_arrow_button_64");
		// named "1-05" and "2-05": categories 0 and 1, theme 4 (from 0)
		foreach (int daily in new[] { 339, 340 })
		{
			Game.Tap(QuizLanguage.localisedTextArray[QuizScript.GetDailyTextId(daily), 0]);
			Game.Tap("videoad");
			Game.Frames(30);
			Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
			Assert.Equal(daily, QuizScript.activeDailyPuzzle);
			Assert.Equal((QuizData.Category)(daily - 339), QuizScript.currentCategory);
			Assert.Equal(QuizData.Theme.TIER_5, QuizScript.currentTheme);
			Assert.InRange(Game.Get<float>("dailyPuzzleTimer"), 0.1f, 3f);
			// the unlock of a daily past 200 is logged under its number
			Assert.Equal("DAILY PUZZLE " + daily, Prime31.FlurryAnalytics.loggedEvents.Last(e => e.name == "UNLOCK_Dailypuzzle").parameters["DailyPuzzle"]);
			Game.Frames(300);
			UnityHost.PressBack();
			Game.Frames(30);
		}
	}
}
