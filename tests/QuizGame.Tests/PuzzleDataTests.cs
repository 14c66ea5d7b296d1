using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleDataTests
{
	/// <summary>
	/// The fragments on the puzzle page, in order.
	/// </summary>
	static List<string> Fragments()
	{
		return Game.Get<string[]>("lettersSplits").Where(f => !string.IsNullOrEmpty(f)).OrderBy(f => f).ToList();
	}

	[Fact]
	public void APuzzlesFragmentsRebuildEachUsedAnswerExactly()
	{
		Game.StartPastTutorial();
		QuizScript.currentCategory = QuizData.Category.MOVIES_5;
		QuizScript.currentTheme = QuizData.Theme.TIER_3;
		Game.Call("SetupAndStartPuzzle", 2);

		string[] answers = Game.Get<string[]>("wordAnswerNoSpaces");
		int[][] splits = QuizData.PuzzleAnswerSplit[0][(int)QuizData.Category.MOVIES_5][(int)QuizData.Theme.TIER_3][2];
		List<string> expected = new List<string>();
		for (int answer = 0; answer < 10; answer++)
		{
			if (!QuizData.PuzzleAnswerUsed[0][(int)QuizData.Category.MOVIES_5][(int)QuizData.Theme.TIER_3][2][answer])
				continue;
			int at = 0;
			foreach (int length in splits[answer].Where(l => l > 0))
			{
				expected.Add(answers[answer].Substring(at, length));
				at += length;
			}
			Assert.Equal(answers[answer].Length, at);
		}
		Assert.True(expected.Count >= 7);
		Assert.Equal(expected.OrderBy(f => f).ToList(), Fragments());
	}

	[Fact]
	public void AGeneratedPuzzleIsTheSameForTheSameSeedAndFitsItsSlots()
	{
		Game.StartPastTutorial();
		Game.OpenTodaysDaily();
		List<string> first = null;
		for (int build = 0; build < 2; build++)
		{
			if (build > 0)
			{
				// left and opened again: built anew from the same seed
				UnityHost.PressBack();
				Game.Frames(30);
				Assert.True(Example.Tap(QuizLanguage.localisedTextArray[QuizScript.GetDailyTextId(346), 0]));
				Game.Frames(30);
			}
			Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
			List<string> fragments = Fragments();
			Assert.InRange(fragments.Count, 7, 20);
			if (first == null)
				first = fragments;
			else
				Assert.Equal(first, fragments);
		}
	}

	[Fact]
	public void XpPastTheLevelsThresholdLevelsUp()
	{
		Game.StartPastTutorial();
		int level = QuizScript.PlayerData.level;
		Game.Call("GiveXpReward", (float)QuizData.levelData[level]);
		Assert.Equal(level, QuizScript.PlayerData.level);
		Game.Call("GiveXpReward", 1f);
		Assert.Equal(level + 1, QuizScript.PlayerData.level);
		Assert.Equal(0, QuizScript.PlayerData.XP);
	}
}
