/*
 * Runs helper steps for the puzzle screens. Offsets ease toward their targets each frame. Puzzle
 * and multiplayer match starts set shared static state and send analytics events. Fonts shrink
 * until the text fits a box, and tutorial checks test flag pairs. Multiplayer scores add a round
 * score, time left and a difficulty bonus. Most methods read and write the class's shared static
 * fields (currentCategory, currentTheme, currentPuzzle, questionButtonInvisStyle), so their
 * results depend on what other calls left there.
 */
using UnityEngine;

public partial class QuizScript
{
	private void ProcessOffsets()
	{
		// offsetTime grows by every frame's delta, so an offset starts moving once this clock
		// passes its start time.
		offsetTime+=Time.deltaTime;
		for (int z=0; z<NUMOFFSETS; z++)
		{
			if (offsetTime>offsetsStartTime[z])
			{
				if (offsetsPosX[z]!=offsetsTargetPosX[z])
				{
					// Multiplying elapsed time by 3.333 makes the move last 0.3 s. For example,
					// 0.15 s after the start gives frac 0.5, and SmoothStep returns the midpoint.
					// SmoothStep clamps frac above 1, so the value lands exactly on the target,
					// and the inequality test then skips it.
					float frac = (offsetTime - offsetsStartTime[z])*3.333333333f;
					if (frac < 0) frac = 0;
					offsetsPosX[z] = Mathf.SmoothStep(offsetsStartPosX[z], offsetsTargetPosX[z], frac);
				}
				if (offsetsPosY[z]!=offsetsTargetPosY[z])
				{
					float frac = (offsetTime - offsetsStartTime[z])*3.333333333f;
					if (frac < 0) frac = 0;
					offsetsPosY[z] = Mathf.SmoothStep(offsetsStartPosY[z], offsetsTargetPosY[z], frac);
				}
			}
		}
	}

	private Texture2D GetThemePic(QuizData.Category category, QuizData.Theme theme) 
	{
		// The category picks one picture array and the theme, cast to int, indexes into it. Any
		// category not listed here, including the tenth, falls to the default array.
		switch (category)
		{
            case QuizData.Category.GEOGRAPHY_1: return themePics_01_Geography[(int)theme];
            case QuizData.Category.GENERAL_KNOWLEDGE_2: return themePics_02_General[(int)theme];
            case QuizData.Category.LIFESTYLE_3: return themePics_03_Lifestyle[(int)theme];
            case QuizData.Category.LITERATURE_4: return themePics_04_Literature[(int)theme];
            case QuizData.Category.MOVIES_5: return themePics_05_Movies[(int)theme];
            case QuizData.Category.MUSIC_6: return themePics_06_Music[(int)theme];
            case QuizData.Category.SCIENCE_AND_NATURE_7: return themePics_07_ScienceAndNature[(int)theme];
            case QuizData.Category.SPORTS_8: return themePics_08_Sports[(int)theme];
            case QuizData.Category.TOYS_AND_GAMES_9: return themePics_09_Television[(int)theme];
            default: return themePics_10_ToysAndGames[(int)theme];
		}
	}

