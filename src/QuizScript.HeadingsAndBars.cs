/*
 * Draws immediate-mode GUI pieces shared across quiz screens: a logo, a cycling progress icon, the
 * token bar on the badge machine screen, the top heading with its back action, the bottom status
 * bar, and text fades. The drawUpdate flag gates painting. In the heading, the back action runs
 * only when drawUpdate is false and the current and wanted states match. Positions are fractions
 * of Screen.width and Screen.height, shifted by the shared offsetsPosX/offsetsPosY arrays and
 * scaled around their centres by buttonScaleTimer entries. The shared text styles are changed in
 * place and put back with ResetButtonStyle. FadeText and FadeCatText turn offsetTime and
 * per-element offsetsStartTime values into an alpha on GUI.color.
 */
using UnityEngine;

using System;


public partial class QuizScript : MonoBehaviour
{

	/// <summary>
	/// Draws two squares, both centred at 50% width and 40% height and both sized from the screen
	/// width. The back one is 95% of the width and tinted colourLevel2; the front one is 90% and
	/// drawn in colourNormal. On a 1080-wide screen they are 1026 px and 972 px on each side.
	/// </summary>
	private void DrawLogo()
	{
        float boxsize = Screen.width * 0.95f;

        float texsize = Screen.width * 0.9f;
        float textsizeh = Screen.height * 0.065f;

        GUI.color = colourLevel2;
        GUI.DrawTexture(new Rect(Screen.width * 0.5f - boxsize/2, Screen.height * 0.4f - boxsize/2, boxsize, boxsize), uiPics[48]);

        GUI.color = colourNormalHalfAlpha;

        GUI.color = colourNormal;
        GUI.DrawTexture(new Rect(Screen.width * 0.5f - texsize/2, Screen.height * 0.4f - texsize / 2, texsize, texsize), uiPics[16]);

    }

    /// <summary>
    /// Paints one frame of a 16-frame icon sequence in a square 10% of screen height, centred at
    /// 90% width and 90% height, then moves to the next frame. The counter only advances on drawing
    /// passes, so the frame changes once per painted call, not by elapsed time.
    /// </summary>
    private void DrawProgressBar(bool drawUpdate)
	{
        if (drawUpdate)
		{
            float size = Screen.height * 0.1f;            
            GUI.DrawTexture(new Rect(Screen.width * 0.9f - size / 2, Screen.height * 0.9f - size / 2, size, size), percentPics[progressBarCounter]);

            progressBarCounter++;
            // The index runs 0..15 and then wraps to 0, so percentPics must hold at least 16
            // textures.
            if (progressBarCounter > 15)
			{
                progressBarCounter = 0;
            }
        }
    }


