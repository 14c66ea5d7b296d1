using UnityEngine;

//
// main Quiz script
// the multiplayer pages: online or practice, category, theme, matchmaking, the match puzzle,
// results, rewards and the disconnect pages; and the multiplayer work of each frame
//

public partial class QuizScript : MonoBehaviour
{
	// the match select page's choice: a practice match against the bot, or an online match
	private static bool multiPracticeChosen;
	// the finished match's result has been given out
	private static bool multiResultGiven;

	private void DrawMultiplayerScreen(bool drawUpdate)
	{
		switch (currentQuizState)
		{
		case NewQuizState.MULTIPLAY_MATCH_SELECT:
			DrawMultiplayerMatchSelect(drawUpdate);
			break;
		case NewQuizState.MULTIPLAY_CHALLENGE_SELECT:
			DrawHeadingAndBackButton("CHALLENGE", NewQuizState.MULTIPLAY_MATCH_SELECT, drawUpdate);
			if (drawUpdate)
			{
				DisplayMultiplayerChallengeStatus(true);
			}
			break;
		case NewQuizState.MULTIPLAY_CATEGORY_SELECT:
			DrawMultiplayerCategorySelect(drawUpdate);
			break;
		case NewQuizState.MULTIPLAY_THEME_SELECT:
			DrawMultiplayerThemeSelect(drawUpdate);
			break;
		case NewQuizState.MULTIPLAY_SETUP_MATCHMAKING:
			DrawMultiplayerMatchmaking(drawUpdate);
			break;
		case NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE:
			DrawMultiplayerPuzzle(drawUpdate);
			break;
		case NewQuizState.MULTIPLAY_RESULTS:
		case NewQuizState.MULTIPLAY_RESULTS_DISCONNECT_OPPONENT:
			DrawMultiplayerResults(drawUpdate);
			break;
		case NewQuizState.MULTIPLAY_REWARDS:
			DrawMultiplayerRewards(drawUpdate);
			break;
		case NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT:
		case NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT_INLOBBY:
			DrawMultiplayerLine("YOUR OPPONENT HAS DISCONNECTED", 0.4f, drawUpdate);
			DrawHeadingAndBackButton("DISCONNECTED", NewQuizState.MULTIPLAY_MATCH_SELECT, drawUpdate);
			break;
		case NewQuizState.MULTIPLAY_DISCONNECT_ME:
			DrawMultiplayerLine("YOU HAVE BEEN DISCONNECTED", 0.4f, drawUpdate);
			DrawHeadingAndBackButton("DISCONNECTED", NewQuizState.MULTIPLAY_MATCH_SELECT, drawUpdate);
			break;
		}
	}