	/// <summary>
	/// Starts puzzle index i from a standing start. It sets the shared puzzle index and substate to
	/// PLAY, asks for the PLAY_DOPUZZLE state, scales button i+1, rebuilds exits and restarts the
	/// hint timers. After that it sends analytics events, but only for normal puzzles.
	/// </summary>
	private static void SetupAndStartPuzzle(int i)
	{
		currentPuzzle = i;
		SetupPuzzle();

		dopuzzlestate = dopuzzleSubtstate.PLAY;
		SetWantedQuizState(NewQuizState.PLAY_DOPUZZLE);
		PostedTwitterImage = false;
		DoButtonScaleSetup(i+1);
		// Exits are built from the state and substate values just assigned above.
		SetupExits(currentQuizState, currentAuthenticateState, dopuzzlestate);

        hintTutorialTime = 0;
        ResetHintTimer();

		// A daily logs its own start (PLAY_DailyPuzzle, as PLAY_DOPUZZLE is entered), not the
		// category and theme of the last normal puzzle.
		if (doingDailyPuzzles)
		{
			return;
		}

		// Row into the localised text table. The theme names start at row 11, laid out category by
		// category, so category 2 with theme 3 reads row 11 + 2*NUM_THEMES + 3. Column 0 is the
		// text logged.
		int themeTextRow = 11 + ((int)currentCategory)*QuizData.NUM_THEMES + (int)currentTheme;

		// Logged puzzle numbers are 1-based, so index 0 is reported as "1".
		int puzzleNumber = currentPuzzle+1;

		System.Collections.Generic.Dictionary<string, string> flurryParams = new System.Collections.Generic.Dictionary<string, string>();
		flurryParams.Add("Category", currentCategory.ToString());
		flurryParams.Add("Theme", QuizLanguage.localisedTextArray[themeTextRow, 0]);
		flurryParams.Add("Puzzle", puzzleNumber.ToString());
		FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_Play_Puzzle.ToString(), flurryParams);

