using System;

/// <summary>
/// Static puzzle tables. The per-puzzle tables are indexed [language][category][theme][puzzle][answer]
/// and the daily ones [language, daily, answer]. All are allocated by the static constructor, so they
/// can be read at boot; BuildPuzzleData fills which answers each puzzle uses and how each is cut, from
/// the answer texts in QuizLanguage's tables, and must run after QuizLanguageInitNames.
/// </summary>
public static class QuizData
{
	/// <summary>Order matches the ten category rows (0-9) of localisedTextArray and the question tables.</summary>
	public enum Category
	{
		GEOGRAPHY_1, GENERAL_KNOWLEDGE_2, LIFESTYLE_3, LITERATURE_4, MOVIES_5, MUSIC_6, SCIENCE_AND_NATURE_7, SPORTS_8, TOYS_AND_GAMES_9, TV_10,
		MAX
	}

	/// <summary>Theme t of category c is named at localisedTextArray row 11 + 20c + t (eleven per category).</summary>
	public enum Theme
	{
		TIER_1, TIER_2, TIER_3, TIER_4, TIER_5, TIER_6, TIER_7, TIER_8, TIER_9, TIER_10, TIER_11,
		MAX
	}

	/// <summary>QuizLanguage.numPuzzlesPerTheme puzzles per theme.</summary>
	public enum Puzzle
	{
		PUZZLE_1, PUZZLE_2, PUZZLE_3, PUZZLE_4, PUZZLE_5,
		MAX
	}

