/*
 * Keeps the in-memory player profile and its reward flow: defaults for a fresh profile, XP and
 * level-ups, coins and badge tokens, purchased unlocks, the recent-actions list and scheduled
 * daily-puzzle reminders. All methods are static and share static state, mainly playerdata,
 * lastActionArray, the badge and daily arrays and badgeMachineRollers. Most changes are saved at
 * once, one field at a time, through QuizLoadSave.SaveIndividualUnityPlayerPrefs with a short key.
 * A level-up in GiveXpReward fans out into a news counter, achievements, a new entry at the head
 * of the last-action list, a leaderboard submit and analytics updates. Display strings come from
 * QuizLanguage.localisedTextArray by row number and the current language column.
 */
using System.Linq;
using System;
using UnityEngine;
using ZKWCryptoPlayerPrefs;
using Prime31;


//
// main Quiz script
// used for state machine
// reading in all data files, text, gui
// handling clicking on all buttons
// reading/saving profile info
//

public partial class QuizScript : MonoBehaviour
{

	/// <summary>
	/// Resets every profile field to its first-login value: level 1, 0 XP, 200 coins, no tiers
	/// bought, each multiplayer category at level 1 with no games, and the badge, daily and
	/// last-action arrays zeroed. The method itself calls no save; it changes memory and calls
	/// helpers that reset achievement and news state. SetColours runs last so that it sees the
	/// NORMAL colour scheme set above.
	/// </summary>
	private static void InitialisePlayerProfile()
	{
		// store some default data for initial login
		playerdata.name = QuizLanguage.localisedTextArray[646,(int)QuizLanguage.languageUsed];
		playerdata.title = QuizData.Titles.TITLE_INITIAL_TITLE;
		playerdata.level = 1;
		playerdata.XP = 0;
		playerdata.badge = Badges.BADGE_INITITAL;
		playerdata.coins = 200;
		playerdata.badgeTokens = 0;
		playerdata.tier1Bought = false;
		playerdata.tier2Bought = false;		playerdata.tier3Bought = false;		playerdata.tier4Bought = false;		playerdata.tier5Bought = false;
		playerdata.tier6Bought = false;		playerdata.tier7Bought = false;		playerdata.tier8Bought = false;		playerdata.tier9Bought = false;		playerdata.tier10Bought = false;
		playerdata.tier11Bought = false;
		playerdata.dailysAllUnlocked = false;
		// set free coin flags
		playerdata.freeCoinGamecenter = false;		playerdata.freeCoinFacebook = false;		playerdata.freeCoinTwitter = false;
		playerdata.freeAchievementBrag = false;
		playerdata.freefriendInvite = false;
		playerdata.colourSchemeUsed = ColourScheme.NORMAL;
		playerdata.timeSincePay = 0f;	
		playerdata.languageUsed = 0;
		playerdata.lastDateLeaderboardWrite = 1;
		// MAX stands in for the last-played category and theme rather than a real one; the
		// challenge fields further down are set the same way.
		playerdata.lastPlayedCategory = QuizData.Category.MAX;
		playerdata.lastPlayedTheme = QuizData.Theme.MAX;
		playerdata.lastDailyPuzzle = 0;		playerdata.numBoots = 0;
		playerdata.myNewsTimeStamp = 0; playerdata.friendsNewsTimeStamp = 0; playerdata.otherNewsTimeStamp = 0;
		playerdata.lastThemeReleased = QuizData.Theme.TIER_1;

		// reset last actions to nothing
		for (int index=0;index<lastActionArray.Length;index++)
		{
			// AddLastActionPlayer in append mode takes the first slot whose action compares equal
			// to zero as free.
			lastActionArray[index].lastAction = LastActionType.NONE;
			lastActionArray[index].lastActionData = 0;
			lastActionArray[index].timeStamp = 0;
		}

		// clear all badges off
		for (int ccounter=0;ccounter<badgeUnlockedBitArray.Length;ccounter++)
		{
			badgeUnlockedBitArray[ccounter] = 0;
		}

		for (int ccounter=0;ccounter<badgeUnlockedBitArrayBronze.Length;ccounter++)
		{
			badgeUnlockedBitArrayBronze[ccounter] = 0;
		}		for (int ccounter=0;ccounter<badgeUnlockedBitArraySilver.Length;ccounter++)
		{
			badgeUnlockedBitArraySilver[ccounter] = 0;
		}			for (int ccounter=0;ccounter<badgeUnlockedBitArrayGold.Length;ccounter++)
		{
			badgeUnlockedBitArrayGold[ccounter] = 0;
		}

		// clear all dailies off
		for (int ccounter=0;ccounter<dailyPuzzleUnlockedBitArray.Length;ccounter++)
		{
			dailyPuzzleUnlockedBitArray[ccounter] = 0;
		}
		// This one loop is bounded by dailyTimerId's length but also writes dailyTimerTime and
		// dailyCompleted, so those two arrays must be at least as long.
		for (int dccounter=0;dccounter<dailyTimerId.Length;dccounter++)
		{
			dailyTimerId[dccounter] = 0;
			dailyTimerTime[dccounter] = 0;
			dailyCompleted[dccounter] = 0;
		}

		// multiplayer info
		// reset to 0
		playerdata.multi1Games = 0;		playerdata.multi1Level = 1;	playerdata.multi1Points = 0;		
		playerdata.multi2Games = 0;		playerdata.multi2Level = 1;	playerdata.multi2Points = 0;
		playerdata.multi3Games = 0;		playerdata.multi3Level = 1;	playerdata.multi3Points = 0;
		playerdata.multi4Games = 0;		playerdata.multi4Level = 1;	playerdata.multi4Points = 0;
		playerdata.multi5Games = 0;		playerdata.multi5Level = 1;	playerdata.multi5Points = 0;
		playerdata.multi6Games = 0;		playerdata.multi6Level = 1;	playerdata.multi6Points = 0;
		playerdata.multi7Games = 0;		playerdata.multi7Level = 1;	playerdata.multi7Points = 0;
		playerdata.multi8Games = 0;		playerdata.multi8Level = 1;	playerdata.multi8Points = 0;
		playerdata.multi9Games = 0;		playerdata.multi9Level = 1;	playerdata.multi9Points = 0;
		playerdata.multi10Games = 0;		playerdata.multi10Level = 1;	playerdata.multi10Points = 0;
		playerdata.multiWinsToday = -1; playerdata.multiWinsTodayRank = -1;
		playerdata.multiWinsAllTime = -1; playerdata.multiWinsAllTimeRank = -1;
		playerdata.multiHintLimit = 1;
		if (Application.platform == RuntimePlatform.Android)
		{
			playerdata.newuserVersion = 1;
		}
		else
		{
			playerdata.newuserVersion = 1;
		}

		playerdata.loggedInWithTwitter = false;
		playerdata.multiHintLimit = 1;

		playerdata.numDailyBronze = 0;		playerdata.numDailySilver = 0;		playerdata.numDailyGold = 0;

		playerdata.tutorialflags = 0;
		playerdata.tutorialflags2 = 0;
		playerdata.authenticateInit = false;
		playerdata.authenticateSuccess = false;

		playerdata.achivement_Coins_Earned = 0;			playerdata.achivement_Badges_Earned = 0;
		playerdata.achivement_Hints_Used = 0;			playerdata.achivement_Level = 0;
		playerdata.achivement_Puzzles_Completed = 0;		playerdata.achivement_Daily_Puzzles_Completed = 0;
		playerdata.achivement_Multiplayer_Levels = 0;		playerdata.achivement_Multiplayer_Wins = 0;

		playerdata.newsBadgeTokensGained = 0;

		playerdata.newsTitlesGained = 0;

		playerdata.newsLevelsGained = 0;

		playerdata.newsMulti1Gained = 0;		playerdata.newsMulti2Gained = 0;		playerdata.newsMulti3Gained = 0;		playerdata.newsMulti4Gained = 0;
		playerdata.newsMulti5Gained = 0;		playerdata.newsMulti6Gained = 0;		playerdata.newsMulti7Gained = 0;		playerdata.newsMulti8Gained = 0;
		playerdata.newsMulti9Gained = 0;		playerdata.newsMulti10Gained = 0;
		playerdata.haveDoneVote=false;		playerdata.notificationsOn=false;	playerdata.notificationsAsk=false;
		playerdata.gachaRoll = 0;
		playerdata.doneMultiChallengeIntro = false;

		QuizAchivements.ResetAchievementLevelsDone();

		ResetNewsTitles(false);

		ResetNewsBadges(false);

		playerdata.challengeCategory = QuizData.Category.MAX;		playerdata.challengeRandom = 0;	playerdata.challengeTheme = QuizData.Theme.MAX;
		playerdata.challengescore = 0;	playerdata.challengetype = ChallengeType.NONE;

		playerdata.xpBoostGames = 0;
		playerdata.hintlimitBoostGames = 0;
		playerdata.doneTwitterCheck = false;

		SetColours();
	}

