/*
 * Checks the puzzle page against the puzzle data. A fixed puzzle's fragments must rebuild its used
 * answers from QuizData's split tables, a generated daily must come out the same when reopened,
 * and XP past a level's threshold must raise the level. Fragments reads the page's lettersSplits
 * field, drops empty slots and sorts it, so comparisons ignore where fragments sit on the page.
 */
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
		PlayTests.StartPastTutorial();
		Game.Tap("PLAY");
		Game.Tap("Category 5");
		Game.Tap("5-01");
		Game.Tap("I");

		string[] answers = Game.Get<string[]>("wordAnswerNoSpaces");
		// One row per answer slot, each holding fragment lengths, with zeros as padding that the
		// Where below drops.
		int[][] splits = QuizData.PuzzleAnswerSplit[0][(int)QuizData.Category.MOVIES_5][(int)QuizData.Theme.TIER_1][0];
		List<string> expected = new List<string>();
		for (int answer = 0; answer < 10; answer++)
		{
			// Unused answers are skipped, so they add no expected fragments.
			if (!QuizData.PuzzleAnswerUsed[0][(int)QuizData.Category.MOVIES_5][(int)QuizData.Theme.TIER_1][0][answer])
				continue;
			int at = 0;
			// Cuts the answer at the running offset: lengths 3 and 4 on a 7-letter answer take
			// [0,3) and [3,7), leaving at equal to 7.
			foreach (int length in splits[answer].Where(l => l > 0))
			{
				expected.Add(answers[answer].Substring(at, length));
				at += length;
			}
			Assert.Equal(answers[answer].Length, at);
		}
		Assert.True(expected.Count >= 7);
		// Both lists are sorted, so the page must show exactly these fragments, duplicates
		// included, and no others.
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
				// Reopens the daily by tapping its localised name; Tap reports whether anything
				// was hit.
				Assert.True(Example.Tap(QuizLanguage.localisedTextArray[QuizScript.GetDailyTextId(346), 0]));
				Game.Frames(30);
			}
			Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
			List<string> fragments = Fragments();
			// The generated puzzle must hold between 7 and 20 fragments inclusive.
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
		PlayTests.StartPastTutorial();
		int level = QuizScript.PlayerData.level;
		// a finished puzzle gives 200 XP: the first brings the XP to the level's threshold, the next past it
		PlayerDataStruct pd = QuizScript.PlayerData;
		// With a threshold of, say, 1000, XP starts at 800 and the puzzle brings it to 1000 at the
		// same level, so only going past the threshold levels up.
		pd.XP = QuizData.levelData[level] - 200;
		QuizScript.PlayerData = pd;
		PlayTests.OpenPuzzleSelect();
		Game.Tap("I");
		Game.SolveOpenWords();
		Game.Frames(30);
		Assert.Equal(QuizData.levelData[level], QuizScript.PlayerData.XP);
		Assert.Equal(level, QuizScript.PlayerData.level);
		// Four back presses return to the front page before the daily.
		for (int page = 0; page < 4; page++)
		{
			UnityHost.PressBack();
			Game.Frames(30);
		}
		StoreAndSharesTests.PlaySecondWeekDaily(8);
		Assert.Equal(level + 1, QuizScript.PlayerData.level);
		// After the level-up, XP is 0 rather than the amount over the threshold.
		Assert.Equal(0, QuizScript.PlayerData.XP);
	}
}