	/// <summary>
	/// Title of category c (0-9), theme t (0-19) is c * 20 + t + 1 (GenerateTitlesUnlocked); its text is
	/// localisedTextArray row 414 + value.
	/// </summary>
	public enum Titles
	{
		TITLE_INITIAL_TITLE,
		TITLE_THEME_NAME_CAT1_TIER1, TITLE_THEME_NAME_CAT1_TIER2, TITLE_THEME_NAME_CAT1_TIER3, TITLE_THEME_NAME_CAT1_TIER4, TITLE_THEME_NAME_CAT1_TIER5, TITLE_THEME_NAME_CAT1_TIER6, TITLE_THEME_NAME_CAT1_TIER7, TITLE_THEME_NAME_CAT1_TIER8, TITLE_THEME_NAME_CAT1_TIER9, TITLE_THEME_NAME_CAT1_TIER10, TITLE_THEME_NAME_CAT1_TIER11, TITLE_THEME_NAME_CAT1_TIER12, TITLE_THEME_NAME_CAT1_TIER13, TITLE_THEME_NAME_CAT1_TIER14, TITLE_THEME_NAME_CAT1_TIER15, TITLE_THEME_NAME_CAT1_TIER16, TITLE_THEME_NAME_CAT1_TIER17, TITLE_THEME_NAME_CAT1_TIER18, TITLE_THEME_NAME_CAT1_TIER19, TITLE_THEME_NAME_CAT1_TIER20,
		TITLE_THEME_NAME_CAT2_TIER1, TITLE_THEME_NAME_CAT2_TIER2, TITLE_THEME_NAME_CAT2_TIER3, TITLE_THEME_NAME_CAT2_TIER4, TITLE_THEME_NAME_CAT2_TIER5, TITLE_THEME_NAME_CAT2_TIER6, TITLE_THEME_NAME_CAT2_TIER7, TITLE_THEME_NAME_CAT2_TIER8, TITLE_THEME_NAME_CAT2_TIER9, TITLE_THEME_NAME_CAT2_TIER10, TITLE_THEME_NAME_CAT2_TIER11, TITLE_THEME_NAME_CAT2_TIER12, TITLE_THEME_NAME_CAT2_TIER13, TITLE_THEME_NAME_CAT2_TIER14, TITLE_THEME_NAME_CAT2_TIER15, TITLE_THEME_NAME_CAT2_TIER16, TITLE_THEME_NAME_CAT2_TIER17, TITLE_THEME_NAME_CAT2_TIER18, TITLE_THEME_NAME_CAT2_TIER19, TITLE_THEME_NAME_CAT2_TIER20,
		TITLE_THEME_NAME_CAT3_TIER1, TITLE_THEME_NAME_CAT3_TIER2, TITLE_THEME_NAME_CAT3_TIER3, TITLE_THEME_NAME_CAT3_TIER4, TITLE_THEME_NAME_CAT3_TIER5, TITLE_THEME_NAME_CAT3_TIER6, TITLE_THEME_NAME_CAT3_TIER7, TITLE_THEME_NAME_CAT3_TIER8, TITLE_THEME_NAME_CAT3_TIER9, TITLE_THEME_NAME_CAT3_TIER10, TITLE_THEME_NAME_CAT3_TIER11, TITLE_THEME_NAME_CAT3_TIER12, TITLE_THEME_NAME_CAT3_TIER13, TITLE_THEME_NAME_CAT3_TIER14, TITLE_THEME_NAME_CAT3_TIER15, TITLE_THEME_NAME_CAT3_TIER16, TITLE_THEME_NAME_CAT3_TIER17, TITLE_THEME_NAME_CAT3_TIER18, TITLE_THEME_NAME_CAT3_TIER19, TITLE_THEME_NAME_CAT3_TIER20,
		TITLE_THEME_NAME_CAT4_TIER1, TITLE_THEME_NAME_CAT4_TIER2, TITLE_THEME_NAME_CAT4_TIER3, TITLE_THEME_NAME_CAT4_TIER4, TITLE_THEME_NAME_CAT4_TIER5, TITLE_THEME_NAME_CAT4_TIER6, TITLE_THEME_NAME_CAT4_TIER7, TITLE_THEME_NAME_CAT4_TIER8, TITLE_THEME_NAME_CAT4_TIER9, TITLE_THEME_NAME_CAT4_TIER10, TITLE_THEME_NAME_CAT4_TIER11, TITLE_THEME_NAME_CAT4_TIER12, TITLE_THEME_NAME_CAT4_TIER13, TITLE_THEME_NAME_CAT4_TIER14, TITLE_THEME_NAME_CAT4_TIER15, TITLE_THEME_NAME_CAT4_TIER16, TITLE_THEME_NAME_CAT4_TIER17, TITLE_THEME_NAME_CAT4_TIER18, TITLE_THEME_NAME_CAT4_TIER19, TITLE_THEME_NAME_CAT4_TIER20,
		TITLE_THEME_NAME_CAT5_TIER1, TITLE_THEME_NAME_CAT5_TIER2, TITLE_THEME_NAME_CAT5_TIER3, TITLE_THEME_NAME_CAT5_TIER4, TITLE_THEME_NAME_CAT5_TIER5, TITLE_THEME_NAME_CAT5_TIER6, TITLE_THEME_NAME_CAT5_TIER7, TITLE_THEME_NAME_CAT5_TIER8, TITLE_THEME_NAME_CAT5_TIER9, TITLE_THEME_NAME_CAT5_TIER10, TITLE_THEME_NAME_CAT5_TIER11, TITLE_THEME_NAME_CAT5_TIER12, TITLE_THEME_NAME_CAT5_TIER13, TITLE_THEME_NAME_CAT5_TIER14, TITLE_THEME_NAME_CAT5_TIER15, TITLE_THEME_NAME_CAT5_TIER16, TITLE_THEME_NAME_CAT5_TIER17, TITLE_THEME_NAME_CAT5_TIER18, TITLE_THEME_NAME_CAT5_TIER19, TITLE_THEME_NAME_CAT5_TIER20,
		TITLE_THEME_NAME_CAT6_TIER1, TITLE_THEME_NAME_CAT6_TIER2, TITLE_THEME_NAME_CAT6_TIER3, TITLE_THEME_NAME_CAT6_TIER4, TITLE_THEME_NAME_CAT6_TIER5, TITLE_THEME_NAME_CAT6_TIER6, TITLE_THEME_NAME_CAT6_TIER7, TITLE_THEME_NAME_CAT6_TIER8, TITLE_THEME_NAME_CAT6_TIER9, TITLE_THEME_NAME_CAT6_TIER10, TITLE_THEME_NAME_CAT6_TIER11, TITLE_THEME_NAME_CAT6_TIER12, TITLE_THEME_NAME_CAT6_TIER13, TITLE_THEME_NAME_CAT6_TIER14, TITLE_THEME_NAME_CAT6_TIER15, TITLE_THEME_NAME_CAT6_TIER16, TITLE_THEME_NAME_CAT6_TIER17, TITLE_THEME_NAME_CAT6_TIER18, TITLE_THEME_NAME_CAT6_TIER19, TITLE_THEME_NAME_CAT6_TIER20,
		TITLE_THEME_NAME_CAT7_TIER1, TITLE_THEME_NAME_CAT7_TIER2, TITLE_THEME_NAME_CAT7_TIER3, TITLE_THEME_NAME_CAT7_TIER4, TITLE_THEME_NAME_CAT7_TIER5, TITLE_THEME_NAME_CAT7_TIER6, TITLE_THEME_NAME_CAT7_TIER7, TITLE_THEME_NAME_CAT7_TIER8, TITLE_THEME_NAME_CAT7_TIER9, TITLE_THEME_NAME_CAT7_TIER10, TITLE_THEME_NAME_CAT7_TIER11, TITLE_THEME_NAME_CAT7_TIER12, TITLE_THEME_NAME_CAT7_TIER13, TITLE_THEME_NAME_CAT7_TIER14, TITLE_THEME_NAME_CAT7_TIER15, TITLE_THEME_NAME_CAT7_TIER16, TITLE_THEME_NAME_CAT7_TIER17, TITLE_THEME_NAME_CAT7_TIER18, TITLE_THEME_NAME_CAT7_TIER19, TITLE_THEME_NAME_CAT7_TIER20,
		TITLE_THEME_NAME_CAT8_TIER1, TITLE_THEME_NAME_CAT8_TIER2, TITLE_THEME_NAME_CAT8_TIER3, TITLE_THEME_NAME_CAT8_TIER4, TITLE_THEME_NAME_CAT8_TIER5, TITLE_THEME_NAME_CAT8_TIER6, TITLE_THEME_NAME_CAT8_TIER7, TITLE_THEME_NAME_CAT8_TIER8, TITLE_THEME_NAME_CAT8_TIER9, TITLE_THEME_NAME_CAT8_TIER10, TITLE_THEME_NAME_CAT8_TIER11, TITLE_THEME_NAME_CAT8_TIER12, TITLE_THEME_NAME_CAT8_TIER13, TITLE_THEME_NAME_CAT8_TIER14, TITLE_THEME_NAME_CAT8_TIER15, TITLE_THEME_NAME_CAT8_TIER16, TITLE_THEME_NAME_CAT8_TIER17, TITLE_THEME_NAME_CAT8_TIER18, TITLE_THEME_NAME_CAT8_TIER19, TITLE_THEME_NAME_CAT8_TIER20,
		TITLE_THEME_NAME_CAT9_TIER1, TITLE_THEME_NAME_CAT9_TIER2, TITLE_THEME_NAME_CAT9_TIER3, TITLE_THEME_NAME_CAT9_TIER4, TITLE_THEME_NAME_CAT9_TIER5, TITLE_THEME_NAME_CAT9_TIER6, TITLE_THEME_NAME_CAT9_TIER7, TITLE_THEME_NAME_CAT9_TIER8, TITLE_THEME_NAME_CAT9_TIER9, TITLE_THEME_NAME_CAT9_TIER10, TITLE_THEME_NAME_CAT9_TIER11, TITLE_THEME_NAME_CAT9_TIER12, TITLE_THEME_NAME_CAT9_TIER13, TITLE_THEME_NAME_CAT9_TIER14, TITLE_THEME_NAME_CAT9_TIER15, TITLE_THEME_NAME_CAT9_TIER16, TITLE_THEME_NAME_CAT9_TIER17, TITLE_THEME_NAME_CAT9_TIER18, TITLE_THEME_NAME_CAT9_TIER19, TITLE_THEME_NAME_CAT9_TIER20,
		TITLE_THEME_NAME_CAT10_TIER1, TITLE_THEME_NAME_CAT10_TIER2, TITLE_THEME_NAME_CAT10_TIER3, TITLE_THEME_NAME_CAT10_TIER4, TITLE_THEME_NAME_CAT10_TIER5, TITLE_THEME_NAME_CAT10_TIER6, TITLE_THEME_NAME_CAT10_TIER7, TITLE_THEME_NAME_CAT10_TIER8, TITLE_THEME_NAME_CAT10_TIER9, TITLE_THEME_NAME_CAT10_TIER10, TITLE_THEME_NAME_CAT10_TIER11, TITLE_THEME_NAME_CAT10_TIER12, TITLE_THEME_NAME_CAT10_TIER13, TITLE_THEME_NAME_CAT10_TIER14, TITLE_THEME_NAME_CAT10_TIER15, TITLE_THEME_NAME_CAT10_TIER16, TITLE_THEME_NAME_CAT10_TIER17, TITLE_THEME_NAME_CAT10_TIER18, TITLE_THEME_NAME_CAT10_TIER19, TITLE_THEME_NAME_CAT10_TIER20,
		MAX
	}