	/// <summary>
	/// Builds a two-line text for one last action: a heading row picked by the action type, then a
	/// second line derived from data. Complete_Theme reads theme row 11+data, so data 2 gives row
	/// 13; Levelled_Up and Multi_Level_Up append the number itself; Complete_DailyPuzzle finds its
	/// row through GetDailyTextId. Earned_Badge ignores data, and any type without a case, NONE
	/// included, returns an empty string.
	/// </summary>
	private static string GenerateLastAction(LastActionType lastaction, int data)
	{
		string returnstr = string.Empty;

		switch (lastaction)
		{
			case LastActionType.Complete_Theme:
				int themeTextId = 11 + data;
				returnstr = QuizLanguage.localisedTextArray[1058, (int)QuizLanguage.languageUsed]+
					"\n"+QuizLanguage.localisedTextArray[themeTextId, (int)QuizLanguage.languageUsed];
				break;
			case LastActionType.Levelled_Up:
				returnstr = QuizLanguage.localisedTextArray[1059, (int)QuizLanguage.languageUsed]+"\n"+data;
				break;
			case LastActionType.Complete_DailyPuzzle:
				int tempDailyTextBase = GetDailyTextId(data);
				returnstr = QuizLanguage.localisedTextArray[1060, (int)QuizLanguage.languageUsed]+"\n"+" "+
					QuizLanguage.localisedTextArray[tempDailyTextBase, (int)QuizLanguage.languageUsed];
				break;
			case LastActionType.Earned_Badge:
				returnstr = QuizLanguage.localisedTextArray[1061, (int)QuizLanguage.languageUsed];
				break;
			case LastActionType.Multi_Level_Up:
				returnstr = QuizLanguage.localisedTextArray[1062, (int)QuizLanguage.languageUsed]+"\n"+data;
				break;
			case LastActionType.Win_Multi_Game:
				returnstr = QuizLanguage.localisedTextArray[1063, (int)QuizLanguage.languageUsed]+"\n"+
					QuizLanguage.localisedTextArray[1064, (int)QuizLanguage.languageUsed]+" = "+data;
				break;
			default:
				break;
		}

		return returnstr;
	}

