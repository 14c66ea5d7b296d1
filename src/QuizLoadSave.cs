using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Saves and loads the player's progress on PlayerPrefs.
///
/// Every save key of SaveIndividualUnityPlayerPrefs names a group of data; Sync writes or reads
/// exactly that group, so a key always saves the same data and the load reads it back into the
/// same place. A value is only read back when its PlayerPrefs key exists, so on a first run the
/// starting values set by InitialisePlayerProfile and the field initialisers stay.
///
/// Arrays are stored as one string of comma-separated values under their key. The puzzle tables
/// of QuizData are stored one key per puzzle: "pz{language}_{category}_{theme}_{puzzle}" holds
/// "completed,unlocked,answered bits" and "dz{language}_{daily}" holds "completed,answered bits",
/// where the answered bits are one '0' or '1' per answer.
///
/// Only SaveAllUnityPlayerPrefs calls PlayerPrefs.Save; the other saves leave the flush to
/// PlayerPrefs (end of frame, or at once outside a frame, and at exit).
/// </summary>
public static class QuizLoadSave
{
	private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

	/// <summary>
	/// Separates the strings of a string array. It cannot occur in the game's text.
	/// </summary>
	private const char STRING_SEPARATOR = '\u001f';

	private const string NORMAL_UNLOCKED_KEY = "normalunlocked";

	/// <summary>
	/// Every group that SaveAllUnityPlayerPrefs writes and LoadInitialUnityPlayerData reads. The
	/// first block are the keys the game saves by name; the last block are groups for the profile
	/// fields that have no key of their own, so that a full save keeps them too.
	/// </summary>
	private static readonly string[] allKeys =
	{
		"coins", "badgetokens", "level", "badge", "twit", "freeCoinTwitter", "freeCoinGamecenter",
		"authenticateSuccess", "tut", "tut2", "badgesowned", "badgesownedB", "badgesownedS", "badgesownedG",
		"dailyunlocked", NORMAL_UNLOCKED_KEY, "dailytimers",
		"nM1G", "nM2G", "nM3G", "nM4G", "nM5G", "nM6G", "nM7G", "nM8G", "nM9G", "nM10G", "nTG", "nLG", "nBTG",
		"mHL", "hb1", "hb2", "ssp", "pn1", "gRoll", "vote", "voteVersion", "notify", "notifyAsk",
		"tier2Bought", "tier3Bought", "tier4Bought", "tier5Bought", "tier6Bought", "tier7Bought",
		"tier8Bought", "tier9Bought", "tier10Bought", "tier11Bought", "dailysAllUnlocked", "xpBoostUnlocked",
		"numBoots", "numPuzzlesCompleted", "numDailyPuzzlesCompleted", "lastPlayedCategory", "lastPlayedTheme",
		"mynews", "friendnews", "othernews", "languageSelect",

		"newsother", "lastactions", "titlenews", "badgenews", "colourScheme",
		"profile", "multi", "dailymedals", "achievements", "challenge",
	};

	/*
	 * LOAD
	 */

	/// <summary>
	/// Called from Awake, before the profile exists: builds the colour table from the default level
	/// colours (one row per colour scheme), selects the saved scheme (NORMAL on a first run) and
	/// applies it, so that SetColours can be called from then on.
	/// </summary>
	public static void LoadInitialColourData()
	{
		QuizScript.colourArray = new Color[(int)QuizScript.ColourScheme.MAX, 7];
		for (int scheme = 0; scheme < (int)QuizScript.ColourScheme.MAX; scheme++)
		{
			QuizScript.colourArray[scheme, 0] = QuizScript.colourLevel1;
			QuizScript.colourArray[scheme, 1] = QuizScript.colourLevel2;
			QuizScript.colourArray[scheme, 2] = QuizScript.colourLevel3;
			QuizScript.colourArray[scheme, 3] = QuizScript.colourLevel4;
			QuizScript.colourArray[scheme, 4] = QuizScript.colourLevel5;
			QuizScript.colourArray[scheme, 5] = QuizScript.colourLevelHighlight;
			QuizScript.colourArray[scheme, 6] = QuizScript.colourNewsHighlight;
		}

		PlayerDataStruct pd = QuizScript.PlayerData;
		Sync("colourScheme", ref pd, true);
		QuizScript.PlayerData = pd;

		QuizScript.currentColour = (int)pd.colourSchemeUsed;
		QuizScript.SetColours();
	}

