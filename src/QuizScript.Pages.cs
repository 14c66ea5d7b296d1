using UnityEngine;

//
// main Quiz script
// the pages: what each screen draws and which of its buttons do what
//

public partial class QuizScript : MonoBehaviour
{
	private void DrawScreen(bool drawUpdate)
	{
		switch (currentQuizState)
		{
		case NewQuizState.FRONT_PAGE:
			DrawFrontPage(drawUpdate);
			break;
		case NewQuizState.PLAY_CATEGORY_SELECT:
			DrawCategorySelect(drawUpdate);
			break;
		case NewQuizState.PLAY_THEME_SELECT:
			DrawThemeSelect(drawUpdate);
			break;
		case NewQuizState.PLAY_PUZZLE_SELECT:
			DrawPuzzleSelect(drawUpdate);
			break;
		case NewQuizState.PLAY_DOPUZZLE:
			DrawPuzzlePage(drawUpdate);
			break;
		case NewQuizState.PLAY_DAILY_PUZZLE_SELECT:
		case NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI:
			DrawDailyPuzzleSelect(drawUpdate);
			break;
		case NewQuizState.UNLOCK_DAILY_PUZZLE:
			DrawUnlockDailyPuzzle(drawUpdate);
			break;
		case NewQuizState.UNLOCK_DAILY_PUZZLE_WITH_VIDEO:
			DrawUnlockDailyPuzzleWithVideo(drawUpdate);
			break;
		case NewQuizState.SHOW_DAILY_PUZZLE_HIGHSCORE:
			DrawDailyPuzzleHighscore(drawUpdate);
			break;
		case NewQuizState.MULTIPLAY_MATCH_SELECT:
		case NewQuizState.MULTIPLAY_CATEGORY_SELECT:
		case NewQuizState.MULTIPLAY_CHALLENGE_SELECT:
		case NewQuizState.MULTIPLAY_THEME_SELECT:
		case NewQuizState.MULTIPLAY_SETUP_MATCHMAKING:
		case NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE:
		case NewQuizState.MULTIPLAY_RESULTS:
		case NewQuizState.MULTIPLAY_RESULTS_DISCONNECT_OPPONENT:
		case NewQuizState.MULTIPLAY_REWARDS:
		case NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT:
		case NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT_INLOBBY:
		case NewQuizState.MULTIPLAY_DISCONNECT_ME:
			DrawMultiplayerScreen(drawUpdate);
			break;
		default:
			// the menu pages (news, store, options, badge machine, profile) pick their own
			DrawMenuScreen(drawUpdate);
			break;
		}
	}

	/// <summary>
	/// One page button in the bar style: its bar and text on the drawing pass, its press on the
	/// input pass once the page has settled. The slot is the one SetupOffsets animates for it.
	/// </summary>
	private bool PageButton(float posX, float posY, float buttonWidth, float buttonHeight, int slot, string text, Color colour, bool drawUpdate)
	{
		if (drawUpdate)
		{
			GUI.color = colour;
			DrawButtonScale(posX, posY, buttonWidth, buttonHeight, slot);
			questionButtonInvisStyle.fontSize = fontSize3;
			questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
			FadeText(slot);
			DrawButtonText(posX, posY, buttonWidth, buttonHeight, slot, text);
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
			return false;
		}
		return wantedQuizState == currentQuizState && ButtonPressedAndInstantScale(posX, posY, buttonWidth, buttonHeight, slot);
	}

	/// <summary>
	/// A picture button with an optional caption under it, pressed on the input pass.
	/// </summary>
	private bool PictureButton(float posX, float posY, float size, Texture picture, string caption, bool drawUpdate)
	{
		Rect rect = new Rect(Screen.width * posX - size / 2, Screen.height * posY - size / 2, size, size);
		if (drawUpdate)
		{
			GUI.color = colourNormal;
			GUI.DrawTexture(rect, picture);
			if (caption != string.Empty)
			{
				questionButtonInvisStyle.fontSize = fontSize3;
				questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
				GUI.Label(new Rect(rect.x, rect.y + size, size, size / 2), caption, questionButtonInvisStyle);
				ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
			}
			return false;
		}
		// the caption is part of the button
		rect.height = caption != string.Empty ? size * 1.5f : size;
		return wantedQuizState == currentQuizState && GUI.Button(rect, string.Empty, questionButtonInvisStyle);
	}

	private static string ThemeName(QuizData.Category category, int theme)
	{
		// 20 rows per category from row 11, as SetupAndStartPuzzle reads them
		return QuizLanguage.localisedTextArray[(int)QuizLanguage.textId.TEXTID_THEME_NAME_CAT1_TIER1 + (int)category * QuizData.NUM_THEMES + theme, (int)QuizLanguage.languageUsed];
	}

	//========================================  FRONT PAGE  =====================================