	/// <summary>
	/// Records one player action in lastActionArray along with a one-line description. With
	/// reshufflelist false it fills the first free slot, and if none is free the action is dropped.
	/// With true it shifts every entry back one place, losing the oldest, writes the new action at
	/// index 0 and also posts it to the news list. The login leaderboard write, the optional save
	/// and a forced garbage collection run in both modes, even when nothing was stored.
	/// </summary>
	public static void AddLastActionPlayer(LastActionType lastaction, int data, double timeStamp, bool doSave, bool reshufflelist)
	{
		bool goahead = false;
		int lastActionPos = 0;
		if (!reshufflelist)
		{
			for (int counter=0;counter<lastActionArray.Length;counter++)
			{
				if (lastActionArray[counter].lastAction == 0)
				{
					lastActionPos = counter;
					goahead = true;
					break;
				}
			}
		}
		else
		{
			// shift up all values and put new action at front
			for (int counter2=lastActionArray.Length-1;counter2>0;counter2--)
			{
				// Walking from the end copies each entry before it is overwritten; with five slots
				// holding A,B,C,D,E the array becomes new,A,B,C,D once slot 0 is written below.
				lastActionArray[counter2].lastAction = lastActionArray[counter2-1].lastAction;
				lastActionArray[counter2].lastActionData = lastActionArray[counter2-1].lastActionData;
				lastActionArray[counter2].lastActionDesc = lastActionArray[counter2-1].lastActionDesc;
				lastActionArray[counter2].timeStamp = lastActionArray[counter2-1].timeStamp;
			}
			lastActionPos = 0;
			goahead = true;
		}

		if (goahead)
		{
			lastActionArray[lastActionPos].lastAction = lastaction;
			lastActionArray[lastActionPos].lastActionData = data;
			lastActionArray[lastActionPos].timeStamp = timeStamp;
			string localdesc = string.Empty;
			if (lastaction == LastActionType.Levelled_Up)
			{
				localdesc = QuizLanguage.localisedTextArray[1051, (int)QuizLanguage.languageUsed]+" "+data;
			}
			else if (lastaction == LastActionType.Multi_Level_Up)
			{
				// Joins two QuizLeaderboards lookups on the same data value between text rows 1052
				// and 1053.
				localdesc = QuizLanguage.localisedTextArray[1052, (int)QuizLanguage.languageUsed]+" "+
					QuizLeaderboards.GetWhatMultiLevelledAt(data)+QuizLanguage.localisedTextArray[1053, (int)QuizLanguage.languageUsed]+" "+
					QuizLeaderboards.GetWhatMultiLevelledIs(data);
			}
			else if (lastaction == LastActionType.Win_Multi_Game)
			{
				localdesc = QuizLanguage.localisedTextArray[1054, (int)QuizLanguage.languageUsed]+": "+
					data;
			}
			else if (lastaction == LastActionType.Earned_Badge)
			{
				localdesc = QuizLanguage.localisedTextArray[1055, (int)QuizLanguage.languageUsed];
			}
			else if (lastaction == LastActionType.Complete_DailyPuzzle)
			{
				// Daily puzzle descriptions use the puzzle's GetDailyTextId row, as the
				// notification text does.
				int dailyTextBase = GetDailyTextId(data);
				localdesc = QuizLanguage.localisedTextArray[1056, (int)QuizLanguage.languageUsed]+" "+QuizLanguage.localisedTextArray[dailyTextBase, (int)QuizLanguage.languageUsed];
			}
			else if (lastaction == LastActionType.Complete_Theme)
			{
				// Same theme row offset as GenerateLastAction: data 3 reads row 14.
				int themeTextBase = 11 + data;
				localdesc = QuizLanguage.localisedTextArray[1057, (int)QuizLanguage.languageUsed]+" "+QuizLanguage.localisedTextArray[themeTextBase, (int)QuizLanguage.languageUsed];
			}
			lastActionArray[lastActionPos].lastActionDesc = localdesc;

			// add to news list
			if (reshufflelist)
			{
				// we just added to mynews
				if (QuizProfile.LocalPlayerInfo != null)
				{
					// The news entry is tagged with the local player's name plus " (You)" when
					// profile info is loaded, otherwise with the fixed LOCALPLAYER string, and
					// carries the player's current badge.
					AddActionToNews(QuizProfile.LocalPlayerInfo.name+" (You)", lastaction, data, lastActionArray[lastActionPos].timeStamp,
						            lastActionArray[lastActionPos].lastActionDesc, playerdata.badge, 0);
				}
				else
				{
					AddActionToNews("LOCALPLAYER", lastaction, data, lastActionArray[lastActionPos].timeStamp,
						            lastActionArray[lastActionPos].lastActionDesc, playerdata.badge, 0);
				}
			}
		}

		// do login write, as check for login day when we do this
		QuizLeaderboards.DoLoginLeaderboardWrite();

		// this is not done in a loop, so safe to save out every time
		if (doSave)
		{
			QuizLoadSave.SaveLastActionData();
		}
		// Runs after every call, whichever branch was taken.
		System.GC.Collect();
	}