	/// <summary>
	/// Called from AwakeInit right after InitialisePlayerProfile: reads back every saved group, the
	/// country written by QuizLanguage, and the saved puzzle flags of every language.
	/// </summary>
	public static void LoadInitialUnityPlayerData()
	{
		PlayerDataStruct pd = QuizScript.PlayerData;
		Sync("country", ref pd, true);
		for (int i = 0; i < allKeys.Length; i++)
		{
			Sync(allKeys[i], ref pd, true);
		}
		QuizScript.PlayerData = pd;

		// The list of badges owned and the badge machine's pools are built from the bits just read.
		QuizScript.GenerateBadgesGained();
		QuizScript.GenerateBadgesInMachine();

		LoadAllPuzzles();
		for (int language = 0; language < QuizData.NUM_LANGUAGES; language++)
		{
			LoadDailyPuzzles(language, 0, QuizData.NUM_DAILY - 1);
		}
		QuizScript.doneLoadUnityPuzzleAndPlayerData = true;
	}

	/// <summary>
	/// Reads back the saved answered and completed flags of daily puzzles from to to (both
	/// included) in the current language.
	/// </summary>
	public static void LoadAllDailyPuzzles(int from, int to)
	{
		LoadDailyPuzzles((int)QuizLanguage.languageUsed, from, to);
	}

	/*
	 * SAVE
	 */

	/// <summary>
	/// Saves the group of data named by key (see the table at Sync).
	/// </summary>
	public static void SaveIndividualUnityPlayerPrefs(string key)
	{
		PlayerDataStruct pd = QuizScript.PlayerData;
		if (!Sync(key, ref pd, false))
		{
			MonoBehaviour.print("QuizLoadSave: unknown save key " + key);
		}
	}