    /// <summary>
    /// Draws the badge machine's bottom bar and handles its spin button. The bar shows a localised
    /// message picked by whether the player has any tokens, the token count over its icon, and a
    /// pulsing badge when news tokens were gained. Pressing spin spends one token, saves the count,
    /// and seeds a fresh roll with its reward.
    /// </summary>
    private void DoBadgeMachineRollBar()
	{
        // These are fractions of screen width or height, not halves. Each rect still subtracts
        // size/2 to centre itself, even though the names start with half.
        float halftextboxwidth = Screen.width * 0.08f;
        float halfbadgesize = Screen.width * 0.9f;
        float halfbadgeheight = Screen.height * 0.33f;
        float halfbadgewidth = Screen.width * 0.7f;
        float halfbadgeheight2 = Screen.height * 0.12f;

        float halfbadgewidth2 = Screen.width * 0.9f;
        float halfbadgeheight3 = Screen.height * 0.10f;

        GUI.color = colourLevel4;        

        GUI.color = colourNormal;
        GUI.Label(new Rect(Screen.width * 0.5f - halfbadgewidth2 / 2 + offsetsPosX[8], Screen.height * 0.905f - halfbadgeheight2 / 2, halfbadgewidth2, halfbadgeheight2), string.Empty, menuQuestionbar11Style);

        GUI.color = colourNormal;

        // questionButtonInvisStyle is shared across screens, so its size and alignment are set
        // before use and restored by ResetButtonStyle further down.
        questionButtonInvisStyle.fontSize = fontSize2;
        questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;

        // Passing true makes a finished fade show colourBlack, with a grey mid-fade, instead of
        // white. The timing comes from offsetsStartTime[8].
        FadeText(8, true);

        // With zero tokens a single localised string is shown. Otherwise the count sits between
        // two localised fragments; for example, 3 tokens gives entry 775 + " 3 " + entry 776 in
        // the current language.
        if(playerdata.badgeTokens == 0)
		{
            GUI.Label(new Rect(Screen.width * 0.6f - halfbadgewidth / 2 + offsetsPosX[8], Screen.height * 0.905f - halfbadgeheight2 / 2, halfbadgewidth, halfbadgeheight2), QuizLanguage.localisedTextArray[774, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
        }
        else
		{
            GUI.Label(new Rect(Screen.width * 0.6f - halfbadgewidth / 2 + offsetsPosX[8], Screen.height * 0.905f - halfbadgeheight2 / 2, halfbadgewidth, halfbadgeheight2), QuizLanguage.localisedTextArray[775, (int)QuizLanguage.languageUsed] + " " + playerdata.badgeTokens + " " + QuizLanguage.localisedTextArray[776, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
        }

        GUI.color = colourLevel4;
        // The count label below uses the same rect as the icon so it stays on top of it.
        GUI.DrawTexture(new Rect(Screen.width * 0.15f - halfbadgeheight3 / 2 + offsetsPosX[8], Screen.height * 0.905f - halfbadgeheight3 / 2, halfbadgeheight3, halfbadgeheight3), uiPics[8]);        

        GUI.color = colourNormal;
        questionButtonInvisStyle.fontSize = fontSize2;
        questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;

        FadeText(8);
        // Concatenating an empty string turns the int count into label text.
        GUI.Label(new Rect(Screen.width * 0.15f - halfbadgeheight3 / 2 + offsetsPosX[8], Screen.height * 0.905f - halfbadgeheight3 / 2, halfbadgeheight3, halfbadgeheight3), playerdata.badgeTokens + "", questionButtonInvisStyle);

        //News badge
        questionButtonInvisStyle.fontSize = fontSize3;
        // The badge's backdrop square scales with newsButtonTimer while the number keeps a fixed
        // size, so only the backdrop pulses. With width 1080, halftextboxwidth is 86.4; at a timer
        // of 1.2 the square is about 104 px, centred at 18% width and 86% height.
        int newstoken = playerdata.newsBadgeTokensGained;
        if (newstoken > 0)
		{
            GUI.color = colourNewsHighlight;
            GUI.DrawTexture(new Rect(Screen.width * 0.18f - halftextboxwidth * newsButtonTimer / 2 + offsetsPosX[8], Screen.height * 0.86f - halftextboxwidth * newsButtonTimer / 2, halftextboxwidth * newsButtonTimer, halftextboxwidth * newsButtonTimer), uiPics[28]);

            GUI.color = colourNormal;
            GUI.Label(new Rect(Screen.width * 0.18f - halftextboxwidth / 2 + offsetsPosX[8], Screen.height * 0.86f - halftextboxwidth / 2, halftextboxwidth, halftextboxwidth), newstoken + "", questionButtonInvisStyle);
        }

        // Restores the shared style so the spin button below uses its initial settings.
        ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);

        // Checking for ROLLING stops a second press from spending another token while a roll is
        // under way. With zero tokens the button is not created at all.
        if (playerdata.badgeTokens > 0 && badgemachinestate != badgeMachineSubState.ROLLING)
		{
            // This invisible tap area is 90% of width by 33% of height, centred at 82.5% height.
            // It spans roughly 66% to 99% of the height, well beyond the bar centred at 90.5%. It
            // is not shifted by offsetsPosX.
            if (GUI.Button(new Rect(Screen.width * 0.5f - halfbadgewidth2 / 2, Screen.height * 0.825f - halfbadgeheight / 2, halfbadgewidth2, halfbadgeheight), "", questionButtonInvisStyle))
			{
                //roll the machine!
                badgemachinestate = badgeMachineSubState.ROLLING;
                // Both roll timers restart from zero with a 0.01 limit, so every spin begins from
                // the same timer state.
                badgeRollTimer = 0;
                badgeMachineTimer = 0;
                badgeMachineTimerLimit = 0.01f;

                // The token is taken and saved at the moment of the press, before the reward is
                // picked.
                playerdata.badgeTokens--;
                QuizLoadSave.SaveIndividualUnityPlayerPrefs("badgetokens");

                ResetNewsBadgeTokens();

                ResetBadgeMachineIcons();

                // The reward is chosen here at the press. doneGiveBadge and doneBadgeBing are
                // cleared so the award and its sound can happen once for this roll.
                rewardbadge = RollOnBadges();

                doneGiveBadge = false;
                doneBadgeBing = false;

                PlayMenuClickSound();

                SetTutorialFlag2(29);
                SetTutorialFlag(17);
            }
        }

    }

    /// <summary>
    /// Makes category i the multiplayer level leaderboard, clears its news marker, and asks
    /// QuizLeaderboards for that board. A category change forces a new request. Calling again with
    /// the category already wanted only repeats the news reset.
    /// </summary>
    private void GetMultiplayerLevelUpdate(int i, float delay)
	{
        multiLeaderboardCategory = (QuizData.Category)i;
        //News 
        ResetNewsMultiLevelGained(multiLeaderboardCategory);

        // Compares the category and leaderboard enums through casts, so their integer values must
        // match up for this check to mean the same board.
        if (QuizLeaderboards.lastLevelLeaderboard != (QuizLeaderboards.LevelLeaderboard)multiLeaderboardCategory)
		{
            QuizLeaderboards.wantLevelLeaderboards = false;
        }        

        if (QuizLeaderboards.wantLevelLeaderboards == false)
        {
            QuizLeaderboards.wantLevelLeaderboards = true;
            // gotLevelLeaderboards is cleared with the request, so results held from before count
            // as not yet received until the new request, set with the given delay, completes.
            QuizLeaderboards.gotLevelLeaderboards = false;
            QuizLeaderboards.SetWantedMultiLevelLeaderboard((int)multiLeaderboardCategory, delay);
            QuizLeaderboards.lastLevelLeaderboard = (QuizLeaderboards.LevelLeaderboard)multiLeaderboardCategory;
        }
    }
    /// <summary>
    /// Shortcut for the full overload with font size 0, the full-width header bar, and no left
    /// padding.
    /// </summary>
    private static void DrawHeadingAndBackButton(string headingtitle, NewQuizState state, bool drawUpdate)
	{
        DrawHeadingAndBackButton(headingtitle, state, drawUpdate, 0, true, false);
    }

    /// <summary>
    /// Same as the full overload, with left padding turned off.
    /// </summary>
    private static void DrawHeadingAndBackButton(string headingtitle, NewQuizState state, bool drawUpdate, int fontSize, bool useFullHeader)
	{
        DrawHeadingAndBackButton(headingtitle, state, drawUpdate, fontSize, useFullHeader, false);
    }

    /// <summary>
    /// Draws the header bar, the title (shrunk to fit) and an X icon. On non-drawing passes it runs
    /// the back action toward state. A state of NONE means no X icon and no back action. The
    /// painting and the click handling are gated separately, so either can run without the other.
    /// </summary>
    private static void DrawHeadingAndBackButton(string headingtitle, NewQuizState state, bool drawUpdate, int fontSize, bool useFullHeader, bool padding)
	{
        float headerwidth = Screen.width * 0.9f;
        float headerheight = Screen.height * 0.11f;
        
        // The bar behind the title can be wider than the title. The title rect and the header tap
        // area both stay at headerwidth.
        float headerBarWidth = headerwidth;

        // On a settled puzzle screen, the title is replaced by a tutorial step name. The first
        // unset flag among 2, 4, 6 and 10, checked in that order, picks the heading; once all four
        // are set, the given title is kept.
        if (currentQuizState == wantedQuizState && wantedQuizState == NewQuizState.PLAY_DOPUZZLE)
        {
            if (!GetTutorialFlag(2))
            {
                headingtitle = "INTRODUCTION";
            }
            else if (!GetTutorialFlag(4))
            {
                headingtitle = "FIND THE WORD";
            }
            else if (!GetTutorialFlag(6))
            {
                headingtitle = "HINTS";
            }
            else if (!GetTutorialFlag(10))
            {
                headingtitle = "FINISH THE PUZZLE";
            }

        }

        if (useFullHeader)
        {
            // At 110% of screen width and centred at 50%, the bar overhangs each edge by 5% of the
            // width.
            headerBarWidth = Screen.width * 1.1f;
        }
        
        // drawTempBackdrop skips all header painting; the click handling further down does not
        // depend on it.
        if(!drawTempBackdrop && drawUpdate)
        {
            questionButtonInvisStyle.fontSize = fontSize2;

            // Top padding is zeroed for the title, and ResetButtonStyle restores it afterwards.
            questionButtonInvisStyle.padding.top = 0;

            if(useNewColourScheme)
            {
                GUI.color = colourLevel4;
            }
            // The bar scales around its centre with the BACK entry of buttonScaleTimer. The title
            // label drawn later is not scaled.
            GUI.Label(new Rect(Screen.width * 0.5f - headerBarWidth * buttonScaleTimer[(int)button.BACK] / 2, Screen.height * 0.05f - headerheight * buttonScaleTimer[(int)button.BACK] / 2 + offsetsPosY[0], headerBarWidth * buttonScaleTimer[(int)button.BACK], headerheight * buttonScaleTimer[(int)button.BACK]), string.Empty, menuQuestionbar11Style);
                                    
            float xval = 0.5f;
            // On daily puzzles after the tutorial, the title is left-aligned in a rect centred at
            // 70% width. That rect spans from 25% to 115% of the screen width.
            if (doingDailyPuzzles && currentQuizState == NewQuizState.PLAY_DOPUZZLE && HasTutorialBeenCompleted())
            {
                questionButtonInvisStyle.alignment = TextAnchor.MiddleLeft;
                xval = 0.7f;
            }
            else
            {
                questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
            }

            // templength sets both the left padding and the X icon size.
            float templength = Screen.width * 0.15f;

            GUI.color = colourNormal;
            FadeText(0);
            // With padding on, the left padding is half of templength; on a 1080-wide screen that
            // is 0.15 × 1080 / 2 = 81 px.
            if (padding)
            {
                questionButtonInvisStyle.padding.left = (int)templength/2;
            }

            //Decrease the font size if too long            
            questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
            // Fits the title into headerwidth minus both paddings and a 10 px margin, starting
            // from the current size. The bold font is set first so the measurement matches the
            // drawn text; the regular font is restored right after.
            questionButtonInvisStyle.fontSize = GetAndScaleHeadingSize(headingtitle, headerwidth, questionButtonInvisStyle.padding.left + questionButtonInvisStyle.padding.right + 10, questionButtonInvisStyle.fontSize);

            GUI.Label(new Rect(Screen.width * xval - headerwidth / 2, Screen.height * 0.05f - headerheight / 2 + offsetsPosY[0], headerwidth, headerheight), headingtitle, questionButtonInvisStyle);
            questionButtonInvisStyle.font = QuizLanguage.fontBariol;

            menuCategorySelectButtonStyle.fontSize = fontSize3;
            menuCategorySelectButtonStyle.fontStyle = FontStyle.Normal;

            // Resetting here means the invisible buttons below are created with the initial style
            // values.
            ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);

            if (state != NewQuizState.NONE)
            {
				// On the category select and puzzle screens, the X icon is hidden until tutorial
				// flag 11 is set. The back tap area below is still created in those cases.
				if((currentQuizState == NewQuizState.PLAY_CATEGORY_SELECT || currentQuizState == NewQuizState.PLAY_DOPUZZLE) && !GetTutorialFlag(11))
				{
					//don't want to show the X icon
				}
				else
				{
					GUI.color = colourNormal;
					// The X is a templength square centred at 7% width in the header row, scaled
					// with the BACK timer like the bar.
					GUI.DrawTexture (new Rect (Screen.width * 0.07f - templength *buttonScaleTimer[(int)button.BACK]/2, Screen.height * 0.05f - templength*buttonScaleTimer[(int)button.BACK]/2 + offsetsPosY[0], templength*buttonScaleTimer[(int)button.BACK], templength*buttonScaleTimer[(int)button.BACK]), uiPics [29]);
				}
            }

        }

        // Clicks are handled only on the non-drawing pass and only while no state change is
        // pending, so a back action cannot repeat during a transition.
        if (state != NewQuizState.NONE)
        {
            if(!drawUpdate && wantedQuizState == currentQuizState)
            {
                //Top bar quit/back button
                bool areClicksSound = true;
                bool isExitWholeSquare = true;

                // On multiplayer results, on reward screens other than the award view, while a
                // puzzle is finishing, or after a matchmaking timeout, the whole screen acts as
                // the back button. Elsewhere only the header rect does.
                if(currentQuizState == NewQuizState.MULTIPLAY_RESULTS ||
                   (currentQuizState == NewQuizState.MULTIPLAY_REWARDS && dopuzzlestate != dopuzzleSubtstate.SHOW_AWARD_SCREEN) ||
                    dopuzzlestate == dopuzzleSubtstate.FINISH_PUZZLE ||
                   QuizScriptNetworking.GetCurrentMultiplayerState() == QuizScriptNetworking.multiplayerState.MATCHMAKING_TIMEOUT)
                {
                    isExitWholeSquare = false;
                }

                // backButtonPressed is checked first and short-circuits the condition. When it is
                // set, no GUI button is created this pass and the same exit path runs as for a
                // tap.
                if(backButtonPressed ||
                    (!isExitWholeSquare && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, questionButtonInvisStyle)) ||
                   (isExitWholeSquare && GUI.Button(new Rect(Screen.width * 0.5f - headerwidth / 2, Screen.height * 0.05f - headerheight / 2, headerwidth, headerheight), string.Empty, questionButtonInvisStyle)))
                {
                    
                    // The flag is consumed immediately, so one request gives one exit, and the
                    // share and unlock flags are cleared along with it.
                    backButtonPressed = false;
                    doFacebookBrag = false;
                    doTwitterBrag = false;
                    buttonScaleToUse = 0;
                    wantToUnlockPuzzle = 0;

                    if (areClicksSound)
                    {
                        PlayBackMenuClickSound();

                        // An override state takes priority over state. An override of FRONT_PAGE
                        // before tutorial flag 11 is set is swapped for starting daily puzzle 1:
                        // category GEOGRAPHY_1, theme TIER_1, puzzle 0.
                        if (overrideQuizState != NewQuizState.NONE)
                        {
                            if (overrideQuizState == NewQuizState.FRONT_PAGE)
                            {
							    if(!GetTutorialFlag(11))
							    {
								    overrideQuizState = NewQuizState.PLAY_DOPUZZLE;
                                    currentCategory = QuizData.Category.GEOGRAPHY_1;
                                    currentTheme = QuizData.Theme.TIER_1;
                                    currentPuzzle = 0;
                                    doingDailyPuzzles = true;
                                    activeDailyPuzzle = 1;
								    SetupAndStartPuzzle(0);
							    }
							    else if(!GetTutorialFlag(11))
							    {
								    overrideQuizState = NewQuizState.PLAY_CATEGORY_SELECT;
							    }
						    }
                            // backbuttonExit is set before each SetWantedQuizState call in this
                            // method.
                            backbuttonExit = true;
                            SetWantedQuizState(overrideQuizState);
                        }
                        else if (dopuzzlestate == QuizScript.dopuzzleSubtstate.HINT || dopuzzlestate == QuizScript.dopuzzleSubtstate.HINT_TWITTER || dopuzzlestate == QuizScript.dopuzzleSubtstate.HINT_FB)
                        {
                            dopuzzlestate = QuizScript.dopuzzleSubtstate.PLAY;

                            Screen.SetResolution(nativeResolutionx, nativeResolutiony, true);

                            donePostMessage = false;
                            TwitterPostSuccessful = false;
                            TwitterPostFailed = false;
                            PostedTwitterImage = false;

                            currentHintWanted = -1;
                        }
                        else
                        {
                            if(currentQuizState == NewQuizState.MULTIPLAY_REWARDS)
                            {
                                FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAYED_Completed_Multiplayer.ToString(), null);
                            }

                            // Multiplayer cleanup comes before the state change. A timed-out match
                            // is reset to the initial multiplayer state, and a match that may be
                            // left is left and cleared.
                            if(QuizScriptNetworking.HasMatchmakingTimedOut())
							{
                                QuizScriptNetworking.SetMultiplayerToInitialState();
                            }

                            if(QuizScriptNetworking.CanMatchBeLeftLegally())
							{
                                Prime31.GPGMultiplayer.leaveRoom();
                                QuizScriptNetworking.NetworkingClearTheMatch(true);
                            }

                            backbuttonExit = true;
                            SetWantedQuizState(state);
                            if(viewingQuiz)
                            {
                                viewingQuiz = false;
                            }

                            // Branches on currentQuizState to clear the news state tied to that
                            // screen.
                            if(currentQuizState == NewQuizState.NEWS_PAGE)
                            {
                                SetNewsTimestamps();
                            }
                            else if(currentQuizState == NewQuizState.PROFILE_TITLE)
                            {
                                ResetNewsTitleGained();
                                ResetNewsTitles(true);
                            }
                            else if(currentQuizState == NewQuizState.PROFILE_AVATAR)
                            {
                                ClearBadgeNewsType(badgeviewer);
                            }

                            // Leaving a daily puzzle for the daily select screen stores the
                            // elapsed timer in the slot given by activeDailyPuzzle % 7 (puzzle 9
                            // goes to slot 2), then saves all the daily timers.
                            if(currentQuizState == NewQuizState.PLAY_DOPUZZLE && wantedQuizState == NewQuizState.PLAY_DAILY_PUZZLE_SELECT && DailyPuzzleHasLeaderboard(activeDailyPuzzle))
                            {
                                int index = activeDailyPuzzle % 7;
                                dailyTimerTime[index] = dailyPuzzleTimer;

                                QuizLoadSave.SaveIndividualUnityPlayerPrefs("dailytimers");

                            }
                        }
                        // The override is cleared after any of the three paths, so it applies to a
                        // single back press.
                        overrideQuizState = QuizScript.NewQuizState.NONE;
                    }

                }
            } 

        }

    }