	/// <summary>
	/// Shows the award first, then credits the same amount of coins with text row 1049 as the coin
	/// reason.
	/// </summary>
	public static void RewardAchievementAmount(int amount, string reason, Badges badge)
	{
		ShowAchievementAward(amount, reason,badge);
		GivePlayerCoins(amount, QuizLanguage.localisedTextArray[1049, (int)QuizLanguage.languageUsed]);
	}

	/// <summary>
	/// Applies one purchased unlock by setting its playerdata flag and saving only that field's
	/// pref key. Tier purchases also set returnFromPurchaseQuizState to STORE_TIER. Purchase types
	/// without a case change nothing beyond the optional popup and the debug print.
	/// </summary>
	public static void SetExtraUnlocked(QuizGeneralIAP.purchaseType purchase, bool show)
	{
		if (show)
		{
			ShowExtraUnlocked(purchase);
		}
		DebugPrint("SET AN EXTRA TO BE UNLOCKED"+purchase,debugprintType.LOADSAVE);
		switch (purchase)
		{
			case QuizGeneralIAP.purchaseType.DAILY_UNLOCK:
				playerdata.dailysAllUnlocked = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("dailysAllUnlocked");
				break;
			case QuizGeneralIAP.purchaseType.XP_BOOST:
				playerdata.xpBoostUnlocked = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("xpBoostUnlocked");
				break;
			case QuizGeneralIAP.purchaseType.MULTI_HINT_INCREASE_2:
				// Only raises the limit, so a player already at 3 keeps 3; the INCREASE_3 case
				// below sets 3 without a check. Both save under mHL.
				if (playerdata.multiHintLimit < 2)
					playerdata.multiHintLimit = 2;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("mHL");
				break;
			case QuizGeneralIAP.purchaseType.MULTI_HINT_INCREASE_3:
				playerdata.multiHintLimit = 3;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("mHL");
				break;
			case QuizGeneralIAP.purchaseType.TIER_2:
				playerdata.tier2Bought = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("tier2Bought");
				returnFromPurchaseQuizState = NewQuizState.STORE_TIER;
				break;
			case QuizGeneralIAP.purchaseType.TIER_3:
				playerdata.tier3Bought = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("tier3Bought");
				returnFromPurchaseQuizState = NewQuizState.STORE_TIER;
				break;
			case QuizGeneralIAP.purchaseType.TIER_4:
				playerdata.tier4Bought = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("tier4Bought");
				returnFromPurchaseQuizState = NewQuizState.STORE_TIER;
				break;
			case QuizGeneralIAP.purchaseType.TIER_5:
				playerdata.tier5Bought = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("tier5Bought");
				returnFromPurchaseQuizState = NewQuizState.STORE_TIER;
				break;
			case QuizGeneralIAP.purchaseType.TIER_6:
				playerdata.tier6Bought = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("tier6Bought");
				returnFromPurchaseQuizState = NewQuizState.STORE_TIER;
				break;
			case QuizGeneralIAP.purchaseType.TIER_7:
				playerdata.tier7Bought = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("tier7Bought");
				returnFromPurchaseQuizState = NewQuizState.STORE_TIER;
				break;
			case QuizGeneralIAP.purchaseType.TIER_8:
				playerdata.tier8Bought = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("tier8Bought");
				returnFromPurchaseQuizState = NewQuizState.STORE_TIER;
				break;
			case QuizGeneralIAP.purchaseType.TIER_9:
				playerdata.tier9Bought = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("tier9Bought");
				returnFromPurchaseQuizState = NewQuizState.STORE_TIER;
				break;
			case QuizGeneralIAP.purchaseType.TIER_10:
				playerdata.tier10Bought = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("tier10Bought");
				returnFromPurchaseQuizState = NewQuizState.STORE_TIER;
				break;
			case QuizGeneralIAP.purchaseType.TIER_11:
				playerdata.tier11Bought = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("tier11Bought");
				returnFromPurchaseQuizState = NewQuizState.STORE_TIER;
				break;
			default:
				break;
		}
	}

