using System;
using UnityEngine;
using Prime31;

/// <summary>
/// The game's leaderboard service. Scores go to the PlayGameServices plugin; nothing is
/// fetched back, so the "want/got" flags only track what the game asked for. Today's date
/// comes from the device's clock, the newest released version from the plugin.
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
	private const string levelLeaderboardId = "leaderboard_level";
	private const string loginDaysLeaderboardId = "leaderboard_login_days";
	private const string categoryLeaderboardPrefix = "leaderboard_category_";

	private static readonly string[] categoryNames = new string[]
	{
		"Geography", "General Knowledge", "Lifestyle", "Literature", "Movies",
		"Music", "Science and Nature", "Sports", "Toys and Games", "TV"
	};

	public static LevelLeaderboard lastLevelLeaderboard = LevelLeaderboard.NONE;
	public static bool wantLevelLeaderboards;
	public static bool gotLevelLeaderboards;
	private static float wantedMultiLevelDelay;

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

	// The date (yyyymmdd) of the last login-days write, so it happens once a day; saved with the
	// profile so a second run on one day does not count again.
	public static int lastLoginWriteDate;

	/// <summary>
	/// Each frame: today's date when the game has dropped it, then a wanted level board once its
	/// delay has run.
	/// </summary>
	void Update()
	{
		if (!gotTodaysDate)
		{
			GetTodaysDate();
		}
		if (wantLevelLeaderboards && !gotLevelLeaderboards)
		{
			wantedMultiLevelDelay -= Time.deltaTime;
			if (wantedMultiLevelDelay <= 0f)
			{
				gotLevelLeaderboards = true;
			}
		}
	}

	private static void GetTodaysDate()
	{
		DateTime now = DateTime.Now;
		todaysDay = now.Day;
		todaysMonth = now.Month;
		todaysYear = now.Year;
		// today's daily puzzle follows the day of the year
		QuizScript.todaysDailyPuzzle = now.DayOfYear - 1;
		// the newest released version, which the service reports with the date
		versionUpdatedNumber = PlayGameServices.releasedVersion;
		gotTodaysDate = true;
		dailyLoginTimeState = GetDailyLoginTimeState.DONE;
		// the start cleared the reminders: a player who said yes gets the next seven days' again
		QuizScript.SetupDailyNotifications();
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
		foreach (bool[] themePuzzles in QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][category])
		{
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
		return dailyPuzzle % dailyLeaderboardsAndroidAndiOS.Length;
	}

	/// <summary>
	/// Nothing is fetched from the plugin for the category's board, so only the delay before it
	/// counts as loaded is kept.
	/// </summary>
	public static void SetWantedMultiLevelLeaderboard(int category, float delay)
	{
		wantedMultiLevelDelay = delay;
	}

	/// <summary>
	/// A Multi_Level_Up action's data is category * 1000 + level; this gives the category name.
	/// </summary>
	public static string GetWhatMultiLevelledAt(int data)
	{
		return categoryNames[data / 1000];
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
		// the count starts at 1 on the first day; each later day adds one
		if (lastLoginWriteDate != 0)
		{
			QuizScript.IncrementLastLeaderboardWrite();
		}
		lastLoginWriteDate = today;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("profile");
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
