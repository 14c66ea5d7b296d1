using System;
using UnityEngine;

/// <summary>
/// The editor selection (read by SetPuzzleView and the bots) and the puzzle generator that builds the
/// immediate puzzles of multiplayer matches and generated dailies from ten clues picked by
/// QuizScript.GeneratePuzzleFromRandomSeed.
/// </summary>
public class QuizEditor : MonoBehaviour
{
	public static QuizData.Category editorCategory = QuizData.Category.GEOGRAPHY_1;
	public static QuizData.Theme editorTheme = QuizData.Theme.TIER_1;
	public static QuizData.Puzzle editorPuzzle = QuizData.Puzzle.PUZZLE_1;
	public static bool onDailyPuzzles;
	public static int dailyPuzzle;

	/// <summary>
	/// Preferred fragment lengths, one generation step each. A caller drives searchArray.Length steps
	/// (GenerateImmediatePuzzle with puzzleGenCount 0, 1, ...); the first step that makes a puzzle
	/// builds it and later steps keep it until ResetGeneratePuzzleVariables.
	/// </summary>
	public static int[] searchArray = { 3, 4, 2, 5 };


	static bool puzzleFound;
	static string[] foundFromAnswers = new string[QuizData.NUM_ANSWERS];

	/// <summary>Clears the generated puzzle so the next GenerateImmediatePuzzle step builds a new one.</summary>
	public static void ResetGeneratePuzzleVariables()
	{
		puzzleFound = false;
		Array.Clear(foundFromAnswers, 0, foundFromAnswers.Length);
		Array.Clear(QuizScript.immediatePuzzleAnswerUsed, 0, QuizScript.immediatePuzzleAnswerUsed.Length);
		Array.Clear(QuizScript.immediatePuzzleAnswerIncluded, 0, QuizScript.immediatePuzzleAnswerIncluded.Length);
		Array.Clear(QuizScript.immediatePuzzleAnswerAnswered, 0, QuizScript.immediatePuzzleAnswerAnswered.Length);
		Array.Clear(QuizScript.immediatePuzzleAnswerSplit, 0, QuizScript.immediatePuzzleAnswerSplit.Length);
		Array.Clear(QuizScript.immediateSplitsToUse, 0, QuizScript.immediateSplitsToUse.Length);
	}

	/// <summary>
	/// One generation step over the clues in QuizScript.immediatePuzzleQuestion/immediatePuzzleAnswer.
	/// Uses seven answers that have text (marked in immediatePuzzleAnswerUsed and
	/// immediatePuzzleAnswerIncluded) and cuts each into fragments (immediatePuzzleAnswerSplit[answer,
	/// fragment], lengths adding up to the answer without spaces), at most 20 fragments in all. Cut points
	/// come from UnityEngine.Random, which the caller has seeded, so a seed always gives the same puzzle.
	/// Returns whether a playable puzzle exists. useseed and seedToExamine do not change the result (the
	/// editor's seed search and a match's replay of a stored seed must build the same puzzle).
	/// </summary>
	public static bool GenerateImmediatePuzzle(bool useseed, int puzzleGenCount, int seedToExamine)
	{
		string[] answers = new string[QuizData.NUM_ANSWERS];
		for (int i = 0; i < answers.Length; i++)
		{
			answers[i] = RemoveSpacesFromWord(QuizScript.immediatePuzzleAnswer[i]);
		}
		if (puzzleFound && SameAnswers(answers))
		{
			return true;
		}
		ResetGeneratePuzzleVariables();
		bool[] used = new bool[QuizData.NUM_ANSWERS];
		int[][] cuts;
		int fragmentLength = searchArray[puzzleGenCount % searchArray.Length];
		if (!QuizData.PlanPuzzle(answers, fragmentLength, true, used, out cuts))
		{
			return false;
		}
		for (int i = 0; i < QuizData.NUM_ANSWERS; i++)
		{
			QuizScript.immediatePuzzleAnswerUsed[i] = used[i];
			QuizScript.immediatePuzzleAnswerIncluded[i] = used[i];
			if (used[i])
			{
				QuizScript.immediateSplitsToUse[i] = cuts[i].Length;
				for (int k = 0; k < cuts[i].Length; k++)
				{
					QuizScript.immediatePuzzleAnswerSplit[i, k] = cuts[i][k];
				}
			}
		}
		Array.Copy(answers, foundFromAnswers, answers.Length);
		puzzleFound = true;
		return true;
	}

	static bool SameAnswers(string[] answers)
	{
		for (int i = 0; i < answers.Length; i++)
		{
			if (answers[i] != foundFromAnswers[i])
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>The word with its spaces removed; null stays null.</summary>
	public static string RemoveSpacesFromWord(string word)
	{
		return word == null ? null : word.Replace(" ", string.Empty);
	}

	/// <summary>Row of clue k (0-49) of a theme: puzzle k / 10, question k % 10.</summary>
	internal static int ClueRow(int category, int theme, int clue)
	{
		return QuizData.PuzzleStartRow(category, theme, clue / QuizData.NUM_ANSWERS) + clue % QuizData.NUM_ANSWERS;
	}

	/// <summary>The ten answers GeneratePuzzleFromRandomSeed picks for this seed (same draws).</summary>
	internal static void PickClueAnswers(int seed, string[] themeAnswers, string[] answers)
	{
		UnityEngine.Random.seed = seed;
		bool[] chosen = new bool[themeAnswers.Length];
		int i = 0;
		while (i < answers.Length)
		{
			int pick = UnityEngine.Random.Range(0, themeAnswers.Length);
			if (!chosen[pick])
			{
				answers[i] = themeAnswers[pick];
				chosen[pick] = true;
				i++;
			}
		}
	}
}