	/// <summary>
	/// The multiplayer work of each frame: the generated puzzle is built a step at a time while
	/// it is awaited, matchmaking times out or starts the match once the intro exchange is over,
	/// the match clock runs, and a finished match gives out its result.
	/// </summary>
	private void UpdateMultiplayer()
	{
		if ((currentQuizState == NewQuizState.MULTIPLAY_SETUP_MATCHMAKING || currentQuizState == NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI) && !IsMultiPuzzleGenerated())
		{
			if (currentQuizState == NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI && !multistartgeneratingpuzzle)
			{
				// a generated daily is built on the theme's first seed of its own category and theme,
				// the ones GetDailyPuzzleBaseTextId names it by
				int row = GetDailyPuzzleBaseTextId(activeDailyPuzzle) - (int)QuizLanguage.textId.TEXTID_THEME_NAME_CAT1_TIER1;
				currentCategory = (QuizData.Category)(row / QuizData.NUM_THEMES);
				currentTheme = (QuizData.Theme)(row % QuizData.NUM_THEMES);
				QuizScriptNetworking.OverridePlayerSeeds(0);
			}
			DoMultiPuzzleGenerate(0);
		}
		else if (currentQuizState == NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI && wantedQuizState == currentQuizState)
		{
			// the generated daily is set up as puzzle 1 (DoMultiPuzzleGenerate), so it starts, with
			// all seven words open as DoAnswerGuess needs them for a daily; the matches keep their
			// own difficulty
			QuizScriptNetworking.multiDifficulty matchDifficulty = QuizScriptNetworking.GetMultiDifficultySelected();
			QuizScriptNetworking.SetMultiDifficultySelected(QuizScriptNetworking.multiDifficulty.HARD);
			SetupAndStartPuzzle(1);
			QuizScriptNetworking.SetMultiDifficultySelected(matchDifficulty);
		}

		if (wantedQuizState != currentQuizState)
		{
			return;
		}
		QuizScriptNetworking.multiplayerState state = QuizScriptNetworking.GetCurrentMultiplayerState();

		if (currentQuizState == NewQuizState.MULTIPLAY_SETUP_MATCHMAKING)
		{
			matchmakingDisplayTimer += Time.deltaTime;
			if (state == QuizScriptNetworking.multiplayerState.PLAYERINTRO && IsMultiPuzzleGenerated())
			{
				multiResultGiven = false;
				rewardState = RewardState.WAIT_FOR_PRESS;
				hasRewardBeenGiven = false;
				SetWantedQuizState(NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE);
			}
			else if ((state == QuizScriptNetworking.multiplayerState.MATCHMAKING_WAIT || state == QuizScriptNetworking.multiplayerState.IN_ROOM_WAITING) &&
				matchmakingDisplayTimer > QuizScriptNetworking.MATCHMAKING_TIMEOUT_TIME)
			{
				QuizScriptNetworking.TimeoutTheMatch();
			}
		}
		else if (currentQuizState == NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE)
		{
			QuizScriptNetworking.DecreaseMultiRoundTime(Time.deltaTime);
			if (QuizScriptNetworking.GetMultiRoundScore().multitime <= 0 && !QuizScriptNetworking.DoneTimeUpMessage())
			{
				QuizScriptNetworking.DoTimeup();
				SetWantedQuizState(NewQuizState.MULTIPLAY_RESULTS);
			}
		}
		else if (currentQuizState == NewQuizState.MULTIPLAY_RESULTS && !multiResultGiven)
		{
			if (QuizScriptNetworking.HaveIGotOpponentEndMessage())
			{
				// a win is worth a multiplayer point in the match's category
				multiResultGiven = true;
				int points = 0;
				if (GetPlayer1Score() > GetPlayer2Score())
				{
					points = 1;
					DoMultiplayerPointReward(points);
				}
				else
				{
					PlayMultiLostMatchSound();
				}
				QuizScriptNetworking.SetMultiRoundScoreTotalPoints(points);
			}
			else if (!QuizScriptNetworking.isDoingTrainingMatch() && QuizScriptNetworking.GetMessageRecievedTime() > 7.0f)
			{
				// the opponent fell silent for as long as NetworkingUpdate takes for a disconnect
				SetWantedQuizState(NewQuizState.MULTIPLAY_RESULTS_DISCONNECT_OPPONENT);
			}
		}
	}