	public const int NUM_LANGUAGES = (int)QuizLanguage.Language.MAX;
	public const int NUM_CATEGORIES = QuizLanguage.numCategories;
	/// <summary>Theme slots per category in the question table and in the tables here (the enum names the first eleven).</summary>
	public const int NUM_THEMES = QuizLanguage.numTiers;
	public const int NUM_PUZZLES = QuizLanguage.numPuzzlesPerTheme;
	public const int NUM_ANSWERS = QuizLanguage.numQuestionsPerPuzzle;
	public const int NUM_DAILY = QuizLanguage.NUMDAILYPUZZLES;
	/// <summary>Rows per puzzle block: ten questions, then their ten answers.</summary>
	public const int ROWS_PER_PUZZLE = NUM_ANSWERS * QuizLanguage.qamultiplier;
	public const int ROWS_PER_THEME = ROWS_PER_PUZZLE * NUM_PUZZLES;
	public const int ROWS_PER_CATEGORY = ROWS_PER_THEME * NUM_THEMES;
	/// <summary>Fragments one answer can be cut into (SetupPuzzle reads ten split entries).</summary>
	public const int MAX_SPLITS = 10;
	/// <summary>Fragments in a whole puzzle (the lettersSplits slots).</summary>
	public const int MAX_FRAGMENTS = 20;
	/// <summary>Answers a puzzle uses: DoAnswerGuess completes a puzzle at seven answered.</summary>
	public const int ANSWERS_USED = 7;
	/// <summary>Preferred fragment length for the table puzzles.</summary>
	public const int FRAGMENT_LENGTH = 3;
	/// <summary>Dailies from this one on are generated at run time (QuizScript.isThisDailyPuzzleAMulti).</summary>
	public const int FIRST_GENERATED_DAILY = 199;
	public const int NUM_LEVELS = 251;

