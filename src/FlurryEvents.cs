/*
 * Sends the game's analytics events, as plain strings, to the FlurryAnalytics plugin. The two
 * shorter FlurryLogEvents overloads fill in null parameters and false flags, then pass to the
 * four-argument one, so every event goes out through its single logEvent call. No state is kept
 * here, so calls may come in any order once the plugin is present. flurryEventId holds no logic;
 * its member names are the event names.
 */
using System.Collections.Generic;
using UnityEngine;
using Prime31;

/// <summary>
/// The game's analytics wrapper. Events are logged by name (the flurryEventId member's
/// name) and forwarded to the FlurryAnalytics plugin, which records them.
/// </summary>
public class FlurryEvents : MonoBehaviour
{
	/// <summary>
	/// Nothing here reads the numeric values, so only the member names matter: renaming a member
	/// changes the name the analytics service receives. The numbers inside names do not follow
	/// member order (FLAG_10 sits before FLAG_8, and CAT_10 before CAT_9 in the played lists), so a
	/// member's value cannot be worked out from its name.
	/// </summary>
	public enum flurryEventId
	{
		PLAY_CompletedPuzzle,
		COMPLETED_CAT_1_Geography,
		COMPLETED_CAT_2_General_Knowledge,
		COMPLETED_CAT_3_Lifestyle,
		COMPLETED_CAT_4_Literature,
		COMPLETED_CAT_5_Movies,
		COMPLETED_CAT_6_Music,
		COMPLETED_CAT_7_ScienceAndNature,
		COMPLETED_CAT_8_Sports,
		COMPLETED_CAT_9_ToysAndGames,
		COMPLETED_CAT_10_TV,
		PLAY_CompletedDailyPuzzle,
		PLAYED_Completed_Multiplayer,
		PAGE_Store,
		BONUS_GIVEN_OUT,
		BONUS_CLAIMED,
		MONETISATION_Success,
		PUSH_NOTIFICATIONS_CHOICE,
		PUSH_NOTIFICATIONS_SUCCESS,
		VOTE_RateApp,
		TUTORIAL_FLAG_1_Puzzleintromessage,
		TUTORIAL_FLAG_2_NumLettersInAWord,
		TUTORIAL_FLAG_3_WordContainsTheseLetters,
		TUTORIAL_FLAG_4_PlayerGuessedFirstWord,
		TUTORIAL_FLAG_5_WelldoneNeedHelp,
		TUTORIAL_FLAG_6_TapTheQuestionYouWantHelp,
		TUTORIAL_FLAG_7_PlayerUsedAHint,
		TUTORIAL_FLAG_10_FinishFirstPuzzle,
		TUTORIAL_FLAG_8_SecondWordFound,
		TUTORIAL_FLAG_9_FindAllTheWordsToFinish,
		TUTORIAL_FLAG_11_LetsDoThisForReal,
		TUTORIAL_FLAG_12_FinishFirstRealPuzzle,
		TUTORIAL_FLAG_13_CompletePuzzlesEarnsCoins,
		TUTORIAL_FLAG_14_ThisIsYourProfileMessage,
		TUTORIAL_FLAG_15_Multipuzzles,
		SUPERSONIC_PointAwards,
		LOGIN_Twitter,
		INIT_Flurry,
		NEWUSER_Version,
		BOOT_First_Boot,
		BOOT_2_10,
		BOOT_11_30,
		BOOT_30_PLUS,
		TUTORIAL_PRE_01_DONE_AWAKE_INIT,
		TUTORIAL_PRE_04_INIT_TUTORIAL,
		PAGE_Frontpage,
		PAGE_DailyPuzzleSelect,
		PAGE_Coins,
		PAGE_Badge_Machine,
		PAGE_Badge_Machine_Roll,
		PAGE_Options,
		PAGE_Options_Feedback,
		PAGE_Options_FeedbackCategories,
		PAGE_Options_About,
		PAGE_Options_AboutCredits,
		PAGE_News,
		PAGE_News_Friends,
		PAGE_News_Other,
		PAGE_Store_Coins,
		PAGE_Store_Extras,
		PAGE_Store_FreeCoins,
		PAGE_Store_Tier,
		PAGE_Store_Tier_Description,
		PAGE_Store_UnlockTier,
		PAGE_Store_Free_WatchVideoForCoins,
		PAGE_Store_Free_WatchVideoForCoins_Fail,
		PAGE_Store_Free_WatchVideoForCoins_Success,
		PAGE_Store_Free_TapJoyOfferwall,
		PAGE_Store_Free_TapJoyOfferwall_Success,
		PAGE_Store_Free_TapJoyOfferwall_Fail,
		PAGE_Unlock_Daily_Puzzle_Video,
		PAGE_DailyPuzzle_ShowHighScore,
		PAGE_Profile,
		PAGE_Level,
		PAGE_Avatar,
		PAGE_Title,
		PLAY_DailyPuzzle,
		PLAY_Changed_Badge,
		UNLOCK_Dailypuzzle,
		VIRAL_Spreader,
		QuitGame,
		PLAYED_Play_Puzzle,
		PLAYED_CAT_1_Geography,
		PLAYED_CAT_2_Gen_Knowledge,
		PLAYED_CAT_3_LifeStyle,
		PLAYED_CAT_4_Literature,
		PLAYED_CAT_5_Movies,
		PLAYED_CAT_6_Music,
		PLAYED_CAT_7_ScienceAndNature,
		PLAYED_CAT_8_Sport,
		PLAYED_CAT_10_Television,
		PLAYED_CAT_9_ToysAndGames,
		PLAYED_Multi_Puzzle,
		PLAYED_MULTI_CAT_1_Geography,
		PLAYED_MULTI_CAT_2_General_Knowledge,
		PLAYED_MULTI_CAT_3_Lifestyle,
		PLAYED_MULTI_CAT_4_Literature,
		PLAYED_MULTI_CAT_5_Movies,
		PLAYED_MULTI_CAT_6_Music,
		PLAYED_MULTI_CAT_7_ScienceAndNature,
		PLAYED_MULTI_CAT_8_Sports,
		PLAYED_MULTI_CAT_10_ToysAndGames,
		PLAYED_MULTI_CAT_9_TV,
		PLAYED_Play_StartMultiplayer,
	}

	/// <summary>
	/// Logs a plain event: no parameters, not timed.
	/// </summary>
	public static void FlurryLogEvents(string eventName)
	{
		FlurryLogEvents(eventName, null, false, false);
	}

	/// <summary>
	/// Logs an event with parameters but not timed; the dictionary is handed on exactly as given,
	/// null included.
	/// </summary>
	public static void FlurryLogEvents(string eventName, Dictionary<string, string> parameters)
	{
		FlurryLogEvents(eventName, parameters, false, false);
	}

	/// <summary>
	/// timed marks a timed event. once is passed by the front-page log only; it is not acted on
	/// (every call is logged), and exists so the call shape matches.
	/// </summary>
	public static void FlurryLogEvents(string eventName, Dictionary<string, string> parameters, bool timed, bool once)
	{
		// timed and parameters reach the plugin unchanged; parameters is null when the call came
		// through the one-argument overload.
		FlurryAnalytics.logEvent(eventName, parameters, timed);
	}
}
