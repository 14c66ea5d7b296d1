/*
 * Keeps the player's lists of newly earned titles and badges, tutorial progress bits, some account
 * and reward helpers, and the setup done in Awake. Title and badge news are fixed-size arrays in
 * which the initial value marks an empty slot. The add, clear and reset methods edit those arrays
 * and then pass them to QuizLoadSave to persist. Tutorial progress is packed into the integer bit
 * fields of playerdata, and the first setting of a bit is saved and can send a Flurry event. The
 * Create methods hang helper components under MainCamera, which Awake keeps alive across scene
 * loads.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;
using Tapjoy;
using System.Security.Cryptography;
using System.Security;

public partial class QuizScript : MonoBehaviour {

	public static QuizScript Instance
	{
		get { return instance; }
	}

	public static bool CanILoadFromEditor ()
	{
		if (LOADFROMEDITOR) {
			return true;
		}
		return false;
	}
	
	public static bool CanIWriteVersionNumber ()
	{
		return true;
	}

	public static bool CanIPrint ()
	{
		return PRINTSON;
	}

	public static float BootupTime {
		get { return bootupTime; }
		set { bootupTime = value; }
	}

	public static bool WordEditorActivated {
		get { return wordEditorActivated; }
		set { wordEditorActivated = value; }
	}

	/// <summary>
	/// Writes one slot directly, with no duplicate check and no save, unlike AddTitleToNews; an
	/// index outside the array throws IndexOutOfRangeException.
	/// </summary>
	public static void SetTitleNews (int index, QuizData.Titles value)
	{
		TitleNews[index] = value;
		DebugPrint("SETTING TITLE NEWS " + index + " to " + value, debugprintType.LOADSAVE);

	}

	public static QuizData.Titles GetTitleNews (int index)
	{
		return TitleNews[index];
	}

	/// <summary>
	/// Puts the title in the first empty slot if it isn't listed yet. With no empty slot, slot 0 is
	/// overwritten; a title already listed stays where it is. The initial title is never added, but
	/// the list is still saved.
	/// </summary>
	public static void AddTitleToNews (QuizData.Titles title)
	{
		// With slots [A, empty, B], adding C lands in slot 1. Adding A finds the empty slot but
		// sees a duplicate, so nothing moves. With a full [A, B, C], adding D replaces A in slot
		// 0.
		if (title != QuizData.Titles.TITLE_INITIAL_TITLE)
		{
			bool setupTitle = false;
			for (int i = 0; i < TitleNews.Length; i++)
			{
				if (TitleNews[i] == QuizData.Titles.TITLE_INITIAL_TITLE)
				{
					bool dup = false;
					// The duplicate scan covers the whole array, not only the slots before i, so a
					// title listed after the empty slot is still caught.
					for (int j = 0; j < TitleNews.Length; j++)
					{
						if (title == TitleNews[j])
						{
							dup = true;
						}
					}
					if (!dup)
					{
						TitleNews[i] = title;
						setupTitle = true;
						break;
					}
				}
			}
			// Reached when every slot is full or the title is already listed; the second test
			// keeps an existing title from also being written into slot 0.
			if (!setupTitle && !IsThisTitleInNews(title))
			{
				TitleNews[0] = title;
			}
		}
		// Runs even when the title was the initial value or nothing changed, so every call
		// persists the list.
		QuizLoadSave.SaveTitleNewsUpdates();
	}
	
	/// <summary>
	/// Searching for the initial title always returns false, so an empty slot never counts as a
	/// match.
	/// </summary>
	public static bool IsThisTitleInNews (QuizData.Titles title)
	{
		for (int i = 0; i < TitleNews.Length; i++)
		{
			if ((TitleNews[i] == title) && (title != QuizData.Titles.TITLE_INITIAL_TITLE))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Counts filled slots; for example, a three-slot list [A, empty, B] gives 2.
	/// </summary>
	public static int GetNewsTitleCount()
	{
		int count = 0;
		for (int i = 0; i < TitleNews.Length; i++)
		{
			if (TitleNews[i] != QuizData.Titles.TITLE_INITIAL_TITLE)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// With doSave false, the cleared list exists only in memory until some later save.
	/// </summary>
	public static void ResetNewsTitles (bool doSave)
	{
		for (int i = 0; i < TitleNews.Length; i++)
		{
			TitleNews[i] = QuizData.Titles.TITLE_INITIAL_TITLE;
		}
		if (doSave)
		{
			QuizLoadSave.SaveTitleNewsUpdates();
		}
	}

	/// <summary>
	/// Like SetTitleNews, this writes a slot directly, without duplicate checks, saving or logging.
	/// </summary>
	public static void SetBadgeNews (int index, QuizScript.Badges value)
	{
		BadgeNews[index] = value;
	}
	
	public static Badges GetBadgeNews (int index)
	{
		return BadgeNews[index];
	}

	/// <summary>
	/// Fills slots by the same rules as AddTitleToNews: the first empty slot if the badge is not
	/// listed yet, otherwise slot 0 is overwritten when the badge is new.
	/// </summary>
	public static void AddBadgeToNews (Badges badge)
	{
		if (badge != Badges.BADGE_INITITAL)
		{
			bool setupBadge = false;
			for (int i = 0; i < BadgeNews.Length; i++)
			{
				if (BadgeNews[i] == Badges.BADGE_INITITAL)
				{
					bool dup = false;
					for (int j = 0; j < BadgeNews.Length; j++)
					{
						if (badge == BadgeNews[j])
						{
							dup = true;
						}
					}
					if (!dup)
					{
						BadgeNews[i] = badge;
						setupBadge = true;
						break;
					}
				}
			}
			if (!setupBadge && !IsThisBagdeInNews(badge))
			{
				BadgeNews[0] = badge;
			}
			// The save sits inside the initial-value check, so adding the initial badge writes
			// nothing at all, unlike the title version.
			QuizLoadSave.SaveBadgeNewsUpdates();
		}
	}
	
	/// <summary>
	/// Returns false for the initial badge, matching IsThisTitleInNews.
	/// </summary>
	public static bool IsThisBagdeInNews (Badges badge)
	{
		for (int i = 0; i < BadgeNews.Length; i++)
		{
			if ((BadgeNews[i] == badge) && (badge != Badges.BADGE_INITITAL))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Counts every non-initial slot whatever its tier, so it equals the sum of the four per-tier
	/// counts from GetNewsBadgeCountByType.
	/// </summary>
	public static int GetNewsBadgeCount()
	{
		int count = 0;
		for (int i = 0; i < BadgeNews.Length; i++)
		{
			if (BadgeNews[i] != Badges.BADGE_INITITAL)
			{
				count++;
			}
		}
		return count;
	}
	
	/// <summary>
	/// A badge's tier comes from the enum's integer value: below 1000 is normal, 1000 to 1999
	/// bronze, 2000 to 2999 silver, and 3000 and up gold. For example, a badge valued 2150 counts
	/// only toward SILVER.
	/// </summary>
	public static int GetNewsBadgeCountByType (BadgeSelected type)
	{
		int count = 0;
		for (int i = 0; i < BadgeNews.Length; i++)
		{
			if (BadgeNews[i] != Badges.BADGE_INITITAL)
			{
				if ((type == BadgeSelected.NORMAL) && ((int)BadgeNews[i] < 1000))
				{
					count++;
				}
				else if ((type == BadgeSelected.BRONZE) && ((int)BadgeNews[i] >= 1000) && ((int)BadgeNews[i] < 2000))
				{
					count++;
				}
				else if ((type == BadgeSelected.SILVER) && ((int)BadgeNews[i] >= 2000) && ((int)BadgeNews[i] < 3000))
				{
					count++;
				}
				else if ((type == BadgeSelected.GOLD) && ((int)BadgeNews[i] >= 3000))
				{
					count++;
				}
			}
		}
		return count;
	}

	/// <summary>
	/// Empties every slot; with doSave false, nothing is persisted by this call.
	/// </summary>
	public static void ResetNewsBadges (bool doSave)
	{
		for (int i = 0; i < BadgeNews.Length; i++)
		{
			BadgeNews[i] = Badges.BADGE_INITITAL;
		}
		if (doSave)
		{
			QuizLoadSave.SaveBadgeNewsUpdates();
		}
	}

	/// <summary>
	/// Uses the same value bands as GetNewsBadgeCountByType but tests every slot, empty ones
	/// included, and saves only if at least one slot was rewritten.
	/// </summary>
	public static void ClearBadgeNewsType (BadgeSelected type)
	{
		bool clearedAny = false;
		for (int i = 0; i < BadgeNews.Length; i++)
		{
			switch (type)
			{
			case BadgeSelected.NORMAL:
				if ((int)BadgeNews[i] < 1000)
				{
					BadgeNews[i] = Badges.BADGE_INITITAL;
					clearedAny = true;
				}
				break;
				
			case BadgeSelected.BRONZE:
				if (((int)BadgeNews[i] >= 1000) && ((int)BadgeNews[i] < 2000))
				{
					BadgeNews[i] = Badges.BADGE_INITITAL;
					clearedAny = true;
				}
				break;
				
			case BadgeSelected.SILVER:
				if (((int)BadgeNews[i] >= 2000) && ((int)BadgeNews[i] < 3000))
				{
					BadgeNews[i] = Badges.BADGE_INITITAL;
					clearedAny = true;
				}
				break;
				
			case BadgeSelected.GOLD:
				if ((int)BadgeNews[i] >= 3000)
				{
					BadgeNews[i] = Badges.BADGE_INITITAL;
					clearedAny = true;
				}
				break;
			}
		}
		if (clearedAny)
		{
			QuizLoadSave.SaveBadgeNewsUpdates();
		}
	}


	/// <summary>
	/// Tutorial completion is bit 16 of tutorialflags; the stage 1, 2 and 3 checks below read bits
	/// 3, 10 and 11.
	/// </summary>
	static private bool HasTutorialBeenCompleted()
	{
		if (true == GetTutorialFlag(16))
		{
			return true;
		}
		return false;
	}

	static private bool HasTutorialStage1BeenCompleted()
	{
		if (true == GetTutorialFlag(3))
		{
			return true;
			
		}
		return false;
	}

	static private bool HasTutorialStage2BeenCompleted()
	{
		if (true == GetTutorialFlag(10))
		{
			return true;
			
		}
		return false;
	}

	static private bool HasTutorialStage3BeenCompleted()
	{
		if (true == GetTutorialFlag(11))
		{
			return true;
			
		}
		return false;
	}
	
	static private bool GetTutorialFlag(int flag)
	{
		// Tests one bit. With tutorialflags at 8 (binary 1000), flag 3 gives 8 & 8 = 8, so true,
		// and flag 2 gives 8 & 4 = 0, so false. C# masks an int shift count to its low five bits,
		// so flag 32 reads the same bit as flag 0.
		int f = (playerdata.tutorialflags) & (1 << flag);
		
		if (0 != f)
		{
			return true;
		}
		
		return false;
	}

	// For flurry events -
	//   Send an event for the first time the flag is triggered
	static private void SetTutorialFlag(int flag)
	{
		// Setting a bit that is already on does nothing, so no event fires and nothing is saved
		// again.
		if (false == GetTutorialFlag(flag))
		{
			playerdata.tutorialflags |= (1 << flag);
			// Bits 0 to 13 each send one named event, bit 14 sends a series of fifteen events at
			// once, and any higher bit is set and saved with no event.
			switch (flag)
			{
			case 0:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_1_Puzzleintromessage.ToString());
				break;
				
			case 1:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_2_NumLettersInAWord.ToString());
				break;
				
			case 2:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_3_WordContainsTheseLetters.ToString());
				break;
				
			case 3:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_4_PlayerGuessedFirstWord.ToString());
				break;
				
			case 4:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_5_WelldoneNeedHelp.ToString());
				break;
				
			case 5:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_6_TapTheQuestionYouWantHelp.ToString());
				break;
				
			case 6:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_7_PlayerUsedAHint.ToString());
				break;
				
			case 7:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_10_FinishFirstPuzzle.ToString());
				break;
				
			case 8:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_8_SecondWordFound.ToString());
				break;
				
			case 9:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_9_FindAllTheWordsToFinish.ToString());
				break;
				
			case 10:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_11_LetsDoThisForReal.ToString());
				break;
				
			case 11:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_12_FinishFirstRealPuzzle.ToString());
				break;
				
			case 12:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_13_CompletePuzzlesEarnsCoins.ToString());
				break;
				
			case 13:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_14_ThisIsYourProfileMessage.ToString());
				break;
				
			case 14:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_1_Puzzleintromessage.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_2_NumLettersInAWord.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_3_WordContainsTheseLetters.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_4_PlayerGuessedFirstWord.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_5_WelldoneNeedHelp.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_6_TapTheQuestionYouWantHelp.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_7_PlayerUsedAHint.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_10_FinishFirstPuzzle.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_8_SecondWordFound.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_9_FindAllTheWordsToFinish.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_11_LetsDoThisForReal.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_12_FinishFirstRealPuzzle.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_13_CompletePuzzlesEarnsCoins.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_14_ThisIsYourProfileMessage.ToString());
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_FLAG_15_Multipuzzles.ToString());
				break;
				
			default:
				break;
				
			}
			// The save under the "tut" key comes after the bit is set, so the stored value
			// includes the new bit.
			QuizLoadSave.SaveIndividualUnityPlayerPrefs("tut");
		}
	}
	
	
	
	/// <summary>
	/// Same bit test as GetTutorialFlag, applied to the separate tutorialflags2 field.
	/// </summary>
	static private bool GetTutorialFlag2(int flag)
	{
		int f = (playerdata.tutorialflags2) & (1 << flag);
		
		if (0 != f)
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Sets a tutorialflags2 bit once and saves it under "tut2"; no analytics event is sent for
	/// this field.
	/// </summary>
	static private void SetTutorialFlag2(int flag)
	{
		if (false == GetTutorialFlag2(flag))
		{
			playerdata.tutorialflags2 |= (1 << flag);
			QuizLoadSave.SaveIndividualUnityPlayerPrefs("tut2");
		}
	}
	
	static private bool unlockingAPuzzle()
	{
		// True for any nonzero wantToUnlockPuzzle, negative values included.
		if (0 != wantToUnlockPuzzle)
		{
			return true;
		}		
		return false;
	}

	public static bool ShowInfoBanner {
		set { }
	}

	public static bool ConnectedToTapjoy
	{
		get { return connectedToTapjoy; }
		set { connectedToTapjoy = value; }
	}

	public static float AdsCalledLockedOutButtonTimer {
		set { adsCalledLockedOutButtonTimer = value; }
	}

	public static void SetTwitterBannerOn()
	{
		// Turns the banner on and restarts its timer from zero.
		showTwitterBanner = true;
		showTwitterBannerTimer = 0;
	}

	/* SUPERSONIC */
	public static void SetSupersonicPointTotal (int amount)
	{
		// amount is a running total, so only the difference is paid. With a stored 150 and an
		// amount of 200, the player gets 50 coins, a Flurry event carries Amount 50, and the
		// stored total becomes 200. An amount below the stored total makes pointsEarned negative.
		int pointsEarned = amount - playerdata.supersonicPointTotal;
		GivePlayerCoins(pointsEarned, QuizLanguage.localisedTextArray[1038, (int)QuizLanguage.languageUsed]);
		Dictionary<string, string> dict = new Dictionary<string, string>();
		// Adding string.Empty turns the int into its decimal text for the event parameter.
		dict.Add("Amount", pointsEarned + string.Empty);
		FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.SUPERSONIC_PointAwards.ToString(), dict);
		playerdata.supersonicPointTotal = amount;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("ssp");
	}

	private static bool canDoNativeShare()
	{
		return true;

	}

	public static bool IsDoubleXPAvailable()
	{
		if (playerdata.xpBoostUnlocked || playerdata.xpBoostGames > 0)
		{
			return true;
		}
		return false;
	}

	public static int GetMultiHintLimit()
	{
		// While any boosted games remain, the limit is a fixed 3, whatever multiHintLimit holds.
		if (playerdata.hintlimitBoostGames > 0)
		{
			return 3;
		}
		return playerdata.multiHintLimit;
	}
	/* END OF - SUPERSONIC */

	public static PlayerDataStruct PlayerData
	{
		get { return playerdata; }
		set { playerdata = value; }
	}

	public static string PlayerDataName
	{
		get { return playerdata.name; }
		set { playerdata.name = value; }
	}

	public static int PlayerDataLastDateLeaderboardWrite
	{
		get { return playerdata.lastDateLeaderboardWrite; }
		set { playerdata.lastDateLeaderboardWrite = value; }
	}

	
	public static void SetTimeSincePay (float time)
	{
		if (PRINTSON)
		{
			print("player has earned money");
		}
		lastSavedTotalTimePlayed = 60f;
	}


	public static void SetTimedItem (string item)
	{
		// Each call stores its own start time and turns the previous entry's start time into an
		// elapsed time. For example, a step at 1.0 s and then one at 1.5 s leave timers[0].time =
		// 0.5 and timers[1].time = 1.5 until the next call.
		if (currentTimedItem == 0)
		{
			timers[currentTimedItem].name = item;
			timers[currentTimedItem].time = Time.realtimeSinceStartup;
		}
		else
		{
			timers[currentTimedItem].name = item;
			timers[currentTimedItem].time = Time.realtimeSinceStartup;
			
			// end time the last one
			timers[currentTimedItem - 1].time = Time.realtimeSinceStartup - timers[currentTimedItem - 1].time;
		}
		currentTimedItem++;
		
		// The cursor never passes the last slot, so once that slot is reached, every later call
		// rewrites it.
		if (currentTimedItem > (timers.Length - 1))
		{
			currentTimedItem = (timers.Length - 1);
		}
	}


	void CreateQuizLanguageObject ()
	{
		SetTimedItem ("Awake\nCreate objects QuizLanguage");
		//Creation of Quiz Language object
		quizLanguageObject = new GameObject();
		// GameObject.Find returns null when no object is named MainCamera, and reading transform
		// would then throw. Parenting the helper here gives it the camera's DontDestroyOnLoad
		// lifetime.
		quizLanguageObject.transform.parent = GameObject.Find("MainCamera").transform;
		quizLanguageObject.name = "quizLanguageObject";
		quizLanguageObject.AddComponent<QuizLanguage>();
	}

	void CreateGeneralIAPObject ()
	{
		SetTimedItem ("Awake\nCreate objects QuizGeneralIAP");
		//Creation of Quiz General IAP object
		QuizGeneralIAPObject = new GameObject();
		// Same parenting under MainCamera as CreateQuizLanguageObject, with the same need for that
		// object to exist.
		QuizGeneralIAPObject.transform.parent = GameObject.Find("MainCamera").transform;
		QuizGeneralIAPObject.name = "QuizGeneralIAPObject";
		QuizGeneralIAPObject.AddComponent<QuizGeneralIAP>();
		 
	}

	void CreateQuizProfileObject ()
	{
		SetTimedItem ("Awake\nCreate objects QuizProfile");
		//QuizProfile script //PROFILE
		quizProfileObject = new GameObject();
		quizProfileObject.transform.parent = GameObject.Find("MainCamera").transform;
		quizProfileObject.name = "quizProfileObject";
		quizProfileObject.AddComponent<QuizProfile>();
	}

	void CreateGameCenterGPGSObject ()
	{
		SetTimedItem ("Awake\nCreate objects GPGSCustomEventListener");
		//GPGSCustomEventListener script //GAMECENTER
		GPGSCustomEventListenerObject = new GameObject();
		GPGSCustomEventListenerObject.transform.parent = GameObject.Find("MainCamera").transform;
		GPGSCustomEventListenerObject.name = "GPGSCustomEventListenerObject";
		GPGSCustomEventListenerObject.AddComponent<GPGSCustomEventListener>();

		SetTimedItem ("Awake\nGoogle play game services init");
		// Play Game Services is started only on Android; on other platforms only the listener
		// object is created.
		if (Application.platform == RuntimePlatform.Android)
		{
			if (PRINTSON)
			{
				print("CALLING PLAY GAME SERVICES INIT_");
			}

			PlayGameServices.enableDebugLog (false);
			PlayGameServices.init("YOUR_CLIENT_ID.apps.googleusercontent.com", true, true, true);
			PlayGameServices.setToastSettings (GPGToastPlacement.Top);
			PlayGameServices.setToastSettings (GPGToastPlacement.Bottom);
		}
	}
	void CreateStorekitCustomEventListenerObject()
	{
	}

	void SetMenuStyles ()
	{
		SetTimedItem ("Awake\nSet menu styles");
		// editorbutton undulations and styles
		editorButtonStyle = new GUIStyle(editorButtonMasterStyle);
		editorButtonStyleInitial = new GUIStyle(editorButtonMasterStyle);

		editorButtonActiveStyle = new GUIStyle(editorButtonActiveMasterStyle);
		editorButtonActiveStyleInitial = new GUIStyle(editorButtonActiveMasterStyle);
		
		editorButtonOddStyle = new GUIStyle(editorButtonOddMasterStyle);
		editorButtonOddStyleInitial = new GUIStyle(editorButtonOddMasterStyle);

		menuCategorySelectButtonStyle = new GUIStyle(menuCategorySelectButtonMasterStyle);
		menuCategorySelectButtonStyleInitial = new GUIStyle(menuCategorySelectButtonMasterStyle);
		menuCategorySelectButtonInnerStyle = new GUIStyle(menuCategorySelectButtonMasterInnerStyle);
		menuCategorySelectButtonInnerStyleInitial = new GUIStyle(menuCategorySelectButtonMasterInnerStyle);
		menuCategorySelectButtonOuterStyle = new GUIStyle(menuCategorySelectButtonMasterOuterStyle);
		menuCategorySelectButtonOuterStyleInitial = new GUIStyle(menuCategorySelectButtonMasterOuterStyle);

		menuQuestionbar1Style = new GUIStyle(menuQuestionbar1MasterStyle);
		menuQuestionbar1StyleInitial = new GUIStyle(menuQuestionbar1MasterStyle);
		menuQuestionbar11StyleInitial = new GUIStyle(menuQuestionbar2MasterStyle);
		menuQuestionbar3Style = new GUIStyle(menuQuestionbar3MasterStyle);
		menuQuestionbar3StyleInitial = new GUIStyle(menuQuestionbar3MasterStyle);
		menuQuestionbar4Style = new GUIStyle(menuQuestionbar4MasterStyle);
		menuQuestionbar4StyleInitial = new GUIStyle(menuQuestionbar4MasterStyle);
		menuQuestionbar5Style = new GUIStyle(menuQuestionbar5MasterStyle);
		menuQuestionbar5StyleInitial = new GUIStyle(menuQuestionbar5MasterStyle);
		menuQuestionbar6Style = new GUIStyle(menuQuestionbar6MasterStyle);
		menuQuestionbar6StyleInitial = new GUIStyle(menuQuestionbar6MasterStyle);
		menuQuestionbar7Style = new GUIStyle(menuQuestionbar7MasterStyle);
		menuQuestionbar7StyleInitial = new GUIStyle(menuQuestionbar7MasterStyle);
		menuQuestionbar8Style = new GUIStyle(menuQuestionbar8MasterStyle);
		menuQuestionbar8StyleInitial = new GUIStyle(menuQuestionbar8MasterStyle);
		menuQuestionbar9Style = new GUIStyle(menuQuestionbar9MasterStyle);
		menuQuestionbar9StyleInitial = new GUIStyle(menuQuestionbar9MasterStyle);
		menuQuestionbar10Style = new GUIStyle(menuQuestionbar10MasterStyle);
		menuQuestionbar10StyleInitial = new GUIStyle(menuQuestionbar10MasterStyle);
		menuQuestionbar11Style = new GUIStyle(menuQuestionbar11MasterStyle);
		menuQuestionbar11StyleInitial = new GUIStyle(menuQuestionbar11MasterStyle);

		signInButtonStyle = new GUIStyle(signInButtonMasterStyle);
		signInButtonStyleInitial = new GUIStyle(signInButtonMasterStyle);
		signInButtoniOSStyle = new GUIStyle(signInButtoniOSMasterStyle);
		signInButtoniOSStyleInitial = new GUIStyle(signInButtoniOSMasterStyle);

		questionButtonInvisStyle = new GUIStyle(questionButtonInvisMasterStyle);
		questionButtonInvisStyleInitial = new GUIStyle(questionButtonInvisMasterStyle);

		// Both language fonts take the editor button style's font, so after this call they refer
		// to the same font object.
		QuizLanguage.fontOpenSans = editorButtonStyle.font;
		QuizLanguage.fontSmallArial = editorButtonStyle.font;
	}

	public static void SetPlayerCounty (QuizScript.Country countryused)
	{
		playerdata.country = countryused;
	}
	
	public static int GetScoreForAnswer (int i)
	{
		// Returns the length of the i-th answer in use among the first ten slots. With slots 1 and
		// 3 in use, i = 1 returns the length of wordAnswerNoSpaces[3]; if fewer than i + 1 slots
		// are in use, it returns 0.
		int count = 0;
		for (int j = 0; j < 10; j++)
		{
			if (immediatePuzzleAnswerUsed[j])
			{
				if (count == i)
				{
					return wordAnswerNoSpaces[j].Length;
				}
				count++;
			}
		}
		return 0;
	}

	// Use this for initialization
	void Awake () 
	{
		bootupTime = Time.realtimeSinceStartup;

		// -1 is Unity's SleepTimeout.NeverSleep, so the screen stays on while the game runs.
		Screen.sleepTimeout = -1;

		FORCE_SIGN_IN = false;

		// Keeps MainCamera, and with it every helper object parented under it, alive across scene
		// loads.
		DontDestroyOnLoad (GameObject.Find("MainCamera").transform);

		// retina screen
		string retinaDir = string.Empty;
		
		// Art folder by screen width: 580 and up uses High, 480 and up uses Med,
		// anything smaller uses Lo.
		if (Screen.width >= 580.000)
		{
			retinaDir = "UIpics/High/";
		}
		else if (Screen.width >= 480)
		{
			// A screen 540 pixels wide fails the first test and passes this one, so it loads from
			// the Med folder.
			retinaDir = "UIpics/Med/";
		}
		else
		{
			retinaDir = "UIpics/Lo/";
		}
		
		// Resources.Load returns null for a missing asset, and the as cast also gives null for a
		// non-texture, so a missing file leaves a null slot instead of throwing.
		uiPics[5] = Resources.Load(retinaDir + "bg16") as Texture2D;
		uiPics[25] = Resources.Load(retinaDir + "uimenu_selectoutercircle_512") as Texture2D;

		uiPics[16] = Resources.Load(retinaDir + "logowordcrafttwitter") as Texture2D;
		uiPics[11] = Resources.Load(retinaDir + "googleplay") as Texture2D;
		uiPics[48] = Resources.Load(retinaDir + "sunflower") as Texture2D;

		// The background is replaced by the texture of the same name in the chosen folder, and
		// hover shares it; the null check skips the swap when the style has no background.
		if (menuQuestionbar11MasterStyle.normal.background != null)
		{
			menuQuestionbar11MasterStyle.normal.background = Resources.Load(retinaDir + menuQuestionbar11MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar11MasterStyle.hover.background = menuQuestionbar11MasterStyle.normal.background;
		}
			
		QuizLoadSave.LoadInitialColourData();
		
		// Overwrites the earlier timestamp, so BootupTime holds the moment after
		// LoadInitialColourData returns.
		bootupTime = Time.realtimeSinceStartup;
		
		CreateTapjoyCustomEventListenerObject();

		// Copies each inspector-assigned clip into its matching _local field.
		audioMenuSelectClick_SFX_local = audioMenuSelectClick_SFX;
		audioUnlockPuzzle_SFX_local = audioUnlockPuzzle_SFX;
		audioMenuBack_SFX_local = audioMenuBack_SFX;
		audioAnswerClick_SFX_local = audioAnswerClick_SFX;
		audioCorrectAnswer_SFX_local = audioCorrectAnswer_SFX;
		audioUndoGuess_SFX_local = audioUndoGuess_SFX;
		audioGetAHint_SFX_local = audioGetAHint_SFX;
		audioXPTick_SFX_local = audioXPTick_SFX;
		audioLevelUp_SFX_local = audioLevelUp_SFX;
		audioFirework_SFX_local = audioFirework_SFX;
		audioapplause_SFX_local = audioapplause_SFX;
		audioBonusUnveiled_SFX_local = audioBonusUnveiled_SFX;
		audioBadgeMachineRatchet_SFX_local = audioBadgeMachineRatchet_SFX;
		audioBadgeReveal_SFX_local = audioBadgeReveal_SFX;
		audioStorePurchase_SFX_local = audioStorePurchase_SFX;
		audioAchievementClaim_SFX_local = audioAchievementClaim_SFX;
		audioCoinGain_SFX_local = audioCoinGain_SFX;
		audioCoinSpend_SFX_local = audioCoinSpend_SFX;
		audioNewDailyPuzzle_SFX_local = audioCoinGain_SFX;
		audioMultiplayerLevelup_SFX_local = audioMultiplayerLevelup_SFX;
		audioMultiOpponentScored_SFX_local = audioMultiOpponentScored_SFX;
		audioNewDailyPuzzle_SFX_local = audioNewDailyPuzzle_SFX;
		audioNewPuzzleTier_SFX_local = audioNewPuzzleTier_SFX;
		audioFoundAMatch_SFX_local = audioFoundAMatch_SFX;
		audioCountdown_SFX_local = audioCountdown_SFX;
		audioLostMultiplayer_SFX_local = audioLostMultiplayer_SFX;
		audioCompletedLevel_SFX_local = audioCompletedLevel_SFX;
		
		localTransform = transform;

		// Slot k holds the texture named (k + 1)-8circle, so slots 0 to 15 cover 1-8circle through
		// 16-8circle.
		percentPics[0] = Resources.Load(retinaDir + "1-8circle") as Texture2D;
		percentPics[1] = Resources.Load(retinaDir + "2-8circle") as Texture2D;
		percentPics[2] = Resources.Load(retinaDir + "3-8circle") as Texture2D;
		percentPics[3] = Resources.Load(retinaDir + "4-8circle") as Texture2D;
		percentPics[4] = Resources.Load(retinaDir + "5-8circle") as Texture2D;
		percentPics[5] = Resources.Load(retinaDir + "6-8circle") as Texture2D;
		percentPics[6] = Resources.Load(retinaDir + "7-8circle") as Texture2D;
		percentPics[7] = Resources.Load(retinaDir + "8-8circle") as Texture2D;
		percentPics[8] = Resources.Load(retinaDir + "9-8circle") as Texture2D;
		percentPics[9] = Resources.Load(retinaDir + "10-8circle") as Texture2D;
		percentPics[10] = Resources.Load(retinaDir + "11-8circle") as Texture2D;
		percentPics[11] = Resources.Load(retinaDir + "12-8circle") as Texture2D;
		percentPics[12] = Resources.Load(retinaDir + "13-8circle") as Texture2D;
		percentPics[13] = Resources.Load(retinaDir + "14-8circle") as Texture2D;
		percentPics[14] = Resources.Load(retinaDir + "15-8circle") as Texture2D;
		percentPics[15] = Resources.Load(retinaDir + "16-8circle") as Texture2D;
		
		TWEET_AUTOBOT_ON = false;
		
		if (TWEET_AUTOBOT_ON)
		{
			ENABLE_FLURRY = false;
		}
	}			


	public static void TwitterResetLogin ()
	{
		// Clears only the login flag and saves it under "twit"; freeCoinTwitter is left set, so a
		// later login pays no second bonus.
		playerdata.loggedInWithTwitter = false;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("twit");
	}

	public static void TwitterLoggedin ()
	{
		if (false == playerdata.loggedInWithTwitter)
		{
			playerdata.loggedInWithTwitter = true;
		}

		// The login event is logged and "twit" is saved on every call, not only the first.
		FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.LOGIN_Twitter.ToString());
		
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("twit");
		
		// one off bonus for the first login
		if (false == playerdata.freeCoinTwitter)
		{
			// Pays 100 coins once; freeCoinTwitter is set and saved under its own key, so later
			// logins skip this block.
			GivePlayerCoins(100, QuizLanguage.localisedTextArray[1040, (int)QuizLanguage.languageUsed]);
			playerdata.freeCoinTwitter = true;
			QuizLoadSave.SaveIndividualUnityPlayerPrefs("freeCoinTwitter");
		}
	}
}