	public static void IncrementLastLeaderboardWrite()
	{
		playerdata.lastDateLeaderboardWrite++;
	}

	/// <summary>
	/// Maps progress toward the next level onto a 0 to 15 counter by scaling XP over the need by
	/// 15.5 and truncating. With 1000 needed, 500 XP gives 7.75, so 7; 990 gives about 15.3, so 15;
	/// 1100 gives 17.05, which the clamp brings down to 15. The need is read from
	/// QuizData.levelData at the current level index.
	/// </summary>
	private static int GetCurrentXpCounter()
	{
		// determine whats 15 proportional to xp needed and xp had
		// check against level first
		int playerLevel = playerdata.level;
		int xpNeeded = QuizData.levelData[playerLevel];
		int playerXp = playerdata.XP;

		// get percent
		int tempXp = (int)(((float)(playerXp)/(float)(xpNeeded))*15.5f);
		if (tempXp > 15)
			tempXp = 15;

		return tempXp;
	}

	/// <summary>
	/// Reports whether a tier theme can be offered for purchase. TIER_1 and any bought tier give
	/// false. Otherwise it returns true as soon as one puzzle of the theme, in any category, is not
	/// marked unlocked in QuizData.PuzzleUnLocked for the current language, and false only when
	/// every one is. Themes outside the listed tiers skip the switch and go straight to that scan.
	/// </summary>
	static bool canTierBePurchased(QuizData.Theme thistheme)
	{
		// if tier 1 - cant be bought as is included
		// if tier already bought, return false
		// check bitarray for any complete sections.  if there then can be purchased
		switch (thistheme)
		{
			case QuizData.Theme.TIER_1:
				return false;
			case QuizData.Theme.TIER_2:
				if (playerdata.tier2Bought)
					return false;
				break;
			case QuizData.Theme.TIER_3:
				if (playerdata.tier3Bought)
					return false;
				break;
			case QuizData.Theme.TIER_4:
				if (playerdata.tier4Bought)
					return false;
				break;
			case QuizData.Theme.TIER_5:
				if (playerdata.tier5Bought)
					return false;
				break;
			case QuizData.Theme.TIER_6:
				if (playerdata.tier6Bought)
					return false;
				break;
			case QuizData.Theme.TIER_7:
				if (playerdata.tier7Bought)
					return false;
				break;
			case QuizData.Theme.TIER_8:
				if (playerdata.tier8Bought)
					return false;
				break;
			case QuizData.Theme.TIER_9:
				if (playerdata.tier9Bought)
					return false;
				break;
			case QuizData.Theme.TIER_10:
				if (playerdata.tier10Bought)
					return false;
				break;
			case QuizData.Theme.TIER_11:
				if (playerdata.tier11Bought)
					return false;
				break;

		}

		for (int counter=0;counter<QuizData.NUM_CATEGORIES;counter++)
		{
			for (int counter2=0;counter2<QuizData.NUM_PUZZLES;counter2++)
			{
				if (!QuizData.PuzzleUnLocked[(int)QuizLanguage.languageUsed][counter][(int)thistheme][counter2])
				{
					// not done a puzzle, so return true
					return true;
				}
			}
		}

		return false;
	}
	