	/// <summary>
	/// A line of text across the page, on the drawing pass.
	/// </summary>
	private static void DrawMultiplayerLine(string text, float y, bool drawUpdate)
	{
		if (drawUpdate)
		{
			float width = Screen.width * 0.9f;
			float height = Screen.height * 0.06f;
			GUI.color = colourNormal;
			questionButtonInvisStyle.fontSize = fontSize3;
			questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(Screen.width * 0.5f - width / 2, Screen.height * y - height / 2, width, height), text, questionButtonInvisStyle);
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
		}
	}

	/// <summary>
	/// An online match or a practice match against the bot (slots 1 and 2), over the challenge's
	/// status (slot 3).
	/// </summary>
	private void DrawMultiplayerMatchSelect(bool drawUpdate)
	{
		DrawHeadingAndBackButton("MULTIPLAYER", NewQuizState.FRONT_PAGE, drawUpdate);
		float barWidth = Screen.width * 0.8f;
		float barHeight = Screen.height * 0.1f;
		if (PageButton(0.5f, 0.2f, barWidth, barHeight, 1, "ONLINE MATCH", colourLevel4, drawUpdate))
		{
			multiPracticeChosen = false;
			SetWantedQuizState(NewQuizState.MULTIPLAY_CATEGORY_SELECT);
			PlayMenuClickSound();
		}
		else if (PageButton(0.5f, 0.35f, barWidth, barHeight, 2, "PRACTICE MATCH", colourLevel4, drawUpdate))
		{
			multiPracticeChosen = true;
			SetWantedQuizState(NewQuizState.MULTIPLAY_CATEGORY_SELECT);
			PlayMenuClickSound();
		}
		if (drawUpdate)
		{
			DisplayMultiplayerChallengeStatus(false);
		}
	}

	/// <summary>
	/// Each category with its multiplayer level.
	/// </summary>
	private void DrawMultiplayerCategorySelect(bool drawUpdate)
	{
		DrawHeadingAndBackButton(multiPracticeChosen ? "PRACTICE MATCH" : "ONLINE MATCH", NewQuizState.MULTIPLAY_MATCH_SELECT, drawUpdate);
		float barWidth = Screen.width * 0.9f;
		float barHeight = Screen.height * 0.07f;
		for (int c = 0; c < (int)QuizData.Category.MAX; c++)
		{
			float posY = 0.15f + c * 0.08f;
			if (PageButton(0.5f, posY, barWidth, barHeight, c + 1, QuizLanguage.localisedTextArray[c, (int)QuizLanguage.languageUsed], colourLevel4, drawUpdate))
			{
				currentCategory = (QuizData.Category)c;
				currentThemePage = 0;
				showUnlockPuzzleDialog = false;
				SetWantedQuizState(NewQuizState.MULTIPLAY_THEME_SELECT);
				PlayMenuClickSound();
			}
			if (drawUpdate)
			{
				questionButtonInvisStyle.fontSize = fontSize4_smallest;
				GUI.Label(new Rect(Screen.width * 0.78f + offsetsPosX[c + 1], Screen.height * posY - barHeight / 2, Screen.width * 0.15f, barHeight), "LV " + QuizScriptNetworking.GetMultiplayerLevel(c), questionButtonInvisStyle);
				ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
			}
		}
	}

	/// <summary>
	/// Ten themes to a page (currentThemePage); a theme starts the chosen kind of match, a locked
	/// one asks to be unlocked.
	/// </summary>
	private void DrawMultiplayerThemeSelect(bool drawUpdate)
	{
		DrawHeadingAndBackButton(QuizLanguage.localisedTextArray[(int)currentCategory, (int)QuizLanguage.languageUsed], NewQuizState.MULTIPLAY_CATEGORY_SELECT, drawUpdate);
		float barWidth = Screen.width * 0.9f;
		float barHeight = Screen.height * 0.07f;
		for (int i = 0; i < 10 && currentThemePage * 10 + i < (int)QuizData.Theme.MAX; i++)
		{
			int theme = currentThemePage * 10 + i;
			Color colour = IsPuzzleUnlockedForMulti(currentCategory, theme) ? colourLevel4 : colourPuzzleLocked;
			if ((drawUpdate || !showUnlockPuzzleDialog) && PageButton(0.5f, 0.15f + i * 0.08f, barWidth, barHeight, i + 1, ThemeName(currentCategory, theme), colour, drawUpdate))
			{
				if (multiPracticeChosen)
				{
					DoSetupPracticeMatch(i);
				}
				else
				{
					QuizScriptNetworking.ResetMultiRoundScores();
					DoSetupMultiMatch(i);
				}
			}
		}

		DrawThemePageArrows(drawUpdate);
		if (showUnlockPuzzleDialog)
		{
			DrawUnlockMultiThemeChoice(drawUpdate);
		}
	}

	/// <summary>
	/// The question for the locked theme in puzzleNeedingUnlock: its locked puzzles for
	/// GetMultiUnlockCost coins, yes or no; with too few coins it stays locked and the question shows.
	/// </summary>
	private void DrawUnlockMultiThemeChoice(bool drawUpdate)
	{
		int cost = GetMultiUnlockCost(currentCategory, puzzleNeedingUnlock);
		float buttonWidth = Screen.width * 0.32f;
		float buttonHeight = Screen.height * 0.064f;
		if (drawUpdate)
		{
			GUI.color = colourLevel4;
			GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.3f, Screen.width * 0.8f, Screen.height * 0.4f), string.Empty, menuQuestionbar11Style);
		}
		DrawMultiplayerLine(ThemeName(currentCategory, puzzleNeedingUnlock), 0.36f, drawUpdate);
		DrawMultiplayerLine(cost + " / " + playerdata.coins, 0.46f, drawUpdate);
		if (PageButton(0.3f, 0.6f, buttonWidth, buttonHeight, 0, QuizLanguage.localisedTextArray[650, (int)QuizLanguage.languageUsed], colourGreenButton, drawUpdate))
		{
			if (playerdata.coins >= cost)
			{
				UnlockMultiPuzzles(currentCategory, puzzleNeedingUnlock, cost);
				PlayPuzzleUnlockPuzzleSound();
				showUnlockPuzzleDialog = false;
			}
			else
			{
				PlayBackMenuClickSound();
			}
		}
		else if (PageButton(0.7f, 0.6f, buttonWidth, buttonHeight, 0, QuizLanguage.localisedTextArray[649, (int)QuizLanguage.languageUsed], colourLevel2, drawUpdate))
		{
			showUnlockPuzzleDialog = false;
			PlayBackMenuClickSound();
		}
	}

	/// <summary>
	/// The practice match: the theme is checked as DoSetupMultiMatch checks it, then the bot's
	/// match is set up and the puzzle built while the matchmaking page shows.
	/// </summary>
	private void DoSetupPracticeMatch(int i)
	{
		QuizScriptNetworking.NetworkingClearTheMatch(false);
		int theme = i + currentThemePage * 10;
		int[] seeds = PuzzleSeeds[(int)QuizLanguage.languageUsed, (int)currentCategory, theme];
		if (seeds != null && seeds.Length > 0 && IsPuzzleUnlockedForMulti(currentCategory, theme))
		{
			currentTheme = (QuizData.Theme)theme;
			QuizScriptNetworking.ResetMultiRoundScores();
			QuizScriptNetworking.SetupTrainingMode();
			matchmakingDisplayTimer = 0;
			PlayMenuClickSound();
			SetWantedQuizState(NewQuizState.MULTIPLAY_SETUP_MATCHMAKING);
		}
		else if (!IsPuzzleUnlockedForMulti(currentCategory, theme))
		{
			showUnlockPuzzleDialog = true;
			puzzleNeedingUnlock = theme;
			PlayMenuClickSound();
		}
	}

	private void DrawMultiplayerMatchmaking(bool drawUpdate)
	{
		DrawHeadingAndBackButton("MATCHMAKING", NewQuizState.MULTIPLAY_THEME_SELECT, drawUpdate);
		DrawMultiplayerLine(ThemeName(currentCategory, (int)currentTheme), 0.2f, drawUpdate);
		QuizScriptNetworking.multiplayerState state = QuizScriptNetworking.GetCurrentMultiplayerState();
		if (QuizScriptNetworking.HasMatchmakingTimedOut())
		{
			DrawMultiplayerLine("NO OPPONENT FOUND", 0.35f, drawUpdate);
		}
		else if (state == QuizScriptNetworking.multiplayerState.PLAYERINTRO)
		{
			DrawMultiplayerLine("OPPONENT FOUND", 0.35f, drawUpdate);
			DrawMultiplayerLine(QuizScriptNetworking.GetTempPlayerInRoom(1).name + "  LEVEL " + QuizScriptNetworking.GetTempPlayerInRoom(1).level, 0.42f, drawUpdate);
		}
		else
		{
			DrawMultiplayerLine("FINDING AN OPPONENT " + (int)matchmakingDisplayTimer, 0.35f, drawUpdate);
		}
	}

	/// <summary>
	/// The match puzzle: the page heading carries the clock and both scores; the clues and
	/// fragments, and a clue's hint choice, are the single-player puzzle page's.
	/// </summary>
	private void DrawMultiplayerPuzzle(bool drawUpdate)
	{
		QuizScriptNetworking.multiplayerRound round = QuizScriptNetworking.GetMultiRoundScore();
		if (dopuzzlestate == dopuzzleSubtstate.PLAY)
		{
			DrawPuzzlePlay(drawUpdate);
		}
		else
		{
			DrawPuzzleHint(drawUpdate);
		}
		DrawHeadingAndBackButton((int)round.multitime + "s  YOU " + round.scoreP1 + " - " + round.scoreP2 + " " + QuizScriptNetworking.GetTempPlayerInRoom(1).name, NewQuizState.MULTIPLAY_MATCH_SELECT, drawUpdate);
	}

	/// <summary>
	/// Waits for the opponent to finish, then shows both totals and who won; a tap anywhere goes
	/// on to the rewards.
	/// </summary>
	private void DrawMultiplayerResults(bool drawUpdate)
	{
		bool known = multiResultGiven;
		string opponent = QuizScriptNetworking.GetTempPlayerInRoom(1).name;
		DrawMultiplayerLine("YOU " + GetPlayer1Score(), 0.25f, drawUpdate);
		if (currentQuizState == NewQuizState.MULTIPLAY_RESULTS_DISCONNECT_OPPONENT)
		{
			known = true;
			DrawMultiplayerLine(opponent + " HAS DISCONNECTED", 0.32f, drawUpdate);
		}
		else if (!known)
		{
			DrawMultiplayerLine(opponent + " " + QuizScriptNetworking.GetMultiRoundScore().scoreP2, 0.32f, drawUpdate);
			DrawMultiplayerLine("WAITING FOR " + opponent, 0.42f, drawUpdate);
		}
		else
		{
			int score1 = GetPlayer1Score();
			int score2 = GetPlayer2Score();
			DrawMultiplayerLine(opponent + " " + score2, 0.32f, drawUpdate);
			DrawMultiplayerLine(score1 > score2 ? "YOU WIN" : (score1 < score2 ? "YOU LOSE" : "DRAW"), 0.42f, drawUpdate);
			DrawMultiplayerLine("+" + QuizScriptNetworking.GetMultiRoundScore().totalPoints + " MULTIPLAYER POINTS", 0.49f, drawUpdate);
		}
		DrawHeadingAndBackButton("RESULTS", known ? NewQuizState.MULTIPLAY_REWARDS : NewQuizState.NONE, drawUpdate);
	}

	private void DrawMultiplayerRewards(bool drawUpdate)
	{
		DrawMultiplayerLine(QuizScriptNetworking.NetworkingGetCurrentPoints(currentCategory) + " MULTIPLAYER POINTS", 0.2f, drawUpdate);
		// the chest takes its taps before the page's tap-anywhere way out
		DoMultiRewardChest(Screen.height * 0.08f, drawUpdate, 1.0f, false);
		DrawHeadingAndBackButton("REWARDS", NewQuizState.MULTIPLAY_MATCH_SELECT, drawUpdate);
	}
}