	/// <summary>
	/// The ways in: profile at the top (slot 1), play, daily puzzles and multiplayer (slots 4 to 6),
	/// beside the bottom bar (slot 29).
	/// </summary>
	private void DrawFrontPage(bool drawUpdate)
	{
		// SetWantedQuizState turns the front page into the tutorial until stage 3 is done, so
		// reaching it ends the tutorial.
		if (HasTutorialStage3BeenCompleted() && !HasTutorialBeenCompleted())
		{
			SetTutorialFlag(16);
		}

		DrawHeadingAndBackButton("WORD QUIZ", NewQuizState.NONE, drawUpdate);

		float barWidth = Screen.width * 0.8f;
		float barHeight = Screen.height * 0.1f;
		// the notification ask and the quit prompt sit over the page and take its taps
		bool buttonsOn = drawUpdate || !((HasTutorialBeenCompleted() && !playerdata.notificationsAsk) || CanIShowQuitButtons());
		if (buttonsOn && PageButton(0.5f, 0.17f, barWidth, barHeight * 0.8f, 1, "PROFILE", colourLevel4, drawUpdate))
		{
			SetWantedQuizState(NewQuizState.PROFILE_PAGE);
			PlayMenuClickSound();
		}
		else if (buttonsOn && PageButton(0.5f, 0.35f, barWidth, barHeight, 4, "PLAY", colourPlayButton, drawUpdate))
		{
			doingDailyPuzzles = false;
			SetWantedQuizState(NewQuizState.PLAY_CATEGORY_SELECT);
			PlayMenuClickSound();
		}
		else if (buttonsOn && PageButton(0.5f, 0.5f, barWidth, barHeight, 5, QuizLanguage.localisedTextArray[212, (int)QuizLanguage.languageUsed], colourDailyButton, drawUpdate))
		{
			// the list opens on the week of today's daily puzzle (7 a week from puzzle 1)
			maxWeek = todaysDailyPuzzle > 0 ? (todaysDailyPuzzle - 1) / 7 : 0;
			currentWeek = maxWeek;
			QuizLoadSave.LoadAllDailyPuzzles(currentWeek * 7 + 1, currentWeek * 7 + 8);
			SetWantedQuizState(NewQuizState.PLAY_DAILY_PUZZLE_SELECT);
			// the daily puzzles' tutorial starts with the first visit (isDailyPuzzleTutorialOn)
			SetTutorialFlag(25);
			PlayMenuClickSound();
		}
		else if (buttonsOn && PageButton(0.5f, 0.65f, barWidth, barHeight, 6, "MULTIPLAYER", colourLevel4, drawUpdate))
		{
			doingDailyPuzzles = false;
			SetWantedQuizState(NewQuizState.MULTIPLAY_MATCH_SELECT);
			PlayMenuClickSound();
		}
		// titles and levels gained since the player last looked at them, on the profile button
		DrawNewsMarker(new Rect(Screen.width * 0.5f - barWidth / 2, Screen.height * 0.17f - barHeight * 0.4f, barWidth, barHeight * 0.8f), playerdata.newsTitlesGained + playerdata.newsLevelsGained, drawUpdate);

		DoBottomStatusBar(drawUpdate);
	}

	//========================================  CATEGORY, THEME, PUZZLE  =====================================

	private void DrawCategorySelect(bool drawUpdate)
	{
		DrawHeadingAndBackButton("PLAY", NewQuizState.FRONT_PAGE, drawUpdate);

		float barWidth = Screen.width * 0.9f;
		float barHeight = Screen.height * 0.07f;
		float picSize = Screen.height * 0.06f;
		for (int c = 0; c < (int)QuizData.Category.MAX; c++)
		{
			float posY = 0.15f + c * 0.08f;
			if (drawUpdate)
			{
				GUI.color = colourNormal;
				GUI.DrawTexture(new Rect(Screen.width * 0.12f - picSize / 2 + offsetsPosX[c + 1], Screen.height * posY - picSize / 2, picSize, picSize), categoryPics[c]);
			}
			if (PageButton(0.5f, posY, barWidth, barHeight, c + 1, QuizLanguage.localisedTextArray[c, (int)QuizLanguage.languageUsed], colourLevel4, drawUpdate))
			{
				currentCategory = (QuizData.Category)c;
				currentThemePage = 0;
				SetWantedQuizState(NewQuizState.PLAY_THEME_SELECT);
				PlayMenuClickSound();
			}
		}
	}

	/// <summary>
	/// Ten themes to a page (currentThemePage), each with its picture and how much of it is done;
	/// a tier not bought shows its lock and leads to the tier store.
	/// </summary>
	private void DrawThemeSelect(bool drawUpdate)
	{
		DrawHeadingAndBackButton(QuizLanguage.localisedTextArray[(int)currentCategory, (int)QuizLanguage.languageUsed], NewQuizState.PLAY_CATEGORY_SELECT, drawUpdate);

		float barWidth = Screen.width * 0.9f;
		float barHeight = Screen.height * 0.07f;
		float picSize = Screen.height * 0.06f;
		for (int i = 0; i < 10; i++)
		{
			int theme = currentThemePage * 10 + i;
			if (theme >= (int)QuizData.Theme.MAX)
				break;

			float posY = 0.15f + i * 0.08f;
			bool unlocked = isTierUnlocked((QuizData.Theme)theme);
			if (drawUpdate)
			{
				GUI.color = colourNormal;
				GUI.DrawTexture(new Rect(Screen.width * 0.12f - picSize / 2 + offsetsPosX[i + 1], Screen.height * posY - picSize / 2, picSize, picSize), GetThemePic(currentCategory, (QuizData.Theme)theme));
			}
			if (PageButton(0.5f, posY, barWidth, barHeight, i + 1, ThemeName(currentCategory, theme), unlocked ? colourLevel4 : colourPuzzleLocked, drawUpdate))
			{
				if (unlocked)
				{
					currentTheme = (QuizData.Theme)theme;
					SetWantedQuizState(NewQuizState.PLAY_PUZZLE_SELECT);
				}
				else if (canTierBePurchased((QuizData.Theme)theme))
				{
					SetWantedQuizState(NewQuizState.STORE_TIER);
				}
				PlayMenuClickSound();
			}
			if (drawUpdate)
			{
				Rect state = new Rect(Screen.width * 0.85f - picSize / 2 + offsetsPosX[i + 1], Screen.height * posY - picSize / 2, picSize, picSize);
				GUI.color = colourNormal;
				if (!unlocked)
				{
					GUI.DrawTexture(state, uiPics[4]);
				}
				else
				{
					questionButtonInvisStyle.fontSize = fontSize4_smallest;
					GUI.Label(state, CalculateThemeCompletePercent(theme) + "%", questionButtonInvisStyle);
					ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
				}
			}
		}

		DrawThemePageArrows(drawUpdate);
	}

	/// <summary>
	/// The arrows that turn the pages of themes.
	/// </summary>
	private void DrawThemePageArrows(bool drawUpdate)
	{
		float arrowSize = Screen.height * 0.06f;
		if (currentThemePage > 0 && PictureButton(0.15f, 0.95f, arrowSize, uiPics[29], string.Empty, drawUpdate))
		{
			currentThemePage--;
			PlayMenuClickSound();
		}
		if ((currentThemePage + 1) * 10 < (int)QuizData.Theme.MAX && PictureButton(0.85f, 0.95f, arrowSize, uiPics[30], string.Empty, drawUpdate))
		{
			currentThemePage++;
			PlayMenuClickSound();
		}
	}