	/// <summary>
	/// TIER_1 is always unlocked; TIER_2 to TIER_11 only through their bought flag; any other theme
	/// value returns false.
	/// </summary>
	private static bool isTierUnlocked(QuizData.Theme currenttheme)
	{
		switch (currenttheme)
		{
			case QuizData.Theme.TIER_1:
				return true;
			case QuizData.Theme.TIER_2:
				if (playerdata.tier2Bought)
					return true;
				break;
			case QuizData.Theme.TIER_3:
				if (playerdata.tier3Bought)
					return true;
				break;
			case QuizData.Theme.TIER_4:
				if (playerdata.tier4Bought)
					return true;
				break;
			case QuizData.Theme.TIER_5:
				if (playerdata.tier5Bought)
					return true;
				break;
			case QuizData.Theme.TIER_6:
				if (playerdata.tier6Bought)
					return true;
				break;
			case QuizData.Theme.TIER_7:
				if (playerdata.tier7Bought)
					return true;
				break;
			case QuizData.Theme.TIER_8:
				if (playerdata.tier8Bought)
					return true;
				break;
			case QuizData.Theme.TIER_9:
				if (playerdata.tier9Bought)
					return true;
				break;
			case QuizData.Theme.TIER_10:
				if (playerdata.tier10Bought)
					return true;
				break;
			case QuizData.Theme.TIER_11:
				if (playerdata.tier11Bought)
					return true;
				break;
		}
		return false;
	}

	/// <summary>
	/// Adds xp, truncated to int, and checks for one level-up. Below level 250 a level-up needs XP
	/// strictly above QuizData.levelData[level]; XP then restarts at 0, so the surplus is not
	/// carried over and at most one level is gained per call. With 1000 needed and 900 held, a
	/// reward of 150 gives 1050, so the level rises and XP becomes 0, while a reward of exactly 100
	/// reaches 1000 and does not level. At level 250 XP keeps growing.
	/// </summary>
	static void GiveXpReward(float xp)
	{
		// this increments the xp counter
		// check for level change as well
		UnityEngine.Random.seed = (int)Time.time;
		playerdata.XP+=(int)(xp);
		PlayXpTickSound();
		if (playerdata.level < 250)
		{
			if (playerdata.XP > QuizData.levelData[playerdata.level])
			{
				playerdata.XP = 0;
				playerdata.level++;
				AddNewsLevelGained(1);
				PlayLeveUpSound();
				QuizAchivements.IncrementAchivements(QuizAchivements.achivementType.Level,1);
				double timeStamp = GetCurrentTimeAsTimeStamp();
				// Passing true, true saves the last-action list and puts the level-up at its head
				// and into the news list.
				AddLastActionPlayer(LastActionType.Levelled_Up, playerdata.level, timeStamp, true, true);
				QuizLeaderboards.SubmitLevelLeaderboard();
				DoFlurryResourcesUpdate();
				DoFlurryLevelGainedEvent();
				if (!doneRewardsParticle2)
				{
					doneRewardsParticle2 = true;
				}
			}
		}
		// the XP is kept with the level ("level" saves both), level-up or not
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("level");
	}

	/// <summary>
	/// Adds badge tokens, saves through the coins pref key and raises the badge-token news counter
	/// by the same amount, which saves itself under nBTG.
	/// </summary>
	static void RewardBadgeToken(int amount)
	{
		playerdata.badgeTokens+=amount;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("coins");
		AddNewsBadgeTokens(amount);
	}

	private static void AddNewsBadgeTokens(int amount)
	{
		playerdata.newsBadgeTokensGained+=amount;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("nBTG");
	}
	private static void ResetNewsBadgeTokens()
	{
		playerdata.newsBadgeTokensGained = 0;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("nBTG");
	}