	public static bool[][][][][] PuzzleAnswerUsed;
	public static bool[][][][][] PuzzleAnswerAnswered;
	public static int[][][][][][] PuzzleAnswerSplit;
	public static bool[][][][] PuzzleCompleted;
	public static bool[][][][] PuzzleUnLocked;

	public static bool[,,] DailyPuzzleAnswerUsed = new bool[NUM_LANGUAGES, NUM_DAILY, NUM_ANSWERS];
	public static bool[,,] DailyPuzzleAnswerAnswered = new bool[NUM_LANGUAGES, NUM_DAILY, NUM_ANSWERS];
	public static int[][][][] DailyPuzzleAnswerSplit;
	public static bool[,] DailyPuzzleCompleted = new bool[NUM_LANGUAGES, NUM_DAILY];
	/// <summary>True for a table daily (below FIRST_GENERATED_DAILY) whose data BuildPuzzleData has built.</summary>
	public static bool[,] DailyPuzzleGenerated = new bool[NUM_LANGUAGES, NUM_DAILY];

	/// <summary>XP needed to pass each level, index 0 to 250.</summary>
	public static int[] levelData;

	/// <summary>True once BuildPuzzleData has run.</summary>
	public static bool puzzleDataBuilt;

	static QuizData()
	{
		PuzzleAnswerUsed = new bool[NUM_LANGUAGES][][][][];
		PuzzleAnswerAnswered = new bool[NUM_LANGUAGES][][][][];
		PuzzleAnswerSplit = new int[NUM_LANGUAGES][][][][][];
		PuzzleCompleted = new bool[NUM_LANGUAGES][][][];
		PuzzleUnLocked = new bool[NUM_LANGUAGES][][][];
		for (int l = 0; l < NUM_LANGUAGES; l++)
		{
			PuzzleAnswerUsed[l] = new bool[NUM_CATEGORIES][][][];
			PuzzleAnswerAnswered[l] = new bool[NUM_CATEGORIES][][][];
			PuzzleAnswerSplit[l] = new int[NUM_CATEGORIES][][][][];
			PuzzleCompleted[l] = new bool[NUM_CATEGORIES][][];
			PuzzleUnLocked[l] = new bool[NUM_CATEGORIES][][];
			for (int c = 0; c < NUM_CATEGORIES; c++)
			{
				PuzzleAnswerUsed[l][c] = new bool[NUM_THEMES][][];
				PuzzleAnswerAnswered[l][c] = new bool[NUM_THEMES][][];
				PuzzleAnswerSplit[l][c] = new int[NUM_THEMES][][][];
				PuzzleCompleted[l][c] = new bool[NUM_THEMES][];
				PuzzleUnLocked[l][c] = new bool[NUM_THEMES][];
				for (int t = 0; t < NUM_THEMES; t++)
				{
					PuzzleAnswerUsed[l][c][t] = new bool[NUM_PUZZLES][];
					PuzzleAnswerAnswered[l][c][t] = new bool[NUM_PUZZLES][];
					PuzzleAnswerSplit[l][c][t] = new int[NUM_PUZZLES][][];
					PuzzleCompleted[l][c][t] = new bool[NUM_PUZZLES];
					PuzzleUnLocked[l][c][t] = new bool[NUM_PUZZLES];
					// The first puzzle of a theme has no unlock bit (UnlockMultiPuzzles), so it starts unlocked.
					PuzzleUnLocked[l][c][t][0] = true;
					for (int p = 0; p < NUM_PUZZLES; p++)
					{
						PuzzleAnswerUsed[l][c][t][p] = new bool[NUM_ANSWERS];
						PuzzleAnswerAnswered[l][c][t][p] = new bool[NUM_ANSWERS];
						PuzzleAnswerSplit[l][c][t][p] = NewSplitTable();
					}
				}
			}
		}
		DailyPuzzleAnswerSplit = new int[NUM_LANGUAGES][][][];
		for (int l = 0; l < NUM_LANGUAGES; l++)
		{
			DailyPuzzleAnswerSplit[l] = new int[NUM_DAILY][][];
			for (int d = 0; d < NUM_DAILY; d++)
			{
				DailyPuzzleAnswerSplit[l][d] = NewSplitTable();
			}
		}
		levelData = new int[NUM_LEVELS];
		for (int i = 0; i < NUM_LEVELS; i++)
		{
			levelData[i] = 300 + 150 * i + 2 * i * i;
		}
	}