	/// <summary>
	/// Puzzle 1 of a theme is open from the start; the others open through UnlockNormalPuzzle's
	/// bits or the unlocked table.
	/// </summary>
	private static bool IsNormalPuzzleLocked(int puzzle)
	{
		return !QuizData.PuzzleUnLocked[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][puzzle]
			&& !CheckIfNormalPuzzleUnlocked((int)currentCategory, (int)currentTheme, puzzle);
	}

	private void DrawPuzzleSelect(bool drawUpdate)
	{
		// a puzzle just unlocked below starts at once
		if (wantToStartPuzzle)
		{
			wantToStartPuzzle = false;
			SetupAndStartPuzzle(wantToStartPuzzleUnlocked);
		}

		DrawHeadingAndBackButton(ThemeName(currentCategory, (int)currentTheme), NewQuizState.PLAY_THEME_SELECT, drawUpdate);

		float barWidth = Screen.width * 0.9f;
		float barHeight = Screen.height * 0.14f;
		float picSize = Screen.height * 0.06f;
		for (int p = 0; p < QuizData.NUM_PUZZLES; p++)
		{
			// the rows DoPuzzleButtonText draws its numerals on
			float posY = 0.18f + p * 0.18f;
			bool locked = IsNormalPuzzleLocked(p);
			bool completed = QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][p];
			if (drawUpdate)
			{
				GUI.color = completed ? colourCompletedPuzzle : (locked ? colourPuzzleLocked : colourLevel4);
				DrawButtonScale(0.5f, posY, barWidth, barHeight, p + 1);
				DoPuzzleButtonText(p + 1);
				Rect state = new Rect(Screen.width * 0.8f - picSize / 2 + offsetsPosX[p + 1], Screen.height * posY - picSize / 2, picSize, picSize);
				GUI.color = colourNormal;
				if (locked)
				{
					GUI.DrawTexture(state, uiPics[4]);
				}
				else if (completed)
				{
					GUI.DrawTexture(state, uiPics[34]);
				}
				else
				{
					GUI.Label(state, CalculatePuzzleCompletePercent(p) + "%", questionButtonInvisStyle);
				}
				ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
			}
			else if (wantedQuizState == currentQuizState && !unlockingAPuzzle() && ButtonPressedAndInstantScale(0.5f, posY, barWidth, barHeight, p + 1))
			{
				PlayMenuClickSound();
				if (locked)
				{
					wantToUnlockPuzzle = p;
					wantToUnlockStage = WantToUnlockState.MAIN;
				}
				else
				{
					SetupAndStartPuzzle(p);
				}
			}
		}