		System.Collections.Generic.Dictionary<string, string> flurryParams2 = new System.Collections.Generic.Dictionary<string, string>();
		flurryParams2.Add("Theme", QuizLanguage.localisedTextArray[themeTextRow, 0]);
		// A second event per category carries only the theme name. A category with no case here
		// logs nothing.
		switch (currentCategory)
		{
            case QuizData.Category.GEOGRAPHY_1:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_CAT_1_Geography.ToString(), flurryParams2);
				break;
            case QuizData.Category.GENERAL_KNOWLEDGE_2:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_CAT_2_Gen_Knowledge.ToString(), flurryParams2);
				break;
            case QuizData.Category.LIFESTYLE_3:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_CAT_3_LifeStyle.ToString(), flurryParams2);
				break;
            case QuizData.Category.LITERATURE_4:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_CAT_4_Literature.ToString(), flurryParams2);
				break;
            case QuizData.Category.MOVIES_5:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_CAT_5_Movies.ToString(), flurryParams2);
				break;
            case QuizData.Category.MUSIC_6:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_CAT_6_Music.ToString(), flurryParams2);
				break;
            case QuizData.Category.SCIENCE_AND_NATURE_7:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_CAT_7_ScienceAndNature.ToString(), flurryParams2);
				break;
            case QuizData.Category.SPORTS_8:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_CAT_8_Sport.ToString(), flurryParams2);
				break;
            case QuizData.Category.TOYS_AND_GAMES_9:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_CAT_9_ToysAndGames.ToString(), flurryParams2);
				break;
            case QuizData.Category.TV_10:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_CAT_10_Television.ToString(), flurryParams2);
				break;
		}
		
	}

	private bool IsThereARoundLimit()
	{
		// A round limit of -1 for the current level is read as no limit.
		if (QuizScriptNetworking.GetMultiRoundLimit(
			QuizScriptNetworking.NetworkingGetCurrentLevel(currentCategory), 1) != -1)
			return true;
		else 
			return false;	
	}

	/// <summary>
	/// Each tutorial check below is true when its starting flag is set and its completion flag is
	/// not yet set. Most also require a given screen state. The profile one needs flag 18 set and
	/// flag 24 clear on PROFILE_PAGE.
	/// </summary>
	private bool isProfileTutorialOn()
	{
        if ((currentQuizState == NewQuizState.PROFILE_PAGE) && (GetTutorialFlag(18)) && (!GetTutorialFlag(24))) return true;
        
		return false;
	}

	/// <summary>
	/// True only while the first-puzzle finish substate is showing and flag 12 is still clear.
	/// </summary>
	private bool isFinishFirstPuzzleTutorialOn()
	{
		if ((currentQuizState == NewQuizState.PLAY_DOPUZZLE) && (dopuzzlestate == dopuzzleSubtstate.FINISH_PUZZLE) && (!GetTutorialFlag(12)))
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Needs at least one badge token. With zero tokens the badge machine tutorial never triggers,
	/// even if flag 17 is clear.
	/// </summary>
	private static bool isBadgeMachineTutorialOn()
    {
        if ((currentQuizState == NewQuizState.BADGE_MACHINE) && (playerdata.badgeTokens > 0) && (!GetTutorialFlag(17)))
            return true;

		return false;
	}

	/// <summary>
	/// Depends on no screen state, only on flag 0 being set and flag 1 being clear.
	/// </summary>
	private static bool isQuestionNumberTutorialOn()
	{
		if ((GetTutorialFlag(0)) && (!GetTutorialFlag(1)))
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Same state and token test as isBadgeMachineTutorialOn, but it reads flag 29 from the second
	/// flag set.
	/// </summary>
	private static bool isBadgeMachineTutorialOnButNotDone()
    {
        if ((currentQuizState == NewQuizState.BADGE_MACHINE) && (playerdata.badgeTokens>0) && (!GetTutorialFlag2(29)))
            return true;

		return false;
	}
	
	private bool isDailyPuzzleTutorialOn()
    {
        if ((currentQuizState == NewQuizState.PLAY_DAILY_PUZZLE_SELECT) && (GetTutorialFlag(25)) && (!GetTutorialFlag(28)))
			return true;

		return false;
	}

	private bool isMultiplayerTutorialOn()
	{
		if ((currentQuizState == NewQuizState.MULTIPLAY_CATEGORY_SELECT) && (GetTutorialFlag2(0)) && (!GetTutorialFlag2(4)))
			return true;
		
		return false;
	}

	private bool isOptionsTutorialOn()
	{
		if ((currentQuizState == NewQuizState.FRONT_PAGE) && (GetTutorialFlag2(5)) && (!GetTutorialFlag2(9)))
			return true;
		
		return false;
	}

	/// <summary>
	/// True on any screen while tokens are held and flag 12 of the second set is clear.
	/// </summary>
	private bool isBadgeTokenTutorialOn()
	{
		if ((playerdata.badgeTokens>0) && (!GetTutorialFlag2(12)))
			return true;
		
		return false;
	}

	/// <summary>
	/// Base sizes are recomputed each call, with height at 7% of the screen (75.6 px at 1080 high).
	/// The active sizes are reset to them first, so scaling never builds up across frames.
	/// </summary>
	private void DoQuestionButtonScaleIfHintOn(int hint)
	{
		questionButtonHeight = Screen.height*0.07f;
		questionButtonWidthActive = questionButtonWidth;
		questionButtonHeightActive = questionButtonHeight;
		// Pulses only the button whose hint matches hintCheckButton. Hint 0 is never scaled, even
		// when it matches.
		if (hintCheckButton == hint)
		{
			if (hint != 0)
			{
				questionButtonWidthActive *= newsButtonTimer2;
				questionButtonHeightActive *= newsButtonTimer2;
			}
		}
	}

	/// <summary>
	/// Starts at fontSizeQuestions and drops one point at a time until the question's measured
	/// width fits boxSize minus padding. For example, a 300 px box with 20 px padding needs the
	/// width to be at most 280. The style is left at the size that is returned.
	/// </summary>
	private int GetAndScaleFontSize(int questionToFix, float boxSize, float padding)
	{
		questionButtonInvisStyle.fontSize = fontSizeQuestions;
		int newSize = questionButtonInvisStyle.fontSize;
		bool okay = false;
		while (!okay)
		{
			questionButtonInvisStyle.fontSize = newSize;
			Vector2 nameSize = questionButtonInvisStyle.CalcSize(new GUIContent(questionUsed[questionToFix]));
			if (nameSize.x > boxSize-padding)
			{
				newSize--;
			}
			else
			{
				okay = true;
			}
		}
		return newSize;
	}
	
	/// <summary>
	/// Same fitting loop for any heading text, starting from the given font size instead of the
	/// question size.
	/// </summary>
	private static int GetAndScaleHeadingSize(string headingText, float boxSize, float padding, int fontSize)
	{
		questionButtonInvisStyle.fontSize = fontSize;
		int newSize = questionButtonInvisStyle.fontSize;
		bool okay = false;
		while (!okay)
		{
			questionButtonInvisStyle.fontSize = newSize;
			Vector2 nameSize = questionButtonInvisStyle.CalcSize(new GUIContent(headingText));
			if (nameSize.x > boxSize-padding)
			{
				newSize--;
			}
			else
			{
				okay = true;
			}
		}
		return newSize;
	}

	/// <summary>
	/// Handles a theme button press on the multiplayer theme page. It clears the previous match and
	/// logs analytics. It then starts matchmaking only when the theme has puzzle seeds and is
	/// unlocked for multiplayer; otherwise it may open the unlock dialog.
	/// </summary>
	private void DoSetupMultiMatch(int i)
	{
		// The match is cleared before any checks, so an earlier match is dropped even when this
		// press does not start a new one.
		QuizScriptNetworking.NetworkingClearTheMatch(false);

		// This row is built from currentTheme as it stands before the reassignment further down.
		int themeTextRow = 11 + ((int)currentCategory)*QuizData.NUM_THEMES + (int)currentTheme;

		int puzzleNumber = currentPuzzle+1;

		System.Collections.Generic.Dictionary<string, string> flurryParams = new System.Collections.Generic.Dictionary<string, string>();
		flurryParams.Add("Category", currentCategory.ToString());
		flurryParams.Add("Theme", QuizLanguage.localisedTextArray[themeTextRow, 0]);
		flurryParams.Add("Puzzle", puzzleNumber.ToString());
		FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_Multi_Puzzle.ToString(), flurryParams);

		System.Collections.Generic.Dictionary<string, string> flurryParams2 = new System.Collections.Generic.Dictionary<string, string>();
		flurryParams2.Add("Theme", QuizLanguage.localisedTextArray[themeTextRow, 0]);
		switch (currentCategory)
		{
            case QuizData.Category.GEOGRAPHY_1:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_MULTI_CAT_1_Geography.ToString(), flurryParams2);
				break;
            case QuizData.Category.GENERAL_KNOWLEDGE_2:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_MULTI_CAT_2_General_Knowledge.ToString(), flurryParams2);
				break;
            case QuizData.Category.LIFESTYLE_3:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_MULTI_CAT_3_Lifestyle.ToString(), flurryParams2);
				break;
            case QuizData.Category.LITERATURE_4:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_MULTI_CAT_4_Literature.ToString(), flurryParams2);
				break;
            case QuizData.Category.MOVIES_5:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_MULTI_CAT_5_Movies.ToString(), flurryParams2);
				break;
            case QuizData.Category.MUSIC_6:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_MULTI_CAT_6_Music.ToString(), flurryParams2);
				break;
            case QuizData.Category.SCIENCE_AND_NATURE_7:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_MULTI_CAT_7_ScienceAndNature.ToString(), flurryParams2);
				break;
            case QuizData.Category.SPORTS_8:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_MULTI_CAT_8_Sports.ToString(), flurryParams2);
				break;
            case QuizData.Category.TOYS_AND_GAMES_9:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_MULTI_CAT_10_ToysAndGames.ToString(), flurryParams2);
				break;
            case QuizData.Category.TV_10:
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_MULTI_CAT_9_TV.ToString(), flurryParams2);
				break;
		}
		
		// The theme index is the button plus 10 per page, so button 3 on page 1 is theme 13. A
		// null or empty seed array for the current language and category makes the theme unusable.
		bool validSeedsForChoosenTheme = true;
		if (PuzzleSeeds[(int)QuizLanguage.languageUsed, (int)currentCategory, 
			(i+currentThemePage*10)]==null)
			validSeedsForChoosenTheme = false;
		else
			if ((PuzzleSeeds[(int)QuizLanguage.languageUsed, (int)currentCategory, 
			(i+currentThemePage*10)].Length==0))
				validSeedsForChoosenTheme = false;

		bool rightPacksForChoosenTheme = IsPuzzleUnlockedForMulti(currentCategory,
			(i+currentThemePage*10));
			
		// If the seeds are missing but the theme is unlocked, neither branch runs and the press
		// only clears the match and logs.
		if ((validSeedsForChoosenTheme) && (rightPacksForChoosenTheme))
		{
			currentTheme = (QuizData.Theme)(i+currentThemePage*10);
			SetWantedQuizState(NewQuizState.MULTIPLAY_SETUP_MATCHMAKING);
			DoButtonScaleSetup(i+1);
			PlayMenuClickSound();
			wantToUnlockPuzzle = 0;

			QuizScriptNetworking.NetworkingFindMeAMatch();
			multiLeaderboardCategory = currentCategory;
			// A cached leaderboard request for another category is cancelled, so the block below
			// asks again. Pressing again in the same category does not send a second request.
			if (QuizLeaderboards.lastLevelLeaderboard != (QuizLeaderboards.LevelLeaderboard)multiLeaderboardCategory)
				QuizLeaderboards.wantLevelLeaderboards = false;
			
			if (!QuizLeaderboards.wantLevelLeaderboards)
			{
				QuizLeaderboards.wantLevelLeaderboards = true;
				QuizLeaderboards.gotLevelLeaderboards = false;
				QuizLeaderboards.SetWantedMultiLevelLeaderboard((int)multiLeaderboardCategory, 0);
				QuizLeaderboards.lastLevelLeaderboard = (QuizLeaderboards.LevelLeaderboard)multiLeaderboardCategory;
			}
			
			matchmakingDisplayTimer = 0;
		}
		else
			if (!rightPacksForChoosenTheme)
			{
				// Records which theme index needs unlocking so the dialog can show it.
				showUnlockPuzzleDialog = true;
				puzzleNeedingUnlock = i+currentThemePage*10;
				PlayMenuClickSound();
			}
		
	}

	/// <summary>
	/// Difficulty bonus is 0 for easy, 5 for medium and 10 for hard.
	/// </summary>
	private int GetPlayer1DifficultyBonus()
	{
		int difficultyBonus = 0;
		if(QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.MED)
			difficultyBonus = 5; 

		else if(QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.HARD)
			difficultyBonus = 10;

		return difficultyBonus;
	}

	private int GetPlayer1Score()
	{
		// Round score plus time left plus bonus. For example, 40 + 12 + 5 gives 57 on medium.
		int difficultyBonus = GetPlayer1DifficultyBonus();

		return QuizScriptNetworking.GetMultiRoundScore().scoreP1 + 
		 	   QuizScriptNetworking.GetMultiRoundScore().finishtimeLeftP1 +
			   difficultyBonus;
	}

	/// <summary>
	/// Leaves out both the difficulty bonus and the time left.
	/// </summary>
	private int GetPlayer1ScoreWithoutDifficulty()
	{
		return QuizScriptNetworking.GetMultiRoundScore().scoreP1;
	}

	/// <summary>
	/// The opponent's difficulty comes as an integer from room slot 1, where 1 maps to a bonus of 5
	/// and 2 to 10. Any other value gives 0.
	/// </summary>
	private int GetPlayer2DifficultyBonus()
	{
		int difficultyBonus = 0;
		if(QuizScriptNetworking.GetTempPlayerInRoom(1).difficulty == 1)
			difficultyBonus = 5; 
		
		else if(QuizScriptNetworking.GetTempPlayerInRoom(1).difficulty == 2)
			difficultyBonus = 10;

		return difficultyBonus;
	}

	private int GetPlayer2Score()
	{
		int difficultyBonus = GetPlayer2DifficultyBonus();

		return QuizScriptNetworking.GetMultiRoundScore().scoreP2 + 
			   QuizScriptNetworking.GetMultiRoundScore().finishtimeLeftP2 +
			   difficultyBonus;
	}

	/// <summary>
	/// The seed is chosen by the seed index of room player 0, so the generated puzzle depends on
	/// the first player's seed, whoever calls it. The theme and category are the current ones.
	/// </summary>
	public static void GenerateMultiPuzzle(int seedToExamine)
	{
		
		GeneratePuzzleFromRandomSeed(
				PuzzleSeeds[(int)QuizLanguage.languageUsed,(int)currentCategory,(int)currentTheme]
					[QuizScriptNetworking.GetPlayerInRoom(0).seed],
				currentCategory, currentTheme, false, puzzleGenCounter, QuizLanguage.languageUsed, seedToExamine);
	}

	/// <summary>
	/// Draws the Roman numeral for puzzle button 1 to 5 in a square 14% of screen height tall. It
	/// is centred at 18% of screen width, shifted by that button's X offset. Rows sit 0.18 of
	/// screen height apart starting at 0.2, raised by 0.02. Any other button value draws nothing.
	/// </summary>
	private void DoPuzzleButtonText(int button)
	{
		float tempButtonWidth1 = Screen.height * 0.14f;
		questionButtonInvisStyle.fontSize = fontSize2;
		questionButtonInvisStyle.fontStyle = FontStyle.Bold;
		questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
		questionButtonInvisStyle.padding.left = 0;
		float rowRaise = 0.02f;
		GUI.color = colourNormal;
		questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
		switch (button)
		{
			case 1:
				// Button n reads completion index n-1, and its numeral is drawn only while that
				// puzzle is not completed.
				if (!QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][0])
					GUI.Label(new Rect(Screen.width * 0.18f-tempButtonWidth1/2+offsetsPosX[1], 
				                          Screen.height * (0.2f-rowRaise) - tempButtonWidth1/2, 
				                          tempButtonWidth1, tempButtonWidth1), "I", questionButtonInvisStyle);
				break;
			case 2:
				if (!QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][1])
					GUI.Label(new Rect(Screen.width * 0.18f-tempButtonWidth1/2+offsetsPosX[2],
				                          Screen.height * (0.38f-rowRaise) - tempButtonWidth1/2, 
				                          tempButtonWidth1, tempButtonWidth1), "II", questionButtonInvisStyle);
				break;
				
			case 3:
				if (!QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][2])
					GUI.Label(new Rect(Screen.width * 0.18f-tempButtonWidth1/2+offsetsPosX[3], 
				                          Screen.height * (0.56f-rowRaise) - tempButtonWidth1/2, 
					                          tempButtonWidth1, tempButtonWidth1), "III", questionButtonInvisStyle);
				break;
				
			case 4:
				if (!QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][3])
					GUI.Label(new Rect(Screen.width * 0.18f-tempButtonWidth1/2+offsetsPosX[4], 
				                          Screen.height * (0.74f-rowRaise) - tempButtonWidth1/2, 
					                          tempButtonWidth1, tempButtonWidth1), "IV", questionButtonInvisStyle);
				break;
				
			case 5:
				if (!QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][4])
					GUI.Label(new Rect(Screen.width * 0.18f-tempButtonWidth1/2+offsetsPosX[5], 
				                          Screen.height * (0.92f-rowRaise)- tempButtonWidth1/2, 
					                          tempButtonWidth1, tempButtonWidth1), "V", questionButtonInvisStyle);
				break;
	
		}
		
		// The font and style go back to normal weight, but alignment and left padding stay as set
		// above for later users of the style.
		questionButtonInvisStyle.font = QuizLanguage.fontBariol;
		questionButtonInvisStyle.fontStyle = FontStyle.Normal;
	}

	/// <summary>
	/// The multiplayer and normal chest wrappers differ only in the fifth argument passed to
	/// DoRewardChest, true here and false in the normal one.
	/// </summary>
	private void DoMultiRewardChest(float tempButtonWidth1, bool drawUpdate, float stage3time, 
		bool alwaysDo)
	{
		DoRewardChest(tempButtonWidth1, drawUpdate, stage3time, alwaysDo, true, false);
	}

	private void DoNormalRewardChest(float tempButtonWidth1, bool drawUpdate, float stage3time, 
	                               bool alwaysDo)
	{
		DoRewardChest(tempButtonWidth1, drawUpdate, stage3time, alwaysDo, false, false);
	}
}