	static int[][] NewSplitTable()
	{
		int[][] split = new int[NUM_ANSWERS][];
		for (int i = 0; i < NUM_ANSWERS; i++)
		{
			split[i] = new int[MAX_SPLITS];
		}
		return split;
	}

	/// <summary>
	/// Fills PuzzleAnswerUsed/PuzzleAnswerSplit for every puzzle, and DailyPuzzleAnswerUsed/
	/// DailyPuzzleAnswerSplit/DailyPuzzleGenerated for the table dailies, from the answer texts now in
	/// QuizLanguage's tables; then fills QuizScript.PuzzleSeeds. Call it after QuizLanguageInitNames
	/// (again after any change of those tables). Answered/completed/unlocked flags are left alone.
	/// </summary>
	public static void BuildPuzzleData()
	{
		string[,] normal = QuizLanguage.normalQuestionlocalisedTextArray;
		string[,] daily = QuizLanguage.dailyQuestionlocalisedTextArray;
		bool[] used = new bool[NUM_ANSWERS];
		for (int l = 0; l < NUM_LANGUAGES; l++)
		{
			for (int c = 0; c < NUM_CATEGORIES; c++)
			{
				for (int t = 0; t < NUM_THEMES; t++)
				{
					for (int p = 0; p < NUM_PUZZLES; p++)
					{
						BuildTablePuzzle(normal, PuzzleStartRow(c, t, p), l, PuzzleAnswerUsed[l][c][t][p], PuzzleAnswerSplit[l][c][t][p]);
					}
				}
			}
			for (int d = 0; d < NUM_DAILY; d++)
			{
				bool built = d < FIRST_GENERATED_DAILY && BuildTablePuzzle(daily, d * ROWS_PER_PUZZLE, l, used, DailyPuzzleAnswerSplit[l][d]);
				if (!built)
				{
					ClearSplits(DailyPuzzleAnswerSplit[l][d]);
					Array.Clear(used, 0, used.Length);
				}
				for (int i = 0; i < NUM_ANSWERS; i++)
				{
					DailyPuzzleAnswerUsed[l, d, i] = used[i];
				}
				DailyPuzzleGenerated[l, d] = built;
			}
		}
		puzzleDataBuilt = true;
		QuizScript.InitMultiplayerPuzzleSeeds();
	}