		if (unlockingAPuzzle())
		{
			DrawUnlockPuzzleChoice(drawUpdate);
		}
	}

	/// <summary>
	/// The choice for a locked puzzle (wantToUnlockPuzzle): its price in coins, or a video.
	/// A puzzle costs 50 coins, the unit GetMultiUnlockCost charges.
	/// </summary>
	private void DrawUnlockPuzzleChoice(bool drawUpdate)
	{
		int cost = 50;
		float panelWidth = Screen.width * 0.8f;
		float panelHeight = Screen.height * 0.4f;
		float picSize = Screen.height * 0.08f;
		if (drawUpdate)
		{
			GUI.color = colourLevel4;
			GUI.Label(new Rect(Screen.width * 0.5f - panelWidth / 2, Screen.height * 0.5f - panelHeight / 2, panelWidth, panelHeight), string.Empty, menuQuestionbar11Style);
		}

		switch (wantToUnlockStage)
		{
		case WantToUnlockState.MAIN:
			if (PictureButton(0.3f, 0.45f, picSize, uiPics[14], cost + string.Empty, drawUpdate))
			{
				wantToUnlockStage = WantToUnlockState.COINS;
				PlayMenuClickSound();
			}
			else if (QuizAds.isAdAvailable() && PictureButton(0.7f, 0.45f, picSize, uiPics[15], string.Empty, drawUpdate))
			{
				QuizAds.SetupNewVCAd();
				wantToUnlockStage = WantToUnlockState.AD;
				PlayMenuClickSound();
			}
			else if (PageButton(0.5f, 0.62f, panelWidth * 0.5f, picSize * 0.8f, 0, QuizLanguage.localisedTextArray[649, (int)QuizLanguage.languageUsed], colourLevel2, drawUpdate))
			{
				wantToUnlockPuzzle = 0;
				PlayBackMenuClickSound();
			}
			break;
		case WantToUnlockState.COINS:
		case WantToUnlockState.FAIL:
			if (drawUpdate)
			{
				GUI.color = colourNormal;
				GUI.DrawTexture(new Rect(Screen.width * 0.3f - picSize / 2, Screen.height * 0.42f - picSize / 2, picSize, picSize), uiPics[14]);
				questionButtonInvisStyle.fontSize = fontSize2;
				GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.42f - picSize / 2, Screen.width * 0.3f, picSize), cost + " / " + playerdata.coins, questionButtonInvisStyle);
				ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
			}
			// too few coins leaves the puzzle locked and the coins as they were
			if (wantToUnlockStage == WantToUnlockState.COINS && PageButton(0.3f, 0.6f, panelWidth * 0.4f, picSize * 0.8f, 0, QuizLanguage.localisedTextArray[650, (int)QuizLanguage.languageUsed], colourGreenButton, drawUpdate))
			{
				if (playerdata.coins >= cost)
				{
					RemovePlayerCoins(cost, string.Empty);
					UnlockNormalPuzzle(currentCategory, currentTheme, wantToUnlockPuzzle);
					PlayPuzzleUnlockPuzzleSound();
					wantToUnlockStage = WantToUnlockState.UNLOCK_SUCCESS;
				}
				else
				{
					PlayBackMenuClickSound();
					wantToUnlockStage = WantToUnlockState.FAIL;
				}
			}
			else if (PageButton(0.7f, 0.6f, panelWidth * 0.4f, picSize * 0.8f, 0, QuizLanguage.localisedTextArray[649, (int)QuizLanguage.languageUsed], colourLevel2, drawUpdate))
			{
				wantToUnlockStage = WantToUnlockState.MAIN;
				PlayBackMenuClickSound();
			}
			break;
		case WantToUnlockState.AD:
			if (drawUpdate)
			{
				GUI.color = colourNormal;
				GUI.DrawTexture(new Rect(Screen.width * 0.5f - picSize / 2, Screen.height * 0.45f - picSize / 2, picSize, picSize), uiPics[15]);
				if (QuizAds.DidVCAdSucceed())
				{
					QuizAds.ResetViewAdSuccess();
					FlagVideoviewEvent("Video_Puzzle");
					UnlockNormalPuzzle(currentCategory, currentTheme, wantToUnlockPuzzle);
					PlayPuzzleUnlockPuzzleSound();
					wantToUnlockStage = WantToUnlockState.UNLOCK_SUCCESS;
				}
				else if (QuizAds.DidVCAdFail())
				{
					QuizAds.ResetViewAdFailed();
					wantToUnlockStage = WantToUnlockState.FAIL;
				}
			}
			break;
		case WantToUnlockState.UNLOCK_SUCCESS:
			if (drawUpdate)
			{
				wantToStartPuzzle = true;
				wantToStartPuzzleUnlocked = wantToUnlockPuzzle;
				wantToUnlockPuzzle = 0;
			}
			break;
		}
	}

	//========================================  THE PUZZLE  =====================================

	private static bool IsAnswerUsed(int answer)
	{
		// a match and a generated daily are built by the generator
		if (QuizScriptNetworking.DoingMultiplayerMatch() || (doingDailyPuzzles && isThisDailyPuzzleAMulti(activeDailyPuzzle)))
			return immediatePuzzleAnswerUsed[answer];
		if (doingDailyPuzzles)
			return QuizData.DailyPuzzleAnswerUsed[(int)QuizLanguage.languageUsed, activeDailyPuzzle, answer];
		return QuizData.PuzzleAnswerUsed[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][answer];
	}

	private static bool IsAnswerAnswered(int answer)
	{
		// a match and a generated daily are built by the generator
		if (QuizScriptNetworking.DoingMultiplayerMatch() || (doingDailyPuzzles && isThisDailyPuzzleAMulti(activeDailyPuzzle)))
			return immediatePuzzleAnswerAnswered[answer];
		if (doingDailyPuzzles)
			return QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, answer];
		return QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][answer];
	}

	/// <summary>
	/// The tutorial puzzle's messages that wait for a tap: the intro (flags 0 and 1), the offer of
	/// help once the first word is found (flag 4) and the end of the tutorial puzzle (flag 10).
	/// </summary>
	private static bool IsTutorialMessageOn()
	{
		if (!doingDailyPuzzles || HasTutorialStage2BeenCompleted())
			return false;
		return !GetTutorialFlag(0) || !GetTutorialFlag(1)
			|| (HasTutorialStage1BeenCompleted() && !GetTutorialFlag(4))
			|| (GetTutorialFlag(7) && !HasTutorialStage2BeenCompleted());
	}

	private void AdvanceTutorial()
	{
		tutorialTimer = 0;
		if (!GetTutorialFlag(0))
		{
			SetTutorialFlag(0);
		}
		else if (!GetTutorialFlag(1))
		{
			SetTutorialFlag(1);
		}
		else if (HasTutorialStage1BeenCompleted() && !GetTutorialFlag(4))
		{
			// stage 2 plays the same puzzle with two words open (SetupPuzzle)
			SetTutorialFlag(4);
			SetupPuzzle();
		}
		else
		{
			// stage 3 is a puzzle of the player's choosing: FRONT_PAGE leads to category select
			SetTutorialFlag(10);
			doingDailyPuzzles = false;
			SetWantedQuizState(NewQuizState.FRONT_PAGE);
		}
	}

	private void DrawPuzzlePage(bool drawUpdate)
	{
		string title = ThemeName(currentCategory, (int)currentTheme);
		NewQuizState backState = NewQuizState.PLAY_PUZZLE_SELECT;
		if (doingDailyPuzzles)
		{
			title = QuizLanguage.localisedTextArray[GetDailyTextId(activeDailyPuzzle), (int)QuizLanguage.languageUsed];
			// until the tutorial puzzle is done, leaving it starts it again (SetWantedQuizState)
			backState = HasTutorialStage2BeenCompleted() ? NewQuizState.PLAY_DAILY_PUZZLE_SELECT : NewQuizState.FRONT_PAGE;
		}

		switch (dopuzzlestate)
		{
		case dopuzzleSubtstate.PLAY:
			DrawPuzzlePlay(drawUpdate);
			break;
		case dopuzzleSubtstate.HINT:
		case dopuzzleSubtstate.HINT_FB:
			DrawPuzzleHint(drawUpdate);
			break;
		case dopuzzleSubtstate.HINT_NORMAL_COINS:
		case dopuzzleSubtstate.HINT_NORMAL_VIDEO:
			// these close back to the hint choice, not out of the puzzle
			backState = NewQuizState.NONE;
			DrawPuzzleHint(drawUpdate);
			break;
		case dopuzzleSubtstate.FINISH_PUZZLE:
			DrawPuzzleFinish(drawUpdate);
			break;
		case dopuzzleSubtstate.SHOW_AWARD_SCREEN:
		case dopuzzleSubtstate.SHOW_AWARD_SCREEN_POSTING:
		case dopuzzleSubtstate.SHOW_AWARD_SCREEN_POSTING_TWITTERLOGIN:
			ShowAwardScreen(drawUpdate, false, 0);
			break;
		}

		// after the page's own buttons, as the finish page takes a tap anywhere as back
		DrawHeadingAndBackButton(title, backState, drawUpdate);
		if (doingDailyPuzzles && HasTutorialBeenCompleted() && drawUpdate)
		{
			questionButtonInvisStyle.fontSize = fontSize3;
			GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.02f + offsetsPosY[0], Screen.width * 0.3f, Screen.height * 0.06f), System.Math.Round(dailyPuzzleTimer, 1) + "s", questionButtonInvisStyle);
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
		}

		// leaving from the finish or award page, the next puzzle starts at play again
		if (wantedQuizState != NewQuizState.PLAY_DOPUZZLE && dopuzzlestate >= dopuzzleSubtstate.FINISH_PUZZLE && dopuzzlestate <= dopuzzleSubtstate.SHOW_AWARD_SCREEN_POSTING_TWITTERLOGIN)
		{
			dopuzzlestate = dopuzzleSubtstate.PLAY;
		}
	}

	/// <summary>
	/// The clues (slots 1 to 7), the word being built in the centre (slot 28, tap to undo) and the
	/// fragments (slots 8 to 27). Tapping an open clue asks for a hint on it.
	/// </summary>
	private void DrawPuzzlePlay(bool drawUpdate)
	{
		bool settled = wantedQuizState == currentQuizState;
		if (drawUpdate)
		{
			// a found word stays lit for a second, then a finished puzzle goes to its finish page
			if (correctAnswerTimer > 0)
			{
				correctAnswerTimer -= Time.deltaTime;
			}
			else if (puzzleCompleted && settled)
			{
				DoPuzzleCompleted();
				if (!doingDailyPuzzles)
				{
					// the first real puzzle finished ends tutorial stage 3
					SetTutorialFlag(11);
				}
				return;
			}
		}

		int clues = 0;
		for (int i = 0; i < QuizData.NUM_ANSWERS; i++)
		{
			if (IsAnswerUsed(i))
				clues++;
		}

		questionButtonWidth = Screen.width * 0.9f;
		// the idle-hint prompt: once the hint tutorial is done, a player stuck for HINT_APPEAR_TIME
		// sees the first open clue pulse (by its slot, from 1)
		hintCheckButton = CanShowHintCheck() ? 0 : -1;
		for (int k = 0; k < clues && k < QuizData.ANSWERS_USED; k++)
		{
			int answer = questions[k];
			bool answered = IsAnswerAnswered(answer);
			if (hintCheckButton == 0 && !answered)
			{
				hintCheckButton = k + 1;
				SetTutorialFlag((int)TutorialStage3.HINTCHECK);
			}
			DoQuestionButtonScaleIfHintOn(k + 1);
			Rect bar = new Rect(Screen.width * 0.5f - questionButtonWidthActive / 2 + offsetsPosX[k + 1], Screen.height * (0.14f + k * 0.07f) - questionButtonHeightActive * 0.45f, questionButtonWidthActive, questionButtonHeightActive * 0.9f);
			if (drawUpdate)
			{
				GUI.color = answered ? colourCompletedPuzzle : colourLevel4;
				GUI.Label(bar, string.Empty, menuQuestionbar11Style);
				FadeText(k + 1);
				questionButtonInvisStyle.fontSize = GetAndScaleFontSize(k, bar.width * 0.7f, 10);
				questionButtonInvisStyle.alignment = TextAnchor.MiddleLeft;
				questionButtonInvisStyle.padding.left = 10;
				GUI.Label(new Rect(bar.x, bar.y, bar.width * 0.7f, bar.height), questionUsed[k], questionButtonInvisStyle);
				// the word once found, until then the number of its letters
				questionButtonInvisStyle.alignment = TextAnchor.MiddleRight;
				questionButtonInvisStyle.padding.right = 10;
				GUI.Label(new Rect(bar.x + bar.width * 0.7f, bar.y, bar.width * 0.3f, bar.height), answered ? wordAnswerWithSpaces[answer] : wordAnswerNoSpaces[answer].Length + string.Empty, questionButtonInvisStyle);
				ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
			}
			// in a match the hints stop at the match's limit
			else if (settled && !answered && !puzzleCompleted && CanDoHints() && (!QuizScriptNetworking.DoingMultiplayerMatch() || QuizScriptNetworking.GetCurrentMultiHints() < GetMultiHintLimit()) && GUI.Button(bar, string.Empty, questionButtonInvisStyle))
			{
				currentHintWanted = answer;
				dopuzzlestate = dopuzzleSubtstate.HINT;
				// the hint tutorial's step: tap the question you want help with
				SetTutorialFlag(5);
				PlayMenuClickSound();
			}
		}

		float rowHeight = Screen.height * 0.05f;
		float centreWidth = Screen.width * 0.6f;
		Rect centre = new Rect(Screen.width * 0.4f - centreWidth / 2 + offsetsPosX[28], Screen.height * 0.66f - rowHeight / 2, centreWidth, rowHeight);
		if (drawUpdate)
		{
			GUI.color = colourLevel2;
			GUI.Label(centre, string.Empty, menuQuestionbar11Style);
			GUI.color = colourNormal;
			GUI.DrawTexture(new Rect(centre.x + centre.width - rowHeight, centre.y, rowHeight, rowHeight), uiPics[35]);
			questionButtonInvisStyle.fontSize = fontSize2;
			GUI.Label(centre, currentAnswer, questionButtonInvisStyle);
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
		}
		else if (settled && CanCentreBePressed() && currentAnswerList.Count > 0 && GUI.Button(centre, string.Empty, questionButtonInvisStyle))
		{
			RemoveLastSplit();
			PlayUndoSound();
		}

		float fragmentWidth = Screen.width * 0.22f;
		for (int j = 0; j < lettersSplits.Length; j++)
		{
			if (lettersSelected[j] || string.IsNullOrEmpty(lettersSplits[j]))
				continue;

			Rect fragment = new Rect(Screen.width * (0.14f + (j % 4) * 0.24f) - fragmentWidth / 2 + offsetsPosX[8 + j], Screen.height * (0.72f + (j / 4) * 0.055f) - rowHeight / 2, fragmentWidth, rowHeight);
			if (drawUpdate)
			{
				// a hint lights the fragments of its word
				GUI.color = lettersHintHighlight[j] ? colourLevelHighlight : colourLevel4;
				GUI.Label(fragment, string.Empty, menuQuestionbar11Style);
				FadeText(8 + j);
				questionButtonInvisStyle.fontSize = fontSize2;
				GUI.Label(fragment, lettersSplits[j], questionButtonInvisStyle);
				ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
			}
			else if (settled && !puzzleCompleted && CanLettersBePressed() && GUI.Button(fragment, string.Empty, questionButtonInvisStyle))
			{
				lettersSelected[j] = true;
				PlayAnswerGuessSound();
				DoAnswerGuess(j);
			}
		}

		if (IsTutorialMessageOn())
		{
			Rect next = new Rect(Screen.width * 0.85f - Screen.width * 0.1f, Screen.height * 0.66f - rowHeight / 2, Screen.width * 0.2f, rowHeight);
			if (drawUpdate)
			{
				GUI.color = colourGreenButton;
				GUI.Label(next, string.Empty, menuQuestionbar11Style);
				GUI.color = colourNormal;
				GUI.Label(next, "NEXT", questionButtonInvisStyle);
			}
			else if (settled && CanTutorialBeAdvanced() && GUI.Button(next, string.Empty, questionButtonInvisStyle))
			{
				PlayMenuClickSound();
				AdvanceTutorial();
			}
		}
	}

	/// <summary>
	/// The clue in currentHintWanted as DoPuzzleHint takes it: a match and a generated daily count
	/// only their included answers, so there it is the clue's place.
	/// </summary>
	private static int GetHintQuestion()
	{
		if (QuizScriptNetworking.DoingMultiplayerMatch() || (doingDailyPuzzles && isThisDailyPuzzleAMulti(activeDailyPuzzle)))
			return System.Array.IndexOf(questions, currentHintWanted);
		return currentHintWanted;
	}

	/// <summary>
	/// Help with the clue in currentHintWanted: GetCurrentHintCost coins, a video, or asking
	/// friends through a share. The coins and the video end in DoPuzzleHint.
	/// </summary>
	private void DrawPuzzleHint(bool drawUpdate)
	{
		int cost = GetCurrentHintCost();
		float picSize = Screen.height * 0.1f;
		if (drawUpdate)
		{
			string clue = string.Empty;
			for (int k = 0; k < questions.Length; k++)
			{
				if (questions[k] == currentHintWanted)
				{
					clue = questionUsed[k];
					break;
				}
			}
			GUI.color = colourLevel4;
			GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.25f, Screen.width * 0.9f, Screen.height * 0.1f), string.Empty, menuQuestionbar11Style);
			GUI.color = colourNormal;
			questionButtonInvisStyle.fontSize = fontSize2;
			GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.25f, Screen.width * 0.9f, Screen.height * 0.1f), clue, questionButtonInvisStyle);
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
		}

		switch (dopuzzlestate)
		{
		case dopuzzleSubtstate.HINT:
			if (PictureButton(0.25f, 0.5f, picSize, uiPics[14], cost + string.Empty, drawUpdate))
			{
				dopuzzlestate = dopuzzleSubtstate.HINT_NORMAL_COINS;
				PlayMenuClickSound();
			}
			else if (QuizAds.isAdAvailable() && PictureButton(0.5f, 0.5f, picSize, uiPics[15], string.Empty, drawUpdate))
			{
				QuizAds.SetupNewVCAd();
				dopuzzlestate = dopuzzleSubtstate.HINT_NORMAL_VIDEO;
				PlayMenuClickSound();
			}
			else if (PictureButton(0.75f, 0.5f, picSize, uiPics[9], string.Empty, drawUpdate))
			{
				dopuzzlestate = dopuzzleSubtstate.HINT_FB;
				donePostMessage = false;
				PostNativeShareHint(Screen.width, Screen.height);
				PlayMenuClickSound();
			}
			break;
		case dopuzzleSubtstate.HINT_NORMAL_COINS:
			if (drawUpdate)
			{
				GUI.color = colourNormal;
				GUI.DrawTexture(new Rect(Screen.width * 0.3f - picSize / 2, Screen.height * 0.45f - picSize / 2, picSize, picSize), uiPics[14]);
				questionButtonInvisStyle.fontSize = fontSize2;
				GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.45f - picSize / 2, Screen.width * 0.3f, picSize), cost + " / " + playerdata.coins, questionButtonInvisStyle);
				ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
			}
			if (PageButton(0.3f, 0.6f, Screen.width * 0.35f, picSize * 0.6f, 0, QuizLanguage.localisedTextArray[650, (int)QuizLanguage.languageUsed], colourGreenButton, drawUpdate))
			{
				// with too few coins the hint is refused and the choice shows again
				if (playerdata.coins >= cost)
				{
					RemovePlayerCoins(cost, string.Empty);
					playerdata.numHintsUsed++;
					QuizAchivements.IncrementAchivements(QuizAchivements.achivementType.Hints_Used, 1);
					DoFlurryHintEvent();
					DoPuzzleHint(GetHintQuestion());
					SetTutorialFlag(6);
					dopuzzlestate = dopuzzleSubtstate.PLAY;
				}
				else
				{
					PlayBackMenuClickSound();
					dopuzzlestate = dopuzzleSubtstate.HINT;
				}
			}
			else if (PageButton(0.7f, 0.6f, Screen.width * 0.35f, picSize * 0.6f, 0, QuizLanguage.localisedTextArray[649, (int)QuizLanguage.languageUsed], colourLevel2, drawUpdate))
			{
				dopuzzlestate = dopuzzleSubtstate.HINT;
				PlayBackMenuClickSound();
			}
			break;
		case dopuzzleSubtstate.HINT_NORMAL_VIDEO:
			if (drawUpdate)
			{
				GUI.color = colourNormal;
				GUI.DrawTexture(new Rect(Screen.width * 0.5f - picSize / 2, Screen.height * 0.5f - picSize / 2, picSize, picSize), uiPics[15]);
				if (QuizAds.DidVCAdSucceed())
				{
					DoHintAdsSuccess();
					SetTutorialFlag(6);
				}
				else if (QuizAds.DidVCAdFail())
				{
					QuizAds.ResetViewAdFailed();
					dopuzzlestate = dopuzzleSubtstate.HINT;
				}
			}
			break;
		case dopuzzleSubtstate.HINT_FB:
			if (drawUpdate)
			{
				GUI.color = colourNormal;
				GUI.DrawTexture(new Rect(Screen.width * 0.5f - picSize / 2, Screen.height * 0.5f - picSize / 2, picSize, picSize), uiPics[9]);
			}
			break;
		}
	}

	/// <summary>
	/// What the puzzle gave (GenerateRewards, once per puzzle) and the reward chest; once the chest
	/// has been given out the award page follows. A tap anywhere else goes back.
	/// </summary>
	private void DrawPuzzleFinish(bool drawUpdate)
	{
		if (drawUpdate && !doneRewardsGiven)
		{
			int xp;
			int coins;
			GenerateRewards(themeCompleted, out xp, out coins);
			GiveXpReward(xp);
			xpGivenOut = xp;
			xpReward = xp;
			coinsReward = coins;
			doneRewardsGiven = true;
			rewardState = RewardState.WAIT_FOR_PRESS;
			hasRewardBeenGiven = false;
			SetVoteRewardSequence(false);
			PlayFireworkSound();
		}

		if (drawUpdate)
		{
			float picSize = Screen.height * 0.08f;
			GUI.color = colourNormal;
			questionButtonInvisStyle.fontSize = fontSize2;
			GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.2f, Screen.width * 0.8f, picSize), "+" + xpGivenOut + " XP", questionButtonInvisStyle);
			GUI.DrawTexture(new Rect(Screen.width * 0.4f - picSize / 2, Screen.height * 0.32f, picSize, picSize), uiPics[14]);
			GUI.Label(new Rect(Screen.width * 0.5f, Screen.height * 0.32f, Screen.width * 0.3f, picSize), "+" + coinsReward, questionButtonInvisStyle);
			if (isFinishFirstPuzzleTutorialOn())
			{
				// the tutorial step of the first finished puzzle
				GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.42f, Screen.width * 0.8f, picSize), "COMPLETE PUZZLES TO EARN COINS", questionButtonInvisStyle);
			}
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);

			if (Tweet_Button_2_Pressed || rewardState == RewardState.REWARD_HAS_BEEN_GIVEN || rewardState == RewardState.REWARD_REMOVE_REWARDBOX)
			{
				if (isFinishFirstPuzzleTutorialOn())
				{
					SetTutorialFlag(12);
				}
				Tweet_Button_2_Pressed = false;
				dopuzzlestate = dopuzzleSubtstate.SHOW_AWARD_SCREEN;
				rewardState = RewardState.WAIT_FOR_PRESS;
				hasRewardBeenGiven = false;
				// the reward sequence is over: the rating prompt may ask now (CanIShowAskForVote)
				doneAskForReview = true;
				SetVoteRewardSequence(true);
				return;
			}
		}

		DoNormalRewardChest(Screen.height * 0.08f, drawUpdate, 3f, false);
	}

	//========================================  DAILY PUZZLES  =====================================

	/// <summary>
	/// Old weeks' dailies stay locked until unlocked (or played while their week had a
	/// leaderboard); this week's are open, and so are all once bought.
	/// </summary>
	private static bool IsDailyPuzzleClosed(int daily)
	{
		return !playerdata.dailysAllUnlocked && !DailyPuzzleHasLeaderboard(daily) && IsDailyPuzzleLocked(daily);
	}

	private static void StartDailyPuzzle(int daily)
	{
		doingDailyPuzzles = true;
		activeDailyPuzzle = daily;
		if (isThisDailyPuzzleAMulti(daily))
		{
			// built by the multiplayer generator first, as UnlockDailyPuzzleByAd does
			PostedTwitterImage = false;
			QuizScriptNetworking.ResetMultiPuzzleGenVars();
			SetWantedQuizState(NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI);
			return;
		}
		SetupAndStartPuzzle(0);
	}

	/// <summary>
	/// The week currentWeek (days currentWeek * 7 + 1 on, up to todaysDailyPuzzle), with arrows
	/// to the other weeks up to maxWeek and the trophy to the best times.
	/// </summary>
	private void DrawDailyPuzzleSelect(bool drawUpdate)
	{
		// a daily just unlocked by video starts at once
		if (wantToStartDailyPuzzle)
		{
			wantToStartDailyPuzzle = false;
			StartDailyPuzzle(wantToStartDailyPuzzleUnlocked);
		}

		DrawHeadingAndBackButton(QuizLanguage.localisedTextArray[212, (int)QuizLanguage.languageUsed], NewQuizState.FRONT_PAGE, drawUpdate);

		float barWidth = Screen.width * 0.9f;
		float barHeight = Screen.height * 0.08f;
		float picSize = Screen.height * 0.06f;
		int firstDay = currentWeek * 7 + 1;
		for (int i = 0; i < 7; i++)
		{
			int daily = firstDay + i;
			if (daily > todaysDailyPuzzle || daily >= QuizLanguage.NUMDAILYPUZZLES)
				break;

			float posY = 0.16f + i * 0.1f;
			bool closed = IsDailyPuzzleClosed(daily);
			bool completed = QuizData.DailyPuzzleCompleted[(int)QuizLanguage.languageUsed, daily];
			if (PageButton(0.5f, posY, barWidth, barHeight, i + 1, QuizLanguage.localisedTextArray[GetDailyTextId(daily), (int)QuizLanguage.languageUsed], completed ? colourCompletedPuzzle : (closed ? colourPuzzleLocked : colourDailyButton), drawUpdate))
			{
				// a daily chosen ends the daily puzzles' tutorial
				SetTutorialFlag(28);
				PlayMenuClickSound();
				if (closed)
				{
					wantToUnlockPuzzle = daily;
					SetWantedQuizState(NewQuizState.UNLOCK_DAILY_PUZZLE);
				}
				else
				{
					StartDailyPuzzle(daily);
				}
			}
			if (drawUpdate && (closed || completed))
			{
				GUI.color = colourNormal;
				GUI.DrawTexture(new Rect(Screen.width * 0.85f - picSize / 2 + offsetsPosX[i + 1], Screen.height * posY - picSize / 2, picSize, picSize), closed ? uiPics[4] : uiPics[34]);
			}
		}

		if (drawUpdate && isDailyPuzzleTutorialOn())
		{
			questionButtonInvisStyle.fontSize = fontSize3;
			GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.8f, Screen.width * 0.9f, Screen.height * 0.06f), "A NEW PUZZLE EVERY DAY: HOW FAST CAN YOU SOLVE IT?", questionButtonInvisStyle);
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
		}

		float arrowSize = Screen.height * 0.06f;
		int changeWeek = 0;
		if (currentWeek > 0 && PictureButton(0.15f, 0.9f, arrowSize, uiPics[29], string.Empty, drawUpdate))
		{
			changeWeek = -1;
		}
		else if (currentWeek < maxWeek && PictureButton(0.85f, 0.9f, arrowSize, uiPics[30], string.Empty, drawUpdate))
		{
			changeWeek = 1;
		}
		else if (PictureButton(0.5f, 0.9f, arrowSize, uiPics[38], string.Empty, drawUpdate))
		{
			SetWantedQuizState(NewQuizState.SHOW_DAILY_PUZZLE_HIGHSCORE);
			PlayMenuClickSound();
		}
		if (changeWeek != 0)
		{
			currentWeek += changeWeek;
			QuizLoadSave.LoadAllDailyPuzzles(currentWeek * 7 + 1, currentWeek * 7 + 8);
			PlayMenuClickSound();
		}
	}

	/// <summary>
	/// The ways to open the locked daily in wantToUnlockPuzzle: a video, or the store's unlock of
	/// every daily.
	/// </summary>
	private void DrawUnlockDailyPuzzle(bool drawUpdate)
	{
		DrawHeadingAndBackButton(QuizLanguage.localisedTextArray[212, (int)QuizLanguage.languageUsed], NewQuizState.PLAY_DAILY_PUZZLE_SELECT, drawUpdate);

		float barWidth = Screen.width * 0.9f;
		float barHeight = Screen.height * 0.08f;
		if (drawUpdate)
		{
			GUI.color = colourPuzzleLocked;
			DrawButtonScale(0.5f, 0.25f, barWidth, barHeight, 1);
			FadeText(1);
			questionButtonInvisStyle.fontSize = fontSize3;
			DrawButtonText(0.5f, 0.25f, barWidth, barHeight, 1, QuizLanguage.localisedTextArray[GetDailyTextId(wantToUnlockPuzzle), (int)QuizLanguage.languageUsed]);
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
		}
		if (QuizAds.isAdAvailable() && PictureButton(0.5f, 0.45f, Screen.height * 0.1f, uiPics[15], string.Empty, drawUpdate))
		{
			QuizAds.SetupNewVCAd();
			SetWantedQuizState(NewQuizState.UNLOCK_DAILY_PUZZLE_WITH_VIDEO);
			PlayMenuClickSound();
		}
		else if (PageButton(0.5f, 0.65f, barWidth, barHeight, 3, QuizLanguage.localisedTextArray[638, (int)QuizLanguage.languageUsed], colourLevel4, drawUpdate))
		{
			SetWantedQuizState(NewQuizState.STORE_EXTRAS);
			PlayMenuClickSound();
		}
	}

	private void DrawUnlockDailyPuzzleWithVideo(bool drawUpdate)
	{
		DrawHeadingAndBackButton(QuizLanguage.localisedTextArray[212, (int)QuizLanguage.languageUsed], NewQuizState.UNLOCK_DAILY_PUZZLE, drawUpdate);
		if (drawUpdate)
		{
			float picSize = Screen.height * 0.1f;
			GUI.color = colourNormal;
			GUI.DrawTexture(new Rect(Screen.width * 0.5f - picSize / 2, Screen.height * 0.45f - picSize / 2, picSize, picSize), uiPics[15]);
			if (wantedQuizState == currentQuizState)
			{
				if (QuizAds.DidVCAdSucceed())
				{
					UnlockDailyPuzzleByAd();
				}
				else if (QuizAds.DidVCAdFail())
				{
					QuizAds.ResetViewAdFailed();
					SetWantedQuizState(NewQuizState.UNLOCK_DAILY_PUZZLE);
				}
			}
		}
	}

	/// <summary>
	/// The week's dailies with the times kept for them (dailyTimerTime, one slot per day of the
	/// week).
	/// </summary>
	private void DrawDailyPuzzleHighscore(bool drawUpdate)
	{
		DrawHeadingAndBackButton(QuizLanguage.localisedTextArray[212, (int)QuizLanguage.languageUsed], NewQuizState.PLAY_DAILY_PUZZLE_SELECT, drawUpdate);
		if (!drawUpdate)
			return;

		float barWidth = Screen.width * 0.9f;
		float barHeight = Screen.height * 0.08f;
		int firstDay = currentWeek * 7 + 1;
		for (int i = 0; i < 7; i++)
		{
			int daily = firstDay + i;
			if (daily > todaysDailyPuzzle || daily >= QuizLanguage.NUMDAILYPUZZLES)
				break;

			string text = QuizLanguage.localisedTextArray[GetDailyTextId(daily), (int)QuizLanguage.languageUsed];
			int slot = daily % 7;
			if (QuizData.DailyPuzzleCompleted[(int)QuizLanguage.languageUsed, daily] && dailyTimerId[slot] == daily)
			{
				text += "  " + System.Math.Round(dailyTimerTime[slot], 2) + "s";
			}
			GUI.color = colourDailyButton;
			DrawButtonScale(0.5f, 0.16f + i * 0.1f, barWidth, barHeight, i + 1);
			FadeText(i + 1);
			questionButtonInvisStyle.fontSize = fontSize3;
			DrawButtonText(0.5f, 0.16f + i * 0.1f, barWidth, barHeight, i + 1, text);
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
		}
	}
}