	static void ResetBadgeMachineIcons()
	{
		for (int counter=0;counter<badgeMachineRollers.Length;counter++)
		{
			badgeMachineRollers[counter] = Badges.BADGE_INITITAL;
		}
	}

	/// <summary>
	/// Scrolls the rollers one place left and puts a new badge in slot 4: a fresh RollOnBadges
	/// result, or the passed badge when useGeneratedBadge is true. Rollers A,B,C,D,E become
	/// B,C,D,E,new. Slots 0 to 4 are indexed directly, so badgeMachineRollers needs at least five
	/// entries.
	/// </summary>
	static void UpdateBadgeMachineIcons(Badges badge,bool useGeneratedBadge)
	{
		badgeMachineRollers[0] = badgeMachineRollers[1];
		badgeMachineRollers[1] = badgeMachineRollers[2];
		badgeMachineRollers[2] = badgeMachineRollers[3];
		badgeMachineRollers[3] = badgeMachineRollers[4];

		if (!useGeneratedBadge)
			badgeMachineRollers[4] = RollOnBadges();
		else
			badgeMachineRollers[4] = badge;
		PlayBadgeMachineRatchetSound();
	}

	private static void AddNewsTitleGained(int amount)
	{
		playerdata.newsTitlesGained+=amount;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("nTG");
	}

	private static void ResetNewsTitleGained()
	{
		playerdata.newsTitlesGained = 0;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("nTG");
	}

	/// <summary>
	/// Adds to one category's multiplayer news counter and saves it under its own key, nM1G to
	/// nM10G in category order. Categories outside the ten listed, such as MAX, are ignored.
	/// </summary>
	private static void AddNewsMultiLevelGained(QuizData.Category category,int amount)
	{
		switch (category)
		{
			case QuizData.Category.GEOGRAPHY_1:
				playerdata.newsMulti1Gained += amount;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM1G");
				break;
			case QuizData.Category.GENERAL_KNOWLEDGE_2:
				playerdata.newsMulti2Gained += amount;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM2G");
				break;
			case QuizData.Category.LIFESTYLE_3:
				playerdata.newsMulti3Gained += amount;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM3G");
				break;
			case QuizData.Category.LITERATURE_4:
				playerdata.newsMulti4Gained += amount;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM4G");
				break;
			case QuizData.Category.MOVIES_5:
				playerdata.newsMulti5Gained += amount;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM5G");
				break;
			case QuizData.Category.MUSIC_6:
				playerdata.newsMulti6Gained += amount;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM6G");
				break;
			case QuizData.Category.SCIENCE_AND_NATURE_7:
				playerdata.newsMulti7Gained += amount;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM7G");
				break;
			case QuizData.Category.SPORTS_8:
				playerdata.newsMulti8Gained += amount;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM8G");
				break;
			case QuizData.Category.TOYS_AND_GAMES_9:
				playerdata.newsMulti9Gained += amount;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM9G");
				break;
			case QuizData.Category.TV_10:
				playerdata.newsMulti10Gained += amount;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM10G");
				break;
		}
	}

	/// <summary>
	/// Zeroes the same per-category counter and saves its key; categories without a case are
	/// ignored.
	/// </summary>
	private static void ResetNewsMultiLevelGained(QuizData.Category category)
	{
		switch (category)
		{
			case QuizData.Category.GEOGRAPHY_1:
				playerdata.newsMulti1Gained = 0;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM1G");
				break;
			case QuizData.Category.GENERAL_KNOWLEDGE_2:
				playerdata.newsMulti2Gained = 0;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM2G");
				break;
			case QuizData.Category.LIFESTYLE_3:
				playerdata.newsMulti3Gained = 0;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM3G");
				break;
			case QuizData.Category.LITERATURE_4:
				playerdata.newsMulti4Gained = 0;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM4G");
				break;
			case QuizData.Category.MOVIES_5:
				playerdata.newsMulti5Gained = 0;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM5G");
				break;
			case QuizData.Category.MUSIC_6:
				playerdata.newsMulti6Gained = 0;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM6G");
				break;
			case QuizData.Category.SCIENCE_AND_NATURE_7:
				playerdata.newsMulti7Gained = 0;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM7G");
				break;
			case QuizData.Category.SPORTS_8:
				playerdata.newsMulti8Gained = 0;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM8G");
				break;
			case QuizData.Category.TOYS_AND_GAMES_9:
				playerdata.newsMulti9Gained = 0;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM9G");
				break;
			case QuizData.Category.TV_10:
				playerdata.newsMulti10Gained = 0;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("nM10G");
				break;
		}
	}