	/// <summary>
	/// Saves every group of player data. With savePuzzleTables the puzzle flags of the given
	/// language are written again as well (SaveAnswerComplete and SaveDailyAnswerComplete already
	/// write them as they change).
	/// </summary>
	public static void SaveAllUnityPlayerPrefs(int language, bool savePuzzleTables)
	{
		PlayerDataStruct pd = QuizScript.PlayerData;
		for (int i = 0; i < allKeys.Length; i++)
		{
			Sync(allKeys[i], ref pd, false);
		}
		if (savePuzzleTables)
		{
			SavePuzzleTables(language);
		}
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Saves the completed, unlocked and answered flags of one normal puzzle.
	/// </summary>
	public static void SaveAnswerComplete(int language, int category, int theme, int puzzle)
	{
		WritePuzzle(language, category, theme, puzzle);
	}

	/// <summary>
	/// Saves the completed and answered flags of one daily puzzle.
	/// </summary>
	public static void SaveDailyAnswerComplete(int language, int daily)
	{
		WriteDailyPuzzle(language, daily);
	}

	/// <summary>
	/// Saves which daily puzzle and tier the system news was last checked at.
	/// </summary>
	public static void SaveNewsOtherUpdates()
	{
		SaveIndividualUnityPlayerPrefs("newsother");
	}

	/// <summary>
	/// Saves the player's last-action list.
	/// </summary>
	public static void SaveLastActionData()
	{
		SaveIndividualUnityPlayerPrefs("lastactions");
	}

	/// <summary>
	/// Saves the titles listed in the news.
	/// </summary>
	public static void SaveTitleNewsUpdates()
	{
		SaveIndividualUnityPlayerPrefs("titlenews");
	}

	/// <summary>
	/// Saves the badges listed in the news.
	/// </summary>
	public static void SaveBadgeNewsUpdates()
	{
		SaveIndividualUnityPlayerPrefs("badgenews");
	}

	/*
	 * KEY TABLE
	 */

	/// <summary>
	/// Writes (load false) or reads back (load true) the data group named by key. pd is a copy of
	/// QuizScript.PlayerData; the caller stores it back after a load. Returns false for an unknown
	/// key. A group may hold several PlayerPrefs keys; none of them belongs to two groups, except
	/// that "coins" also writes the "badgetokens" group.
	/// </summary>
	private static bool Sync(string key, ref PlayerDataStruct pd, bool load)
	{
		// "normalunlocked" + N holds element N of normalPuzzleUnlockedBitArray; without a number,
		// every element.
		if (key.StartsWith(NORMAL_UNLOCKED_KEY, StringComparison.Ordinal))
		{
			long[] bits = QuizScript.normalPuzzleUnlockedBitArray;
			int index;
			string suffix = key.Substring(NORMAL_UNLOCKED_KEY.Length);
			if (suffix.Length == 0)
			{
				for (int i = 0; i < bits.Length; i++)
				{
					SyncLong(NORMAL_UNLOCKED_KEY + i, ref bits[i], load);
				}
				return true;
			}
			if (int.TryParse(suffix, NumberStyles.Integer, inv, out index) && index >= 0 && index < bits.Length)
			{
				SyncLong(key, ref bits[index], load);
				return true;
			}
			return false;
		}

		switch (key)
		{
			// the keys the game saves by name
			case "coins":
				SyncInt("coins", ref pd.coins, load);
				// RewardBadgeToken saves its tokens under "coins".
				Sync("badgetokens", ref pd, load);
				break;
			case "badgetokens":			SyncInt("badgetokens", ref pd.badgeTokens, load);	break;
			case "level":
				SyncInt("level", ref pd.level, load);
				SyncInt("xp", ref pd.XP, load);
				break;
			case "badge":				SyncEnum("badge", ref pd.badge, load);	break;
			case "twit":				SyncBool("twit", ref pd.loggedInWithTwitter, load);	break;
			case "freeCoinTwitter":
				SyncBool("freeCoinTwitter", ref pd.freeCoinTwitter, load);
				// GiveBragCoins saves its flag under "freeCoinTwitter".
				SyncBool("freeAchievementBrag", ref pd.freeAchievementBrag, load);
				break;
			case "freeCoinGamecenter":	SyncBool("freeCoinGamecenter", ref pd.freeCoinGamecenter, load);	break;
			case "authenticateSuccess":	SyncBool("authenticateSuccess", ref pd.authenticateSuccess, load);	break;
			case "tut":					SyncInt("tut", ref pd.tutorialflags, load);	break;
			case "tut2":				SyncInt("tut2", ref pd.tutorialflags2, load);	break;
			case "badgesowned":			SyncIntArray("badgesowned", QuizScript.badgeUnlockedBitArray, load);	break;
			case "badgesownedB":		SyncIntArray("badgesownedB", QuizScript.badgeUnlockedBitArrayBronze, load);	break;
			case "badgesownedS":		SyncIntArray("badgesownedS", QuizScript.badgeUnlockedBitArraySilver, load);	break;
			case "badgesownedG":		SyncIntArray("badgesownedG", QuizScript.badgeUnlockedBitArrayGold, load);	break;
			case "dailyunlocked":		SyncLongArray("dailyunlocked", QuizScript.dailyPuzzleUnlockedBitArray, load);	break;
			case "dailytimers":
				SyncIntArray("dailytimers", QuizScript.dailyTimerId, load);
				SyncFloatArray("dailytimertimes", QuizScript.dailyTimerTime, load);
				SyncIntArray("dailycompleted", QuizScript.dailyCompleted, load);
				break;
			case "nM1G":				SyncInt("nM1G", ref pd.newsMulti1Gained, load);	break;
			case "nM2G":				SyncInt("nM2G", ref pd.newsMulti2Gained, load);	break;
			case "nM3G":				SyncInt("nM3G", ref pd.newsMulti3Gained, load);	break;
			case "nM4G":				SyncInt("nM4G", ref pd.newsMulti4Gained, load);	break;
			case "nM5G":				SyncInt("nM5G", ref pd.newsMulti5Gained, load);	break;
			case "nM6G":				SyncInt("nM6G", ref pd.newsMulti6Gained, load);	break;
			case "nM7G":				SyncInt("nM7G", ref pd.newsMulti7Gained, load);	break;
			case "nM8G":				SyncInt("nM8G", ref pd.newsMulti8Gained, load);	break;
			case "nM9G":				SyncInt("nM9G", ref pd.newsMulti9Gained, load);	break;
			case "nM10G":				SyncInt("nM10G", ref pd.newsMulti10Gained, load);	break;
			case "nTG":					SyncInt("nTG", ref pd.newsTitlesGained, load);	break;
			case "nLG":					SyncInt("nLG", ref pd.newsLevelsGained, load);	break;
			case "nBTG":				SyncInt("nBTG", ref pd.newsBadgeTokensGained, load);	break;
			case "mHL":					SyncInt("mHL", ref pd.multiHintLimit, load);	break;
			case "hb1":					SyncInt("hb1", ref pd.xpBoostGames, load);	break;
			case "hb2":					SyncInt("hb2", ref pd.hintlimitBoostGames, load);	break;
			case "ssp":					SyncInt("ssp", ref pd.supersonicPointTotal, load);	break;
			case "pn1":
				// SetupDailyNotifications fills pn1 to pn7 and then saves "pn1".
				SyncInt("pn1", ref pd.pn1, load);
				SyncInt("pn2", ref pd.pn2, load);
				SyncInt("pn3", ref pd.pn3, load);
				SyncInt("pn4", ref pd.pn4, load);
				SyncInt("pn5", ref pd.pn5, load);
				SyncInt("pn6", ref pd.pn6, load);
				SyncInt("pn7", ref pd.pn7, load);
				break;
			case "gRoll":				SyncInt("gRoll", ref pd.gachaRoll, load);	break;
			case "vote":				SyncBool("vote", ref pd.haveDoneVote, load);	break;
			case "voteVersion":			SyncFloat("voteVersion", ref pd.voteVersion, load);	break;
			case "notify":				SyncBool("notify", ref pd.notificationsOn, load);	break;
			case "notifyAsk":			SyncBool("notifyAsk", ref pd.notificationsAsk, load);	break;
			case "tier2Bought":			SyncBool("tier2Bought", ref pd.tier2Bought, load);	break;
			case "tier3Bought":			SyncBool("tier3Bought", ref pd.tier3Bought, load);	break;
			case "tier4Bought":			SyncBool("tier4Bought", ref pd.tier4Bought, load);	break;
			case "tier5Bought":			SyncBool("tier5Bought", ref pd.tier5Bought, load);	break;
			case "tier6Bought":			SyncBool("tier6Bought", ref pd.tier6Bought, load);	break;
			case "tier7Bought":			SyncBool("tier7Bought", ref pd.tier7Bought, load);	break;
			case "tier8Bought":			SyncBool("tier8Bought", ref pd.tier8Bought, load);	break;
			case "tier9Bought":			SyncBool("tier9Bought", ref pd.tier9Bought, load);	break;
			case "tier10Bought":		SyncBool("tier10Bought", ref pd.tier10Bought, load);	break;
			case "tier11Bought":		SyncBool("tier11Bought", ref pd.tier11Bought, load);	break;
			case "dailysAllUnlocked":	SyncBool("dailysAllUnlocked", ref pd.dailysAllUnlocked, load);	break;
			case "xpBoostUnlocked":		SyncBool("xpBoostUnlocked", ref pd.xpBoostUnlocked, load);	break;
			case "numBoots":			SyncInt("numBoots", ref pd.numBoots, load);	break;
			case "numPuzzlesCompleted":	SyncInt("numPuzzlesCompleted", ref pd.numPuzzlesCompleted, load);	break;
			case "numDailyPuzzlesCompleted":	SyncInt("numDailyPuzzlesCompleted", ref pd.numDailyPuzzlesCompleted, load);	break;
			case "lastPlayedCategory":	SyncEnum("lastPlayedCategory", ref pd.lastPlayedCategory, load);	break;
			case "lastPlayedTheme":		SyncEnum("lastPlayedTheme", ref pd.lastPlayedTheme, load);	break;
			case "mynews":				SyncDouble("mynews", ref pd.myNewsTimeStamp, load);	break;
			case "friendnews":			SyncDouble("friendnews", ref pd.friendsNewsTimeStamp, load);	break;
			case "othernews":			SyncDouble("othernews", ref pd.otherNewsTimeStamp, load);	break;
			// QuizLanguage.InitQuizLanguage writes this key itself with SetInt, on the first run only.
			case "country":				SyncEnum("country", ref pd.country, load);	break;
			// set once the player has chosen a country, so the system language no longer picks it
			case "languageSelect":		SyncBool("languageSelect", ref QuizScript.doneLanguageSelect, load);	break;

			// the groups behind the news and last-action save methods
			case "newsother":
				SyncInt("nLDC", ref pd.newsLastDailyChecked, load);
				SyncEnum("nLTC", ref pd.newsLastTierChecked, load);
				break;
			case "lastactions":			SyncLastActions(load);	break;
			case "titlenews":			SyncTitleNews(load);	break;
			case "badgenews":			SyncBadgeNews(load);	break;
			case "colourScheme":		SyncEnum("colourScheme", ref pd.colourSchemeUsed, load);	break;

			// profile fields with no key of their own, written by SaveAllUnityPlayerPrefs
			case "profile":
				SyncString("name", ref pd.name, load);
				SyncEnum("title", ref pd.title, load);
				SyncInt("numHintsUsed", ref pd.numHintsUsed, load);
				SyncFloat("timeSincePay", ref pd.timeSincePay, load);
				SyncInt("languageUsed", ref pd.languageUsed, load);
				SyncInt("lastDateLeaderboardWrite", ref pd.lastDateLeaderboardWrite, load);
				SyncInt("lastLoginWriteDate", ref QuizLeaderboards.lastLoginWriteDate, load);
				SyncInt("lastDailyPuzzle", ref pd.lastDailyPuzzle, load);
				SyncEnum("lastThemeReleased", ref pd.lastThemeReleased, load);
				SyncFloat("newuserVersion", ref pd.newuserVersion, load);
				SyncBool("tier1Bought", ref pd.tier1Bought, load);
				SyncBool("authenticateInit", ref pd.authenticateInit, load);
				SyncBool("freeCoinFacebook", ref pd.freeCoinFacebook, load);
				SyncBool("freefriendInvite", ref pd.freefriendInvite, load);
				SyncBool("doneTwitterCheck", ref pd.doneTwitterCheck, load);
				SyncInt("lastDailyRewardDay", ref pd.lastDailyRewardDay, load);
				SyncInt("lastDailyRewardMonth", ref pd.lastDailyRewardMonth, load);
				SyncInt("lastDailyRewardYear", ref pd.lastDailyRewardYear, load);
				break;
			case "multi":
				SyncMulti("multi1", ref pd.multi1Games, ref pd.multi1Level, ref pd.multi1Points, load);
				SyncMulti("multi2", ref pd.multi2Games, ref pd.multi2Level, ref pd.multi2Points, load);
				SyncMulti("multi3", ref pd.multi3Games, ref pd.multi3Level, ref pd.multi3Points, load);
				SyncMulti("multi4", ref pd.multi4Games, ref pd.multi4Level, ref pd.multi4Points, load);
				SyncMulti("multi5", ref pd.multi5Games, ref pd.multi5Level, ref pd.multi5Points, load);
				SyncMulti("multi6", ref pd.multi6Games, ref pd.multi6Level, ref pd.multi6Points, load);
				SyncMulti("multi7", ref pd.multi7Games, ref pd.multi7Level, ref pd.multi7Points, load);
				SyncMulti("multi8", ref pd.multi8Games, ref pd.multi8Level, ref pd.multi8Points, load);
				SyncMulti("multi9", ref pd.multi9Games, ref pd.multi9Level, ref pd.multi9Points, load);
				SyncMulti("multi10", ref pd.multi10Games, ref pd.multi10Level, ref pd.multi10Points, load);
				SyncInt("multiWinsToday", ref pd.multiWinsToday, load);
				SyncInt("multiWinsTodayRank", ref pd.multiWinsTodayRank, load);
				SyncInt("multiWinsAllTime", ref pd.multiWinsAllTime, load);
				SyncInt("multiWinsAllTimeRank", ref pd.multiWinsAllTimeRank, load);
				SyncInt("trainingLevel", ref pd.trainingLevel, load);
				SyncBool("doneMultiChallengeIntro", ref pd.doneMultiChallengeIntro, load);
				break;
			case "dailymedals":
				SyncInt("numDailyBronze", ref pd.numDailyBronze, load);
				SyncInt("numDailySilver", ref pd.numDailySilver, load);
				SyncInt("numDailyGold", ref pd.numDailyGold, load);
				break;
			case "achievements":
				SyncInt("achCoins", ref pd.achivement_Coins_Earned, load);
				SyncInt("achBadges", ref pd.achivement_Badges_Earned, load);
				SyncInt("achHints", ref pd.achivement_Hints_Used, load);
				SyncInt("achLevel", ref pd.achivement_Level, load);
				SyncInt("achPuzzles", ref pd.achivement_Puzzles_Completed, load);
				SyncInt("achDailyPuzzles", ref pd.achivement_Daily_Puzzles_Completed, load);
				SyncInt("achMultiLevels", ref pd.achivement_Multiplayer_Levels, load);
				SyncInt("achMultiWins", ref pd.achivement_Multiplayer_Wins, load);
				break;
			case "challenge":
				SyncEnum("challengeCategory", ref pd.challengeCategory, load);
				SyncInt("challengeRandom", ref pd.challengeRandom, load);
				SyncEnum("challengeTheme", ref pd.challengeTheme, load);
				SyncInt("challengescore", ref pd.challengescore, load);
				SyncEnum("challengetype", ref pd.challengetype, load);
				break;
			default:
				return false;
		}
		return true;
	}

	private static void SyncMulti(string prefix, ref int games, ref int level, ref int points, bool load)
	{
		SyncInt(prefix + "Games", ref games, load);
		SyncInt(prefix + "Level", ref level, load);
		SyncInt(prefix + "Points", ref points, load);
	}

	/*
	 * NEWS AND LAST ACTIONS
	 */

	private static void SyncLastActions(bool load)
	{
		QuizScript.LastActionStruct[] actions = QuizScript.lastActionArray;
		int count = actions.Length;
		int[] types = new int[count];
		int[] data = new int[count];
		double[] stamps = new double[count];
		string[] descs = new string[count];
		for (int i = 0; i < count; i++)
		{
			types[i] = (int)actions[i].lastAction;
			data[i] = actions[i].lastActionData;
			stamps[i] = actions[i].timeStamp;
			descs[i] = actions[i].lastActionDesc;
		}
		SyncIntArray("laType", types, load);
		SyncIntArray("laData", data, load);
		SyncDoubleArray("laTime", stamps, load);
		SyncStringArray("laDesc", descs, load);
		if (load)
		{
			for (int i = 0; i < count; i++)
			{
				actions[i].lastAction = (QuizScript.LastActionType)types[i];
				actions[i].lastActionData = data[i];
				actions[i].timeStamp = stamps[i];
				actions[i].lastActionDesc = descs[i];
			}
		}
	}

	private static void SyncTitleNews(bool load)
	{
		int[] titles = new int[QuizScript.MAX_TITLE_NEWS];
		for (int i = 0; i < titles.Length; i++)
		{
			titles[i] = (int)QuizScript.GetTitleNews(i);
		}
		if (SyncIntArray("titlenews", titles, load) && load)
		{
			for (int i = 0; i < titles.Length; i++)
			{
				QuizScript.SetTitleNews(i, (QuizData.Titles)titles[i]);
			}
		}
	}

	private static void SyncBadgeNews(bool load)
	{
		int[] badges = new int[QuizScript.MAX_BADGE_NEWS];
		for (int i = 0; i < badges.Length; i++)
		{
			badges[i] = (int)QuizScript.GetBadgeNews(i);
		}
		if (SyncIntArray("badgenews", badges, load) && load)
		{
			for (int i = 0; i < badges.Length; i++)
			{
				QuizScript.SetBadgeNews(i, (QuizScript.Badges)badges[i]);
			}
		}
	}

	/*
	 * PUZZLE TABLES
	 */

	private static string PuzzleKey(int language, int category, int theme, int puzzle)
	{
		return "pz" + language + "_" + category + "_" + theme + "_" + puzzle;
	}

	private static string DailyKey(int language, int daily)
	{
		return "dz" + language + "_" + daily;
	}

	private static void WritePuzzle(int language, int category, int theme, int puzzle)
	{
		PlayerPrefs.SetString(PuzzleKey(language, category, theme, puzzle),
			BoolText(QuizData.PuzzleCompleted[language][category][theme][puzzle]) + "," +
			BoolText(QuizData.PuzzleUnLocked[language][category][theme][puzzle]) + "," +
			BitsText(QuizData.PuzzleAnswerAnswered[language][category][theme][puzzle]));
	}

	private static void WriteDailyPuzzle(int language, int daily)
	{
		bool[] answered = new bool[QuizData.NUM_ANSWERS];
		for (int answer = 0; answer < answered.Length; answer++)
		{
			answered[answer] = QuizData.DailyPuzzleAnswerAnswered[language, daily, answer];
		}
		PlayerPrefs.SetString(DailyKey(language, daily), BoolText(QuizData.DailyPuzzleCompleted[language, daily]) + "," + BitsText(answered));
	}

	/// <summary>
	/// Writes every normal and daily puzzle of one language.
	/// </summary>
	private static void SavePuzzleTables(int language)
	{
		for (int category = 0; category < QuizData.NUM_CATEGORIES; category++)
		{
			for (int theme = 0; theme < QuizData.NUM_THEMES; theme++)
			{
				for (int puzzle = 0; puzzle < QuizData.NUM_PUZZLES; puzzle++)
				{
					WritePuzzle(language, category, theme, puzzle);
				}
			}
		}
		for (int daily = 0; daily < QuizData.NUM_DAILY; daily++)
		{
			WriteDailyPuzzle(language, daily);
		}
	}

	/// <summary>
	/// Reads back every saved normal puzzle of every language.
	/// </summary>
	private static void LoadAllPuzzles()
	{
		for (int language = 0; language < QuizData.NUM_LANGUAGES; language++)
		{
			for (int category = 0; category < QuizData.NUM_CATEGORIES; category++)
			{
				for (int theme = 0; theme < QuizData.NUM_THEMES; theme++)
				{
					for (int puzzle = 0; puzzle < QuizData.NUM_PUZZLES; puzzle++)
					{
						string key = PuzzleKey(language, category, theme, puzzle);
						if (PlayerPrefs.HasKey(key))
						{
							string[] parts = PlayerPrefs.GetString(key).Split(',');
							QuizData.PuzzleCompleted[language][category][theme][puzzle] = parts[0] == "1";
							QuizData.PuzzleUnLocked[language][category][theme][puzzle] = parts[1] == "1";
							ReadBits(parts[2], QuizData.PuzzleAnswerAnswered[language][category][theme][puzzle]);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Reads back the saved daily puzzles from to to (both included) of one language.
	/// </summary>
	private static void LoadDailyPuzzles(int language, int from, int to)
	{
		for (int daily = from; daily <= to && daily < QuizData.NUM_DAILY; daily++)
		{
			string key = DailyKey(language, daily);
			if (PlayerPrefs.HasKey(key))
			{
				string[] parts = PlayerPrefs.GetString(key).Split(',');
				QuizData.DailyPuzzleCompleted[language, daily] = parts[0] == "1";
				for (int answer = 0; answer < parts[1].Length; answer++)
				{
					QuizData.DailyPuzzleAnswerAnswered[language, daily, answer] = parts[1][answer] == '1';
				}
			}
		}
	}

	private static string BoolText(bool value)
	{
		return value ? "1" : "0";
	}

	private static string BitsText(bool[] flags)
	{
		char[] chars = new char[flags.Length];
		for (int i = 0; i < flags.Length; i++)
		{
			chars[i] = flags[i] ? '1' : '0';
		}
		return new string(chars);
	}

	private static void ReadBits(string text, bool[] flags)
	{
		for (int i = 0; i < text.Length; i++)
		{
			flags[i] = text[i] == '1';
		}
	}

	/*
	 * VALUE HELPERS: each writes the value under key, or, on load, reads it back only if the key
	 * exists.
	 */

	private static void SyncInt(string key, ref int value, bool load)
	{
		if (!load)
		{
			PlayerPrefs.SetInt(key, value);
		}
		else if (PlayerPrefs.HasKey(key))
		{
			value = PlayerPrefs.GetInt(key);
		}
	}

	private static void SyncBool(string key, ref bool value, bool load)
	{
		int number = value ? 1 : 0;
		SyncInt(key, ref number, load);
		value = number != 0;
	}

	private static void SyncFloat(string key, ref float value, bool load)
	{
		if (!load)
		{
			PlayerPrefs.SetFloat(key, value);
		}
		else if (PlayerPrefs.HasKey(key))
		{
			value = PlayerPrefs.GetFloat(key);
		}
	}

	/// <summary>
	/// Doubles (the news timestamps) are kept as round-trip text, as a float would lose precision.
	/// </summary>
	private static void SyncDouble(string key, ref double value, bool load)
	{
		double parsed;
		if (!load)
		{
			PlayerPrefs.SetString(key, value.ToString("R", inv));
		}
		else if (PlayerPrefs.HasKey(key) && double.TryParse(PlayerPrefs.GetString(key), NumberStyles.Float, inv, out parsed))
		{
			value = parsed;
		}
	}

	private static void SyncLong(string key, ref long value, bool load)
	{
		long parsed;
		if (!load)
		{
			PlayerPrefs.SetString(key, value.ToString(inv));
		}
		else if (PlayerPrefs.HasKey(key) && long.TryParse(PlayerPrefs.GetString(key), NumberStyles.Integer, inv, out parsed))
		{
			value = parsed;
		}
	}

	private static void SyncString(string key, ref string value, bool load)
	{
		if (!load)
		{
			// a string never set stays unset
			if (value != null)
			{
				PlayerPrefs.SetString(key, value);
			}
		}
		else if (PlayerPrefs.HasKey(key))
		{
			value = PlayerPrefs.GetString(key);
		}
	}

	/// <summary>
	/// Enums are stored as their number with SetInt, like "country" in QuizLanguage.
	/// </summary>
	private static void SyncEnum<T>(string key, ref T value, bool load) where T : struct, Enum
	{
		int number = Convert.ToInt32(value, inv);
		SyncInt(key, ref number, load);
		if (load)
		{
			value = (T)Enum.ToObject(typeof(T), number);
		}
	}

	/*
	 * ARRAY HELPERS: the whole array as one comma-separated string. On load, entries beyond the
	 * saved length keep their values and saved entries beyond the array are dropped. Each returns
	 * true when it wrote, or when it read back a saved value.
	 */

	private static bool SyncIntArray(string key, int[] array, bool load)
	{
		return SyncArray(key, array, load, delegate(int v) { return v.ToString(inv); },
			delegate(string s, out int v) { return int.TryParse(s, NumberStyles.Integer, inv, out v); });
	}

	private static bool SyncLongArray(string key, long[] array, bool load)
	{
		return SyncArray(key, array, load, delegate(long v) { return v.ToString(inv); },
			delegate(string s, out long v) { return long.TryParse(s, NumberStyles.Integer, inv, out v); });
	}

	private static bool SyncFloatArray(string key, float[] array, bool load)
	{
		return SyncArray(key, array, load, delegate(float v) { return v.ToString("R", inv); },
			delegate(string s, out float v) { return float.TryParse(s, NumberStyles.Float, inv, out v); });
	}

	private static bool SyncDoubleArray(string key, double[] array, bool load)
	{
		return SyncArray(key, array, load, delegate(double v) { return v.ToString("R", inv); },
			delegate(string s, out double v) { return double.TryParse(s, NumberStyles.Float, inv, out v); });
	}

	/// <summary>
	/// Strings may hold commas, so they are joined with STRING_SEPARATOR instead.
	/// </summary>
	private static bool SyncStringArray(string key, string[] array, bool load)
	{
		if (!load)
		{
			string[] clean = new string[array.Length];
			for (int i = 0; i < array.Length; i++)
			{
				clean[i] = (array[i] ?? string.Empty).Replace(STRING_SEPARATOR, ' ');
			}
			PlayerPrefs.SetString(key, string.Join(STRING_SEPARATOR.ToString(), clean));
			return true;
		}
		if (!PlayerPrefs.HasKey(key))
		{
			return false;
		}
		string[] parts = PlayerPrefs.GetString(key).Split(STRING_SEPARATOR);
		for (int i = 0; i < parts.Length && i < array.Length; i++)
		{
			array[i] = parts[i];
		}
		return true;
	}

	private delegate bool Parser<T>(string text, out T value);

	private static bool SyncArray<T>(string key, T[] array, bool load, Func<T, string> format, Parser<T> parse)
	{
		if (!load)
		{
			string[] parts = new string[array.Length];
			for (int i = 0; i < array.Length; i++)
			{
				parts[i] = format(array[i]);
			}
			PlayerPrefs.SetString(key, string.Join(",", parts));
			return true;
		}
		if (!PlayerPrefs.HasKey(key))
		{
			return false;
		}
		string text = PlayerPrefs.GetString(key);
		if (text.Length == 0)
		{
			return true;
		}
		string[] saved = text.Split(',');
		for (int i = 0; i < saved.Length && i < array.Length; i++)
		{
			T value;
			if (parse(saved[i], out value))
			{
				array[i] = value;
			}
		}
		return true;
	}
}
