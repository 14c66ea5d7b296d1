using System;
using UnityEngine;
using Prime31;

/// <summary>
/// The game's leaderboard service. Scores go to the PlayGameServices plugin, which records
/// them; nothing is fetched back, so the "want/got" flags only track what the game asked
/// for. Today's date comes from this machine's clock.
/// </summary>
public class QuizLeaderboards : MonoBehaviour
{
	/// <summary>Numbered like QuizData.Category (the game casts one to the other).</summary>
	public enum LevelLeaderboard
	{
		NONE = -1,
		GEOGRAPHY,
		GENERAL_KNOWLEDGE,
		LIFESTYLE,
		LITERATURE,
		MOVIES,
		MUSIC,
		SCIENCE_AND_NATURE,
		SPORTS,
		TOYS_AND_GAMES,
		TV
	}

	public enum GetDailyLoginTimeState { INIT, DONE }
	public enum GetDailyLeaderboardState { INIT, DONE }
	public enum GetMultiWinsLeaderboardState { INIT, DONE }

	/// <summary>A friend shown in the news: name and the badge they wear.</summary>
	public class FriendInfo
	{
		public string name;
		public QuizScript.Badges badgeId;
	}

	// One daily-puzzle leaderboard per day of the week; GetDailyPuzzleSlot picks the slot.
	public static string[] dailyLeaderboardsAndroidAndiOS = new string[]
	{
		"leaderboard_daily_1", "leaderboard_daily_2", "leaderboard_daily_3", "leaderboard_daily_4",
		"leaderboard_daily_5", "leaderboard_daily_6", "leaderboard_daily_7"
	};
	public const string levelLeaderboardId = "leaderboard_level";
	public const string loginDaysLeaderboardId = "leaderboard_login_days";
	public const string categoryLeaderboardPrefix = "leaderboard_category_";
	public const string multiLevelLeaderboardPrefix = "leaderboard_multilevel_";

	private static readonly string[] categoryNames = new string[]
	{
		"Geography", "General Knowledge", "Lifestyle", "Literature", "Movies",
		"Music", "Science and Nature", "Sports", "Toys and Games", "TV"
	};

	public static LevelLeaderboard lastLevelLeaderboard = LevelLeaderboard.NONE;
	public static bool wantLevelLeaderboards;
	public static bool gotLevelLeaderboards;
	public static int wantedMultiLevelCategory = -1;
	public static float wantedMultiLevelDelay;

	public static bool gotTodaysDate;
	public static int todaysDay;
	public static int todaysMonth;
	public static int todaysYear;
	public static GetDailyLoginTimeState dailyLoginTimeState = GetDailyLoginTimeState.INIT;
	public static bool gotDailyLeaderboardUpdate;
	public static GetDailyLeaderboardState dailyLeaderboardState = GetDailyLeaderboardState.INIT;
	public static bool wantMultiWinsTodayLeaderboards;
	public static GetMultiWinsLeaderboardState multiwinsTodayLeaderboardState = GetMultiWinsLeaderboardState.INIT;
	public static bool wantMultiWinsAllTimeLeaderboards;
	public static GetMultiWinsLeaderboardState multiwinsAllTimeLeaderboardState = GetMultiWinsLeaderboardState.INIT;

	public static FriendInfo[] friendsArray = new FriendInfo[0];
	// The newest released version the leaderboards reported; 0 = none known.
	public static float versionUpdatedNumber;

	// The date (yyyymmdd) of the last login-days write, so it happens once a day.
	private static int lastLoginWriteDate;

	void Awake()
	{
		GetTodaysDate();
	}

	void Update()
	{
		UpdateLeaderboards(Time.deltaTime);
	}

	/// <summary>One step of the leaderboard work: today's date, then a wanted level board.</summary>
	public static void UpdateLeaderboards(float deltaTime)
	{
		if (!gotTodaysDate)
		{
			GetTodaysDate();
		}
		if (wantLevelLeaderboards && !gotLevelLeaderboards)
		{
			wantedMultiLevelDelay -= deltaTime;
			if (wantedMultiLevelDelay <= 0f)
			{
				// Nothing to fetch from the stand-in: the board counts as loaded.
				gotLevelLeaderboards = true;
			}
		}
	}

	public static void GetTodaysDate()
	{
		DateTime now = DateTime.Now;
		todaysDay = now.Day;
		todaysMonth = now.Month;
		todaysYear = now.Year;
		gotTodaysDate = true;
		dailyLoginTimeState = GetDailyLoginTimeState.DONE;
	}

	public static void WriteCategoryLeaderboardScore(QuizData.Category category, QuizData.Theme theme)
	{
		int completed = CountCompletedPuzzles((int)category);
		PlayGameServices.submitScore(categoryLeaderboardPrefix + ((int)category + 1), completed, string.Empty);
	}

	// Completed puzzles of one category over all themes, in the current language.
	private static int CountCompletedPuzzles(int category)
	{
		int count = 0;
		bool[][][][] completed = QuizData.PuzzleCompleted;
		int language = (int)QuizLanguage.languageUsed;
		if (completed == null || language < 0 || language >= completed.Length || completed[language] == null
			|| category < 0 || category >= completed[language].Length || completed[language][category] == null)
		{
			return 0;
		}
		foreach (bool[] themePuzzles in completed[language][category])
		{
			if (themePuzzles == null)
			{
				continue;
			}
			foreach (bool done in themePuzzles)
			{
				if (done)
				{
					count++;
				}
			}
		}
		return count;
	}

	public static int GetDailyPuzzleSlot(int dailyPuzzle)
	{
		int slots = dailyLeaderboardsAndroidAndiOS.Length;
		return ((dailyPuzzle % slots) + slots) % slots;
	}

	public static void SetWantedMultiLevelLeaderboard(int category, float delay)
	{
		wantedMultiLevelCategory = category;
		wantedMultiLevelDelay = delay;
	}

	/// <summary>
	/// A Multi_Level_Up action's data is category * 1000 + level; this gives the category name.
	/// </summary>
	public static string GetWhatMultiLevelledAt(int data)
	{
		int category = data / 1000;
		if (category >= 0 && category < categoryNames.Length)
		{
			return categoryNames[category];
		}
		return string.Empty;
	}

	/// <summary>The level part of a Multi_Level_Up action's data (see GetWhatMultiLevelledAt).</summary>
	public static string GetWhatMultiLevelledIs(int data)
	{
		return (data % 1000).ToString();
	}

	/// <summary>Once per calendar day: count the day and submit the login-days total.</summary>
	public static void DoLoginLeaderboardWrite()
	{
		if (!gotTodaysDate)
		{
			return;
		}
		int today = todaysYear * 10000 + todaysMonth * 100 + todaysDay;
		if (today == lastLoginWriteDate)
		{
			return;
		}
		lastLoginWriteDate = today;
		QuizScript.IncrementLastLeaderboardWrite();
		PlayGameServices.submitScore(loginDaysLeaderboardId, QuizScript.PlayerDataLastDateLeaderboardWrite, string.Empty);
	}

	public static void SubmitLevelLeaderboard()
	{
		PlayGameServices.submitScore(levelLeaderboardId, QuizScript.PlayerData.level, string.Empty);
	}

	public static void ResetDailyLeaderboardTimes()
	{
		gotDailyLeaderboardUpdate = false;
		dailyLeaderboardState = GetDailyLeaderboardState.INIT;
	}
}