	/// <summary>First row of a puzzle's block in normalQuestionlocalisedTextArray (as SetupPuzzle computes it).</summary>
	public static int PuzzleStartRow(int category, int theme, int puzzle)
	{
		return category * ROWS_PER_CATEGORY + theme * ROWS_PER_THEME + puzzle * ROWS_PER_PUZZLE;
	}

	/// <summary>The text at [row, language] with its spaces removed, or null if there is none.</summary>
	public static string AnswerText(string[,] table, int row, int language)
	{
		if (table == null || row < 0 || row >= table.GetLength(0) || language < 0 || language >= table.GetLength(1))
		{
			return null;
		}
		string text = QuizEditor.RemoveSpacesFromWord(table[row, language]);
		return string.IsNullOrEmpty(text) ? null : text;
	}

	static bool BuildTablePuzzle(string[,] table, int start, int language, bool[] used, int[][] split)
	{
		string[] answers = new string[NUM_ANSWERS];
		for (int i = 0; i < NUM_ANSWERS; i++)
		{
			answers[i] = AnswerText(table, start + NUM_ANSWERS + i, language);
		}
		int[][] cuts;
		bool ok = PlanPuzzle(answers, FRAGMENT_LENGTH, false, used, out cuts);
		ClearSplits(split);
		for (int i = 0; i < NUM_ANSWERS && ok; i++)
		{
			if (used[i])
			{
				Array.Copy(cuts[i], split[i], cuts[i].Length);
			}
		}
		return ok;
	}

	static void ClearSplits(int[][] split)
	{
		for (int i = 0; i < split.Length; i++)
		{
			Array.Clear(split[i], 0, split[i].Length);
		}
	}

	/// <summary>
	/// Chooses the answers of a puzzle and cuts them. Uses the first ANSWERS_USED answers that have text
	/// (answers holds them without spaces; null = none) and differ from every earlier answer (DoAnswerGuess
	/// marks every slot that matches a guess); each is cut into fragments of about fragmentLength
	/// letters, never more than MAX_SPLITS per answer or MAX_FRAGMENTS in all, and the fragment lengths of
	/// an answer add up to its length. With randomise, the leftover letters go to fragments picked with
	/// UnityEngine.Random (deterministic for its seed); otherwise to the first fragments. Returns false,
	/// with used all false, when fewer than ANSWERS_USED such answers exist.
	/// </summary>
	public static bool PlanPuzzle(string[] answers, int fragmentLength, bool randomise, bool[] used, out int[][] cuts)
	{
		int n = answers.Length;
		int[] count = new int[n];
		int chosen = 0, total = 0;
		cuts = new int[n][];
		Array.Clear(used, 0, used.Length);
		for (int i = 0; i < n && chosen < ANSWERS_USED; i++)
		{
			if (!string.IsNullOrEmpty(answers[i]) && Array.IndexOf(answers, answers[i]) == i)
			{
				used[i] = true;
				chosen++;
			}
		}
		if (chosen < ANSWERS_USED)
		{
			Array.Clear(used, 0, used.Length);
			return false;
		}
		for (int i = 0; i < n; i++)
		{
			if (used[i])
			{
				int len = answers[i].Length;
				count[i] = Math.Max(1, Math.Min(Math.Min(len, MAX_SPLITS), (len + fragmentLength / 2) / fragmentLength));
				total += count[i];
			}
		}
		while (total > MAX_FRAGMENTS)
		{
			int most = -1;
			for (int i = 0; i < n; i++)
			{
				if (used[i] && count[i] > 1 && (most < 0 || count[i] > count[most]))
				{
					most = i;
				}
			}
			count[most]--;
			total--;
		}
		for (int i = 0; i < n; i++)
		{
			if (!used[i])
			{
				continue;
			}
			int len = answers[i].Length;
			cuts[i] = new int[count[i]];
			for (int k = 0; k < count[i]; k++)
			{
				cuts[i][k] = len / count[i];
			}
			for (int r = len % count[i]; r > 0; r--)
			{
				cuts[i][randomise ? UnityEngine.Random.Range(0, count[i]) : r - 1]++;
			}
		}
		return true;
	}
}
