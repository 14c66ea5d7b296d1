using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests
{
	static string NewPrefsFile()
	{
		return Path.Combine(Path.GetTempPath(), "quiztest-save-" + Guid.NewGuid().ToString("N") + ".txt");
	}

	/// <summary>
	/// Starts normal puzzle 0 of the current category and theme and taps the fragments of each of
	/// its answers in turn, as the play page does, until the puzzle is complete.
	/// </summary>
	internal static void SolvePuzzle()
	{
		QuizScript.doingDailyPuzzles = false;
		Game.Call("SetupAndStartPuzzle", 0);
		string[] splits = Game.Get<string[]>("lettersSplits");
		bool[] selected = Game.Get<bool[]>("lettersSelected");
		string[] answers = Game.Get<string[]>("wordAnswerNoSpaces");
		bool[] taken = new bool[splits.Length];
		for (int i = 0; i < splits.Length; i++)
			taken[i] = selected[i];
		for (int answer = 0; answer < answers.Length && !Game.Get<bool>("puzzleCompleted"); answer++)
		{
			List<int> path = new List<int>();
			if (string.IsNullOrEmpty(answers[answer]) || !FindFragments(answers[answer], splits, taken, path))
				continue;
			foreach (int split in path)
			{
				taken[split] = true;
				Game.Call("DoAnswerGuess", split);
			}
		}
	}

	static bool FindFragments(string rest, string[] splits, bool[] taken, List<int> path)
	{
		if (rest.Length == 0)
			return true;
		for (int i = 0; i < splits.Length; i++)
		{
			if (taken[i] || string.IsNullOrEmpty(splits[i]) || path.Contains(i) || !rest.StartsWith(splits[i], StringComparison.Ordinal))
				continue;
			path.Add(i);
			if (FindFragments(rest.Substring(splits[i].Length), splits, taken, path))
				return true;
			path.RemoveAt(path.Count - 1);
		}
		return false;
	}

	[Fact]
	public void ProgressMadeInOneRunIsThereAfterARestart()
	{
		string prefs = NewPrefsFile();
		Game.Start(prefs);
		Game.Frames(300);
		foreach (int flag in new[] { 3, 10, 11, 16 })
			Game.Call("SetTutorialFlag", flag);
		QuizScript.GivePlayerCoins(150);
		Game.Call("GivePlayerBadge", QuizScript.Badges.BADGE_CAT1_TIER2);
		QuizScript.currentCategory = QuizData.Category.GEOGRAPHY_1;
		QuizScript.currentTheme = QuizData.Theme.TIER_1;
		SolvePuzzle();
		Assert.True(QuizData.PuzzleCompleted[0][0][0][0]);
		int coins = QuizScript.PlayerData.coins;
		bool[] answered = (bool[])QuizData.PuzzleAnswerAnswered[0][0][0][0].Clone();

		Game.Start(prefs);
		Game.Frames(300);

		Assert.Equal(coins, QuizScript.PlayerData.coins);
		Assert.True(QuizData.PuzzleCompleted[0][0][0][0]);
		Assert.Equal(answered, QuizData.PuzzleAnswerAnswered[0][0][0][0]);
		Assert.True((bool)Game.Call("HasTutorialBeenCompleted"));
		Assert.Contains(QuizScript.Badges.BADGE_CAT1_TIER2, QuizScript.badgesGained);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
	}

	[Fact]
	public void AFirstRunBootsToTheStartingValues()
	{
		string prefs = NewPrefsFile();
		Assert.False(File.Exists(prefs));
		Game.Start(prefs);
		Game.Frames(300);

		PlayerDataStruct pd = QuizScript.PlayerData;
		Assert.Equal(1, pd.level);
		// 200 to start, and 100 for the sign-in of the boot
		Assert.Equal(300, pd.coins);
		Assert.Equal(QuizScript.Badges.BADGE_INITITAL, pd.badge);
		Assert.Equal(QuizData.Category.MAX, pd.lastPlayedCategory);
		Assert.False(QuizData.PuzzleCompleted[0][0][0][0]);
		Assert.True(QuizData.PuzzleUnLocked[0][0][0][0]);
	}
}