    /// <summary>
    /// Returns 0 for exactly zero and 16 for every other value, including fractions and negatives,
    /// so only two frame indices can come out.
    /// </summary>
    private static int GetCompletePercentTexture(float num)
	{
        if (num == 0)
		{
            return 0;
        }
        return 16;
    }

    /// <summary>
    /// Draws the bottom bar with four icons, the coin and token counts, and news badges. When the
    /// tutorial is complete, it also handles the bar buttons on every pass, drawing or not.
    /// optionsBarState is set to OPEN at the start of each call, before both the drawing and the
    /// button handling.
    /// </summary>
    private void DoBottomStatusBar(bool drawUpdate)
	{
        float barWidth = Screen.width * 0.99f;
        float barHeight = Screen.height * 0.09f;
        float halfcoinsbutton2 = Screen.height * 0.07f;

        float halfstorebutton = Screen.height * 0.09f;
        float halfbadgetokensbutton = Screen.height * 0.14f;
        float newsIconSize = Screen.height * 0.06f;
        float badgeMachineIconSize = Screen.height * 0.07f;
        float buttonsizesmall = Screen.width * 0.08f;
        float bottomlinelength = Screen.height * 0.24f;        

        float extrabuttonsxoffset = 0f;
        float optionsxoffset = 0;

        questionButtonInvisStyle.fontSize = fontSize4_smallest;
        
        optionsBarState = OptionsBarState.OPEN;
        
        // optionTimer moves 5 units per second, between -1 and 0. For example, a 0.05 s frame
        // moves it by 0.25. Bar elements add optionsxoffset × Screen.width to their x, so -1 is
        // one full screen width to the left.
        if (drawUpdate)
		{
            if (optionsBarState == OptionsBarState.OPENING)
            {
                if (!GetTutorialFlag2(5))
                {
                    SetTutorialFlag2(5);
                }
                optionTimer += Time.deltaTime * 5f;
                optionsxoffset = optionTimer;
                if (optionsxoffset >= 0f)
                {
                    optionsxoffset = 0f;
                    optionsBarState = OptionsBarState.OPEN;
                }
            }
            else if (optionsBarState == OptionsBarState.CLOSING)
            {
                optionTimer -= Time.deltaTime * 5f;
                optionsxoffset = optionTimer;
                if (optionsxoffset <= -1f)
                {
                    optionsxoffset = -1f;
                    optionsBarState = OptionsBarState.CLOSED;
                }
            }

            if (optionsBarState != QuizScript.OptionsBarState.CLOSED)
			{
                //draw ui
                GUI.color = colourLevel4;
                // The bar is 99% of width by 9% of height, centred at 95% height, and it slides
                // with the options offset.
                GUI.Label(new Rect(Screen.width * 0.5f - barWidth / 2 + (optionsxoffset) * Screen.width, Screen.height * 0.95f - barHeight / 2 + offsetsPosY[29], barWidth, barHeight), string.Empty, menuQuestionbar11Style);


                GUI.color = colourNormal;
                // Icons are centred at 17%, 39%, 62% and 85% width, each scaled with its own
                // buttonScaleTimer entry. extrabuttonsxoffset is 0 here, so it does not shift
                // them.
                GUI.DrawTexture(new Rect(Screen.width * 0.17f + (extrabuttonsxoffset) - halfstorebutton * buttonScaleTimer[(int)button.STORE] / 2 + (optionsxoffset) * Screen.width, Screen.height * 0.95f - halfstorebutton * buttonScaleTimer[(int)button.STORE] / 2 + offsetsPosY[29], halfstorebutton * buttonScaleTimer[(int)button.STORE], halfstorebutton * buttonScaleTimer[(int)button.STORE]), uiPics[14]);//@
                GUI.DrawTexture(new Rect(Screen.width * 0.39f + (extrabuttonsxoffset) - badgeMachineIconSize * buttonScaleTimer[(int)button.BADGEMACHINE] / 2 + (optionsxoffset) * Screen.width, Screen.height * 0.95f - badgeMachineIconSize * buttonScaleTimer[(int)button.BADGEMACHINE] / 2 + offsetsPosY[29], badgeMachineIconSize * buttonScaleTimer[(int)button.BADGEMACHINE], badgeMachineIconSize * buttonScaleTimer[(int)button.BADGEMACHINE]), uiPics[8]);//@
                GUI.DrawTexture(new Rect(Screen.width * 0.62f + (extrabuttonsxoffset) - halfcoinsbutton2 * buttonScaleTimer[(int)button.OPTIONS] / 2 + (optionsxoffset) * Screen.width, Screen.height * 0.95f - halfcoinsbutton2 * buttonScaleTimer[(int)button.OPTIONS] / 2 + offsetsPosY[29], halfcoinsbutton2 * buttonScaleTimer[(int)button.OPTIONS], halfcoinsbutton2 * buttonScaleTimer[(int)button.OPTIONS]), uiPics[24]);//@
                GUI.DrawTexture(new Rect(Screen.width * 0.85f + (extrabuttonsxoffset) - newsIconSize * buttonScaleTimer[(int)button.NEWS] / 2 + (optionsxoffset) * Screen.width, Screen.height * 0.95f - newsIconSize * buttonScaleTimer[(int)button.NEWS] / 2 + offsetsPosY[29], newsIconSize * buttonScaleTimer[(int)button.NEWS], newsIconSize * buttonScaleTimer[(int)button.NEWS]), uiPics[7]);//@


                GUI.color = colourLevel4;

                // Coins of 1000 or more are shown in thousands, rounded to two places; for
                // example, 12378 becomes 12.378 and then 12.38k. The label choice below tests the
                // raw coins against the same 1000 boundary.
                double largecoins = playerdata.coins;
                if (largecoins >= 1000)
                {
                    largecoins /= 1000;
                    largecoins = System.Math.Round(largecoins, 2);
                }
                GUI.color = colourLevel4;

                questionButtonInvisStyle.fontSize = fontSizecoins;
                
                if (playerdata.coins < 1000)
                {
                    GUI.Label(new Rect(Screen.width * 0.17f + (extrabuttonsxoffset) - halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE] / 2 + (optionsxoffset) * Screen.width, Screen.height * 0.95f - halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE] / 2 + offsetsPosY[29], halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE], halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE]), playerdata.coins + "", questionButtonInvisStyle);
                }
                else
                {
                    GUI.Label(new Rect(Screen.width * 0.17f + (extrabuttonsxoffset) - halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE] / 2 + (optionsxoffset) * Screen.width, Screen.height * 0.95f - halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE] / 2 + offsetsPosY[29], halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE], halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE]), largecoins + "k", questionButtonInvisStyle);
                }
                questionButtonInvisStyle.fontSize = fontSize4_smallest;

                GUI.color = colourLevel4;
                // The token count reuses the coin label's size and the STORE scale timer, centred
                // at 39% width over the token icon.
                GUI.Label(new Rect(Screen.width * 0.39f + (extrabuttonsxoffset) - halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE] / 2 + (optionsxoffset) * Screen.width, Screen.height * 0.95f - halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE] / 2 + offsetsPosY[29], halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE], halfcoinsbutton2 * buttonScaleTimer[(int)button.STORE]), playerdata.badgeTokens + "", questionButtonInvisStyle);

                GUI.color = colourLevel4;

                questionButtonInvisStyle.fontSize = fontSize4_smallest;
                questionButtonInvisStyle.padding.left = 0;
                questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;

                // A news badge is drawn only when its count is positive. If the backdrop texture
                // is null, the backdrop is skipped but the number is still drawn.
                int numstuff = IsNewsAvailable(newsType.ANY);
                if (numstuff > 0)
                {
                    GUI.color = colourNewsHighlight;
                    if (uiPics[28] != null)
                    {
                        // This badge slides by 85% of screen width per unit of offset rather than
                        // the bar's full width; the badge below uses 43%.
                        GUI.DrawTexture(new Rect(Screen.width * 0.92f - buttonsizesmall * newsButtonTimer / 2 + (optionsxoffset) * (Screen.width * 0.85f), Screen.height * 0.91f - buttonsizesmall * newsButtonTimer / 2 + offsetsPosY[29], buttonsizesmall * newsButtonTimer, buttonsizesmall * newsButtonTimer), uiPics[28]);
                    }

                    GUI.color = colourNormal;
                    GUI.Label(new Rect(Screen.width * 0.92f - buttonsizesmall / 2 + (optionsxoffset) * (Screen.width * 0.85f), Screen.height * 0.91f - buttonsizesmall / 2 + offsetsPosY[29], buttonsizesmall, buttonsizesmall), numstuff + "", questionButtonInvisStyle);

                }

                // The token-side badge adds gained news tokens to the news badge count; for
                // example, 2 + 1 shows 3.
                int numstuffnews = playerdata.newsBadgeTokensGained + GetNewsBadgeCount();
                if (numstuffnews > 0)
                {
                    GUI.color = colourNewsHighlight;
                    if (uiPics[28] != null)
                    {
                        GUI.DrawTexture(new Rect(Screen.width * 0.42f - buttonsizesmall * newsButtonTimer / 2 + (optionsxoffset) * (Screen.width * 0.43f), Screen.height * 0.91f - buttonsizesmall * newsButtonTimer / 2 + offsetsPosY[29], buttonsizesmall * newsButtonTimer, buttonsizesmall * newsButtonTimer), uiPics[28]);
                    }

                    GUI.color = colourNormal;
                    GUI.Label(new Rect(Screen.width * 0.42f - buttonsizesmall / 2 + (optionsxoffset) * (Screen.width * 0.43f), Screen.height * 0.91f - buttonsizesmall / 2 + offsetsPosY[29], buttonsizesmall, buttonsizesmall), numstuffnews + "", questionButtonInvisStyle);

                }

                GUI.color = colourNormal;
            }
            else
            {
                // In the closed layout, a single badge at 10% width shows the total of all three
                // news counts.
                GUI.color = colourLevel4;
                GUI.color = colourNormal;

                int numclosednews = IsNewsAvailable(newsType.ANY) + playerdata.newsBadgeTokensGained + GetNewsBadgeCount();
                if (numclosednews > 0)
                {
                    GUI.color = colourNewsHighlight;
                    GUI.DrawTexture(new Rect(Screen.width * 0.1f - buttonsizesmall * newsButtonTimer / 2 + optionsxoffset * Screen.width, Screen.height * 0.91f - buttonsizesmall * newsButtonTimer / 2 + offsetsPosY[29], buttonsizesmall * newsButtonTimer, buttonsizesmall * newsButtonTimer), uiPics[28]);

                    GUI.color = colourNormal;
                    GUI.Label(new Rect(Screen.width * 0.1f - buttonsizesmall / 2 + optionsxoffset * Screen.width, Screen.height * 0.91f - buttonsizesmall / 2 + offsetsPosY[29], buttonsizesmall, buttonsizesmall), numclosednews + "", questionButtonInvisStyle);
                }
            }

            
        }        

        // When isOptionsTutorialOn is true, the bar creates no buttons in this pass.
        if(HasTutorialBeenCompleted())
        {
            
            if(isOptionsTutorialOn())
            {

            }
            else
            {
                // Only CLOSED and OPEN create buttons, so nothing here is clickable while the bar
                // is OPENING or CLOSING.
                switch (optionsBarState)
                {
                    case OptionsBarState.CLOSED:
                        // The toggle area is a square of 24% of screen height centred on the
                        // bottom-left corner, so only its upper-right quarter is on screen.
                        if (GUI.Button(new Rect(Screen.width * 0f - bottomlinelength * buttonScaleTimer[(int)button.STORE] / 2, Screen.height * 1f - bottomlinelength * buttonScaleTimer[(int)button.STORE] / 2 + offsetsPosY[29], bottomlinelength * buttonScaleTimer[(int)button.STORE], bottomlinelength * buttonScaleTimer[(int)button.STORE]), string.Empty, questionButtonInvisStyle))
                        {
                            optionsBarState = OptionsBarState.OPENING;
                            DoButtonScaleSetup(11, true);

                            PlayMenuClickSound();

                            optionsxoffset = 0f;
                            // Opening starts the timer at -1, one screen width to the left, and
                            // counts up toward 0.
                            optionTimer = -1f;
                        }
                        break;

                    case OptionsBarState.OPEN:
                        if (HasTutorialBeenCompleted())
                        {
                            // The four tap squares are 14% of screen height, larger than the
                            // icons, and centred at 18%, 39%, 61% and 82% width. Because they form
                            // an else-if chain, at most one press is acted on per pass.
                            if (GUI.Button(new Rect(Screen.width * 0.18f + extrabuttonsxoffset - halfbadgetokensbutton / 2, Screen.height * 0.95f - halfbadgetokensbutton / 2, halfbadgetokensbutton, halfbadgetokensbutton), string.Empty, questionButtonInvisStyle))
                            {
                                SetWantedQuizState(NewQuizState.STORE_PAGE);
                                FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store.ToString(), null);
                                buttonScaleToUse = (int)button.STORE;
                                PlayMenuClickSound();
                            }
                            else if (GUI.Button(new Rect(Screen.width * 0.39f + extrabuttonsxoffset - halfbadgetokensbutton / 2, Screen.height * 0.95f - halfbadgetokensbutton / 2, halfbadgetokensbutton, halfbadgetokensbutton), string.Empty, questionButtonInvisStyle))
                            {
                                // Entering the badge machine resets its sub-state to NORMAL and
                                // clears both brag flags.
                                SetWantedQuizState(NewQuizState.BADGE_MACHINE);
                                badgemachinestate = badgeMachineSubState.NORMAL;
                                doTwitterBrag = false;
                                doFacebookBrag = false;
                                buttonScaleToUse = (int)button.BADGEMACHINE;
                                PlayMenuClickSound();
                            }
                            else if (GUI.Button(new Rect(Screen.width * 0.61f + extrabuttonsxoffset - halfbadgetokensbutton / 2, Screen.height * 0.95f - halfbadgetokensbutton / 2, halfbadgetokensbutton, halfbadgetokensbutton), string.Empty, questionButtonInvisStyle))
                            {
                                
                                SetWantedQuizState(NewQuizState.OPTIONS_PAGE);
                                buttonScaleToUse = (int)button.OPTIONS;
                                PlayMenuClickSound();
                            }
                            else if (GUI.Button(new Rect(Screen.width * 0.82f + extrabuttonsxoffset - halfbadgetokensbutton / 2, Screen.height * 0.95f - halfbadgetokensbutton / 2, halfbadgetokensbutton, halfbadgetokensbutton), string.Empty, questionButtonInvisStyle))
                            {
                                SetWantedQuizState(NewQuizState.NEWS_PAGE);
                                buttonScaleToUse = (int)button.NEWS;
                                PlayMenuClickSound();
                            }
                            else if (GUI.Button(new Rect(Screen.width * 0f - bottomlinelength * buttonScaleTimer[(int)button.STORE] / 2, Screen.height * 1f - bottomlinelength * buttonScaleTimer[(int)button.STORE] / 2 + offsetsPosY[29], bottomlinelength * buttonScaleTimer[(int)button.STORE], bottomlinelength * buttonScaleTimer[(int)button.STORE]), string.Empty, questionButtonInvisStyle))
                            {
                                // Closing starts the timer at 0 and counts it down toward -1.
                                optionsBarState = OptionsBarState.CLOSING;
                                DoButtonScaleSetup(11, true);
                                PlayMenuClickSound();

                                optionsxoffset = 0f;
                                optionTimer = 0f;
                            }
                        }
                        break;
                }
                
            }
        }
		
		// Restores the shared style, including the left padding zeroed earlier.
		ResetButtonStyle (questionButtonInvisStyle, questionButtonInvisStyleInitial);
    }


    /// <summary>
    /// Fades toward colourNormal, using the two-argument overload.
    /// </summary>
    private static void FadeText(int offsetnum)
	{
        FadeText(offsetnum, false);
	}

    /// <summary>
    /// Alpha is (offsetTime − 0.25 − start) × 3. The fade starts a quarter second after the
    /// element's start and completes a third of a second later. For example, a start of 0.5 with
    /// offsetTime 0.9 gives 0.45. Above 1 the full colour is used, and below 0 the transparent text
    /// colour.
    /// </summary>
    private static void FadeText(int offsetnum, bool black)
	{
        float a = (offsetTime - 0.25f - offsetsStartTime[offsetnum]) * 3f;

        Color col = colourNormal;
        if (black)
		{
            col = colourBlack;
        }

        // While a state change is pending, text shows at full colour with no fade.
        if (wantedQuizState != currentQuizState)
		{
            a = 1f;
        }

        // A negative offsetTime also skips the fade and uses the full colour.
        if (offsetTime < 0)
		{
            GUI.color = col;
        }
        else
		{
            if (a > 1)
			{
                GUI.color = col;
            }
            else if (a < 0)
			{
                GUI.color = colourTransparentText;
            }
            else
			{
                // Mid-fade uses a fixed grey or white with the computed alpha, not col itself.
                if (black)
				{
                    GUI.color = new Color(0.45f, 0.45f, 0.45f, a);//0.45f = 115
				}
				else
				{
                    GUI.color = new Color(1f, 1f, 1f, a);

                }
            }
        }        
    }

    /// <summary>
    /// Fades category text toward colourLevel4 with the same quarter-second delay. The factor of 2
    /// stretches the fade to half a second. A negative offsetTime still goes through the alpha
    /// thresholds here instead of skipping the fade.
    /// </summary>
    private static void FadeCatText(int offsetnum)
	{
        float a = (offsetTime - 0.25f - offsetsStartTime[offsetnum]) * 2f;

        if (wantedQuizState != currentQuizState)
		{
            a = 1f;
        }

        if (a > 1)
		{
            GUI.color = colourLevel4;
        }
        else if (a < 0)
		{
            GUI.color = colourTransparentText;
        }
        else
		{
            GUI.color = new Color(colourLevel4.r, colourLevel4.g, colourLevel4.b, a);
            
        }
    }



}