	/// <summary>
	/// Accumulates across calls and is saved on every change; ResetNewsLevelGained and
	/// InitialisePlayerProfile set it back to 0.
	/// </summary>
	private static void AddNewsLevelGained(int amount)
	{
		playerdata.newsLevelsGained+=amount;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("nLG");
	}

	private static void ResetNewsLevelGained()
	{
		playerdata.newsLevelsGained = 0;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("nLG");
	}

	/// <summary>
	/// Sets the end-of-round reward: 200 XP, or 400 when IsDoubleXPAvailable, and 10 coins in both
	/// cases. Coins are credited here, while xp is only handed back through the out parameter. A
	/// completed theme also saves the coins pref and fills the badge machine. rewardTimer is reset
	/// to 0 in both branches.
	/// </summary>
	static void GenerateRewards(bool themeCompleted,out int xp, out int coins)
	{
	
		if (themeCompleted)
		{
			xp = 200;
			if (IsDoubleXPAvailable())
			{
				xp = 400;
			}
			// give 10 coins
			coins = 10;
			GivePlayerCoins(coins,QuizLanguage.localisedTextArray[1050, (int)QuizLanguage.languageUsed]);
			QuizLoadSave.SaveIndividualUnityPlayerPrefs("coins");
			// give player the badge reel, 5 rollers, 4, 3, 2 gold, silver etc
			GenerateBadgesInMachine();
			DoFlurryResourcesUpdate();
		}
		else
		{
			xp = 200;
			if (IsDoubleXPAvailable())
			{
				xp = 400;
			}
			coins = 10;
			GivePlayerCoins(coins,QuizLanguage.localisedTextArray[1050, (int)QuizLanguage.languageUsed]);
			DoFlurryResourcesUpdate();
		}

		rewardTimer = 0;
	}


	/// <summary>
	/// TEST / TEMP in game upgrader
	/// </summary>
	public static void SetPlayerDataLastDateLeaderboardWrite(int value)
	{
		playerdata.lastDateLeaderboardWrite = value;
	}

	/// <summary>
	/// Rebuilds the daily-puzzle reminders: clears all notifications, then, when notifications are
	/// on and today's date is known, looks at the seven puzzles after todaysDailyPuzzle. Each index
	/// below NUMDAILYPUZZLES is recorded in its day slot through SetNotificationSent, and only
	/// those not already marked sent get a new Android notification. The pn1 pref is saved whenever
	/// notifications are on, even without a date.
	/// </summary>
	public static void SetupDailyNotifications()
	{
		ClearAllNotifications();
		if (playerdata.notificationsOn)
		{
			// schedule daily notifications
			// check if we got a date - not, then dont submit
			if (QuizLeaderboards.gotTodaysDate)
			{
				for (int counter=0;counter<7;counter++)
				{
					// With todaysDailyPuzzle 10 the loop covers puzzles 11 to 17 in slots 0 to 6;
					// indexes at or past NUMDAILYPUZZLES are skipped, so near the end of the list
					// fewer reminders are set.
					int newPuzzle = todaysDailyPuzzle+counter+1;
					if (newPuzzle < QuizLanguage.NUMDAILYPUZZLES)
					{
						if (!CheckIfNotificationSent(newPuzzle))
						{
							SetNotificationSent(counter,newPuzzle);

							int tempDailyTextBase = GetDailyTextId(newPuzzle);

							// 24 hours * 60 * 60
							int delaySeconds = (counter+1)*PUSH_NOTIFICATION_TIME;
							// Slot n fires after n+1 PUSH_NOTIFICATION_TIME periods, so reminders
							// are one period apart starting one period from now; the returned id
							// is kept per slot in dailyReminderNotificationIds.
							dailyReminderNotificationIds[counter] = EtceteraAndroid.scheduleNotification( delaySeconds,
		                                                                      "New Daily puzzle",
		                                                                      QuizLanguage.localisedTextArray[tempDailyTextBase, (int)QuizLanguage.languageUsed],
		                                                                      "New daily puzzle - "+
							QuizLanguage.localisedTextArray[tempDailyTextBase, (int)QuizLanguage.languageUsed], "five-second-note" );
						}
						else
						{
							SetNotificationSent(counter,newPuzzle);
						}
					}
				}
			}
			QuizLoadSave.SaveIndividualUnityPlayerPrefs("pn1");
		}

	}

	/// <summary>
	/// Only clears the flag in memory; no save is made here.
	/// </summary>
	private static void ResetNotificationAsk()
	{
		playerdata.notificationsAsk = false;
	}


}
