/*
 * Drives two unattended bots from per-frame update calls. TwitterBotUpdate steps a state machine
 * that, each round, loads puzzle 1 of a chosen category and theme and marks it fully answered. It
 * then raises three share-button flags in turn as the puzzle and reward states advance, and
 * returns to the front page until TWEETBOT_MAX_TWEETS rounds are done. AutoBotUpdate's INIT state
 * checks, one puzzle per call, that each question of the normal, daily and multiplayer puzzles its
 * counters cover makes DoPuzzleHint set a letter highlight. Its other states walk the menus screen
 * by screen. Both bots request screens with SetWantedQuizState and wait for currentQuizState to
 * match before moving on, and their counters and done flags persist between calls so each call
 * resumes where the last stopped.
 */
using UnityEngine;

public partial class QuizScript : MonoBehaviour
{
    /// <summary>
    /// Advances the share bot by at most one state per call. tweetTimer counts down the pause
    /// before a round may start, while tweetUpdateTimer counts up and spaces the later steps at
    /// least two seconds apart; both move on every call while the bot is active, whatever the
    /// state.
    /// </summary>
    void TwitterBotUpdate()
    {
        if (TWEET_AUTOBOT_IS_ACTIVE)
        {

            tweetTimer -= Time.deltaTime;
            tweetUpdateTimer += Time.deltaTime;

            switch (tweetState)
            {

                // INIT clears the button flags and the round count and sets a 10-second first
                // delay. TwitterSetRandomCategory runs only here, so later rounds get their theme
                // from the increment and the TwitterBotSetupCatTheme call in FINISH_TWEET.
                case tweetBotState.INIT:
                    {
                        ALWAYS_DO_THEME_COMPLETE = true;
                        Tweet_Button_1_Pressed    = false;
                        Tweet_Button_2_Pressed    = false;
                        Tweet_Button_3_Pressed    = false;
                        tweetAmount = 0;
                        tweetTimer = 10.0f;
                        tweetState = tweetBotState.WAIT;
                        TwitterSetRandomCategory();
                        break;
                    }

                // WAIT passes straight to GOTO_PLAY on the next call. It clears the button flags
                // left from the last round and clears doingDailyPuzzles, so PLAY takes the
                // normal-puzzle branch unless something else sets that flag in between.
                case tweetBotState.WAIT:
                    {
                        ALWAYS_DO_THEME_COMPLETE = true;
                        Tweet_Button_1_Pressed = false;
                        Tweet_Button_2_Pressed = false;
                        Tweet_Button_3_Pressed = false;

                        tweetState = tweetBotState.GOTO_PLAY;
                        doingDailyPuzzles = false;
                        break;
                    }
                case tweetBotState.GOTO_PLAY:
                    {
                        // A round starts once the countdown is at or below zero and either the
                        // front page is showing or TweetDoManualTweet is set. A manual request
                        // still waits for the countdown, and the flag is cleared once used. For
                        // example, after a round tweetTimer is 30, so the next round starts no
                        // sooner than 30 seconds later.
                        if ((tweetTimer <= 0 && currentQuizState == NewQuizState.FRONT_PAGE)||(tweetTimer <= 0 && TweetDoManualTweet))
                        {
                            TweetDoManualTweet = false;
                            currentCategory = tweetCategory;
                            currentTheme = tweetTheme;
                            // Each round plays puzzle 1 of tweetCategory and tweetTheme.
                            // puzzleCompleted is cleared after SetupPuzzle and before the play
                            // screen is requested.
                            currentPuzzle = 1;
                            SetupPuzzle();
                            puzzleCompleted = false;
                            SetWantedQuizState(NewQuizState.PLAY_DOPUZZLE);
                            tweetState = tweetBotState.PLAY;

                            // Zeroing here makes PLAY measure its two seconds from the moment the
                            // play screen was requested.
                            tweetUpdateTimer = 0;

                        }
                        break;
                    }
                case tweetBotState.PLAY:
                    {

                        // After two seconds on the puzzle, the bot completes it without answering.
                        // All seven answer flags and the completion flag are set, a short
                        // correctAnswerTimer is started, and for a normal puzzle its category
                        // leaderboard score is written. tweetUpdateTimer is not zeroed here, so
                        // FINISH's own two-second check already holds on the next call.
                        if (tweetUpdateTimer > 2)
                        {
                            tweetState = tweetBotState.FINISH;
                            puzzleCompleted = true;
                            correctAnswerTimer = 0.1f;

                            if (!doingDailyPuzzles)
                            {
                                // This loop sets all seven answer slots, the count every loop in
                                // this method uses. The normal table is indexed by language,
                                // category, theme and puzzle, and the daily table by language and
                                // daily number.
                                for (int loop = 0; loop < 7; loop++)
                                {
                                    QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][loop] = true;
                                }

                                QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle] = true;
                                QuizLeaderboards.WriteCategoryLeaderboardScore(currentCategory, currentTheme);
                            }
                            else
                            {
                                for (int loop = 0; loop < 7; loop++)
                                {
                                    QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, loop] = true;
                                }

                                QuizData.DailyPuzzleCompleted[(int)QuizLanguage.languageUsed, activeDailyPuzzle] = true;
                            }
                        }
                        break;
                    }
                case tweetBotState.FINISH:
                    {
                        if (tweetUpdateTimer > 2)
                        {
                            // The first button flag is raised only once the puzzle sub-state
                            // reaches FINISH_PUZZLE. Until then the bot waits here, whatever the
                            // timer shows.
                            if (dopuzzlestate == dopuzzleSubtstate.FINISH_PUZZLE)
                            {
                                Tweet_Button_1_Pressed = true;
                                tweetUpdateTimer = 0;
                                tweetState = tweetBotState.FINISH_TWEET_STAGE_2;
                            }
                        }
                        break;
                    }
                case tweetBotState.FINISH_TWEET_STAGE_2:
                    {

                        if (tweetUpdateTimer > 2)
                        {
                            // Stage two waits for the reward to be given before pressing the
                            // second button, and stage three waits until the Twitter chest that
                            // press opened has left WAIT_FOR_PRESS (the bot opens it without a
                            // tap), so each press follows the screen the previous press opened.
                            if (rewardState == RewardState.REWARD_HAS_BEEN_GIVEN)
                            {
                                Tweet_Button_2_Pressed = true;
                                tweetUpdateTimer = 0;
                                tweetState = tweetBotState.FINISH_TWEET_STAGE_3;
                            }
                        }

                        break;
                    }
                case tweetBotState.FINISH_TWEET_STAGE_3:
                    {

                        if (tweetUpdateTimer > 2)
                        {
                            if (rewardState != RewardState.WAIT_FOR_PRESS)
                            {
                                Tweet_Button_3_Pressed = true;
                                tweetUpdateTimer = 0;
                                tweetState = tweetBotState.FINISH_TWEET;
                            }
                        }

                        break;
                    }
                case tweetBotState.FINISH_TWEET:
                    {
                        if (tweetUpdateTimer > 2)
                        {
                            // A failed share ends the round just as a given reward does. It still
                            // counts toward tweetAmount and still moves the bot on to the next
                            // theme.
                            if (rewardState == RewardState.REWARD_TWITTER_FAILED || rewardState == RewardState.REWARD_HAS_BEEN_GIVEN)
                            {
                                SetWantedQuizState(NewQuizState.FRONT_PAGE);
                                // tweetTheme is advanced on every finished round, including the
                                // last one, after which no further round runs.
                                tweetTheme = tweetTheme + 1;
                                tweetAmount++;
                                // The next round waits 30 seconds rather than
                                // 10, and GOTO_PLAY only starts once this countdown
                                // is at or below zero and the front page is showing, unless a
                                // manual share is requested.
                                tweetTimer = 30.0f;

                                // tweetAmount starts at 0 and is tested after the increment, so
                                // TWEETBOT_MAX_TWEETS shares complete before the bot stops;
                                // REACHED_TWEET_LIMITS does nothing, so only INIT restarts it.
                                if (tweetAmount >= TWEETBOT_MAX_TWEETS)
                                {
                                    tweetState = tweetBotState.REACHED_TWEET_LIMITS;
                                }
                                else
                                {
                                    tweetState = tweetBotState.WAIT;
                                    tweetUpdateTimer = 0;
                                    TwitterBotSetupCatTheme();
                                }
                            }
                        }

                        break;
                    }
                case tweetBotState.REACHED_TWEET_LIMITS:
                    {
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Advances the auto bot once per call. AutoBotTimer counts up in every state and is zeroed on
    /// most menu transitions, giving the short waits below. autoBotTimer, in lowercase, is a
    /// separate counter used only by the INIT check.
    /// </summary>
    void AutoBotUpdate()
    {
        AutoBotTimer += Time.deltaTime;

        switch (currentAutoBotState)
        {
            case autoBotState.INIT:

                // Nothing happens in INIT while AutoBot is off. A failed hint with the editor
                // active turns AutoBot off, which freezes the check on that puzzle.
                if (AutoBot)
                {
                    autoBotTimer += Time.deltaTime;

                    // While doAutoBotTImer is set and autoBotTimer is below zero, the bot only
                    // requests the play screen. Otherwise autoBotTimer is zeroed and exactly one
                    // check step runs on this call. In this method autoBotTimer is only increased
                    // or zeroed.
                    if (doAutoBotTImer && autoBotTimer < 0)
                    {
                        SetWantedQuizState(NewQuizState.PLAY_DOPUZZLE);
                        PostedTwitterImage = false;
                    }
                    else
                    {
                        autoBotTimer = 0;


                        // Three passes run in order, each guarded by its done flag: normal
                        // puzzles, then dailies, then multiplayer seeds. Each pass walks every
                        // entry of AutoBotLanguages before setting its flag. Once all three flags
                        // are set, INIT only zeroes autoBotTimer.
                        if (!doneAutoBotNormalPuzzles)
                        {
                            currentCategory = (QuizData.Category)AutoBotPreCat;
                            currentTheme = (QuizData.Theme)AutoBotPreTheme;
                            currentPuzzle = AutoBotPrePuzzle;

                            // AutoBotLanguageCounter picks the language from AutoBotLanguages, so
                            // the passes follow that array's order rather than the enum's.
                            QuizLanguage.languageUsed = AutoBotLanguages[AutoBotLanguageCounter];
                            SetupPuzzle();



                            // With the editor on, it is pointed at each puzzle as that puzzle is
                            // checked, so it already shows the right puzzle if a failure stops the
                            // bot.
                            if (wordEditorActivated)
                            {
                                QuizEditor.editorCategory = currentCategory;
                                QuizEditor.editorTheme = currentTheme;
                                QuizEditor.editorPuzzle = (QuizData.Puzzle)currentPuzzle;
                            }


                            {

                                // Each of the seven questions is tested the same way.
                                // lettersHintHighlight is cleared, DoPuzzleHint is asked for that
                                // question, and the question passes if any entry came back true.
                                // Clearing first matters, because a highlight left over from the
                                // previous question would let a question with no hint pass.
                                for (int loop = 0; loop < 7; loop++)
                                {
                                    for (int k = 0; k < lettersHintHighlight.Length; k++)
                                    {
                                        lettersHintHighlight[k] = false;
                                    }

                                    bool hintset = false;

                                    DoPuzzleHint(loop);

                                    for (int j = 0; j < lettersHintHighlight.Length; j++)
                                    {
                                        if (lettersHintHighlight[j])
                                        {
                                            hintset = true;
                                        }
                                    }

                                    if (!hintset)
                                    {
                                        print("NOT FOUND A HINT FOR " + QuizLanguage.languageUsed + "  " + currentCategory + "  " + currentTheme + "  Puzzle - " + currentPuzzle + " Question = " + loop);
                                        // On failure, the question is logged and DoPuzzleHint runs
                                        // once more for it. With the editor active, AutoBot is
                                        // cleared, but the remaining questions of this puzzle are
                                        // still tested on this call, and the counters below still
                                        // advance.
                                        DoPuzzleHint(loop);

                                        if (wordEditorActivated)
                                        {
                                            QuizEditor.editorCategory = currentCategory;
                                            QuizEditor.editorTheme = currentTheme;
                                            QuizEditor.editorPuzzle = (QuizData.Puzzle)currentPuzzle;
                                            AutoBot = false;
                                        } 
                                    }
                                }
                            }
                            {
                                // The counters step like an odometer: puzzle 0 to 4, then theme 0
                                // to 10, then category 0 to 9, then language. Each language
                                // therefore covers 5 × 11 × 10 = 550 puzzles, one per call. For
                                // example, puzzle 4 of theme 10 of category 9 rolls all three back
                                // to 0 and moves to the next language.
                                AutoBotPrePuzzle++;
                                if (AutoBotPrePuzzle > 4)
                                {
                                    AutoBotPrePuzzle = 0;
                                    AutoBotPreTheme++;
                                    if (AutoBotPreTheme > 10)
                                    {
                                        AutoBotPreTheme = 0;
                                        AutoBotPreCat++;
                                        if (AutoBotPreCat > 9)
                                        {
                                            AutoBotPreCat = 0;
                                            AutoBotLanguageCounter++;
                                        }

                                    }
                                }

                                // After the last language, the pass hands over to the dailies.
                                // AutoBotPrePuzzle is already 0 from its roll-over, and
                                // todaysDailyPuzzle takes AutoBotDailyPuzzle before the daily pass
                                // begins.
                                if (AutoBotLanguageCounter > AutoBotLanguages.Length - 1)
                                {
                                    doneAutoBotNormalPuzzles = true;
                                    AutoBotLanguageCounter = 0;
                                    doingDailyPuzzles = true;
                                    todaysDailyPuzzle = AutoBotDailyPuzzle;
                                    AutoBotPreCat = 0;
                                    AutoBotPreTheme = 0;
                                }
                            }
                        }
                        else if (!doneAutoBotDailyPuzzles)
                        {
                            doingDailyPuzzles = true;
                            activeDailyPuzzle = AutoBotDailyPuzzle;
                            QuizLanguage.languageUsed = AutoBotLanguages[AutoBotLanguageCounter];

                            // A generated daily is built first by the multiplayer generator, as
                            // the multiplayer pass below does, from the daily's own category and
                            // theme (GetDailyPuzzleBaseTextId) and the theme's first seed.
                            if (isThisDailyPuzzleAMulti(AutoBotDailyPuzzle))
                            {
                                // For example, daily 245 gives 245 − 199 = 46, so the category is
                                // 46 % 10 = 6 and the theme is 46 % 100 / 10 = 4.
                                currentCategory = (QuizData.Category)((AutoBotDailyPuzzle - 199) % 10);
                                currentTheme = (QuizData.Theme)((AutoBotDailyPuzzle - 199) % 100 / 10);
                                QuizScriptNetworking.ResetMultiPuzzleGenVars();
                                QuizScriptNetworking.SetTestSeed(0);
                                // This loop runs the generator to completion within the same call,
                                // unlike the multiplayer pass, which takes one step per call.
                                // SetMultiplayerToInitialState then runs before SetupPuzzle builds
                                // the daily.
                                while (!multisetuppuzzle)
                                {
                                    DoMultiPuzzleGenerate(0);
                                }
                                QuizScriptNetworking.SetMultiplayerToInitialState();
                            }
                            SetupPuzzle();

                            {

                                // The editor is switched to its daily view and given each daily's
                                // number as that daily is checked.
                                if (wordEditorActivated)
                                {
                                    QuizEditor.onDailyPuzzles = true;
                                    QuizEditor.dailyPuzzle = AutoBotDailyPuzzle;
                                }


                                for (int loop = 0; loop < 7; loop++)
                                {
                                    for (int k = 0; k < lettersHintHighlight.Length; k++)
                                    {
                                        lettersHintHighlight[k] = false;
                                    }

                                    bool hintset = false;

                                    DoPuzzleHint(loop);

                                    for (int j = 0; j < lettersHintHighlight.Length; j++)
                                    {
                                        if (lettersHintHighlight[j])
                                        {
                                            hintset = true;
                                        }
                                    }

                                    if (!hintset)
                                    {
                                        print("NOT FOUND A HINT FOR " + QuizLanguage.languageUsed + "  " + activeDailyPuzzle + "   Question = " + loop);
                                        DoPuzzleHint(loop);

                                        if (wordEditorActivated)
                                        {
                                            // Only the daily number is set here, because the
                                            // editor was already switched to its daily view above.
                                            QuizEditor.dailyPuzzle = AutoBotDailyPuzzle;
                                            AutoBot = false;
                                        }
                                    }

                                }
                            }

                            // Dailies 0 to 1277 are checked in each language, one per call. When
                            // the last language is done, the category, theme and puzzle counters
                            // are zeroed for the multiplayer pass and doingDailyPuzzles is
                            // cleared.
                            AutoBotDailyPuzzle++;

                            if (AutoBotDailyPuzzle >= 1278)
                            {
                                AutoBotDailyPuzzle = 0;
                                AutoBotLanguageCounter++;

                                if (AutoBotLanguageCounter > AutoBotLanguages.Length - 1)
                                {
                                    doneAutoBotDailyPuzzles = true;
                                    AutoBotLanguageCounter = 0;
                                    AutoBotPreCat = 0;
                                    AutoBotPreTheme = 0;
                                    AutoBotPrePuzzle = 0;

                                    doingDailyPuzzles = false;
                                }

                            }
                        }
                        else if (!doneAutobotMultiplayerPuzzles)
                        {
                            currentCategory = (QuizData.Category)AutoBotPreCat;
                            currentTheme = (QuizData.Theme)AutoBotPreTheme;
                            currentPuzzle = AutoBotPrePuzzle;

                            QuizLanguage.languageUsed = AutoBotLanguages[AutoBotLanguageCounter];

                            // The seed tables are built on the first multiplayer call and kept for
                            // the rest of the pass.
                            if (!initMultiplayerPuzzleSeeds) 
                            {
                                InitMultiplayerPuzzleSeeds(); 
                                initMultiplayerPuzzleSeeds = true;
                            }

                            // doneAutobotmultigeninit makes the generator reset and seeding happen
                            // once per seed. It is set here and cleared after each seed is
                            // checked, so the next call seeds the generator with the new
                            // autoBotSeed.
                            if (!doneAutobotmultigeninit)
                            {
                                doneAutobotmultigeninit = true;
                                QuizScriptNetworking.ResetMultiPuzzleGenVars();
                                QuizScriptNetworking.SetTestSeed(autoBotSeed);
                            }

                            int seedToExamine = 0;

                            // The generator is stepped once per call, with seedToExamine 0, until
                            // multisetuppuzzle is set. The check below runs on the same call that
                            // the puzzle becomes ready, and until then nothing else in this pass
                            // changes.
                            if (!multisetuppuzzle)
                            {
                                DoMultiPuzzleGenerate(seedToExamine);
                            }

                            if (multisetuppuzzle)
                            {
                                // With the editor on, category, theme and language are set again
                                // from the bot's counters before the check. A failure then points
                                // the editor at the theme being walked.
                                if (wordEditorActivated)
                                {
                                    currentCategory = (QuizData.Category)AutoBotPreCat;
                                    currentTheme = (QuizData.Theme)AutoBotPreTheme;
                                    QuizLanguage.languageUsed = AutoBotLanguages[AutoBotLanguageCounter];
                                }

                                for (int loop = 0; loop < 7; loop++)
                                {
                                    for (int k = 0; k < lettersHintHighlight.Length; k++)
                                    {
                                        lettersHintHighlight[k] = false;
                                    }

                                    bool hintset = false;

                                    DoPuzzleHint(loop);

                                    for (int j = 0; j < lettersHintHighlight.Length; j++)
                                    {
                                        if (lettersHintHighlight[j])
                                        {
                                            hintset = true;
                                        }
                                    }

                                    if (!hintset)
                                    {
                                        print("NOT FOUND A HINT FOR " + QuizLanguage.languageUsed + "  " + currentCategory + "  " + currentTheme + "  Seed - " + autoBotSeed + " Question = " + loop);
                                        DoPuzzleHint(loop);

                                        if (wordEditorActivated)
                                        {
                                            QuizEditor.editorCategory = currentCategory;
                                            QuizEditor.editorTheme = currentTheme;
                                            QuizEditor.editorPuzzle = (QuizData.Puzzle)currentPuzzle;
                                            AutoBot = false;
                                        }
                                    }

                                }

                                // The bot's match ends with its check, so no disconnect follows.
                                QuizScriptNetworking.SetMultiplayerToInitialState();
                                autoBotSeed++;
                                // The seed count for the current language, category and theme
                                // bounds the walk. For example, with three seeds, seeds 0, 1 and 2
                                // are checked; after seed 2, autoBotSeed becomes 3, which equals
                                // the length, so the next theme starts at seed 0.
                                int lengthCheck = PuzzleSeeds[(int)QuizLanguage.languageUsed, (int)currentCategory, (int)currentTheme].Length;

                                if (autoBotSeed >= lengthCheck)
                                {
                                    autoBotSeed = 0;
                                    doneAutobotmultigeninit = false;
                                    // Only the theme, category and language counters roll over
                                    // here. AutoBotPrePuzzle is not stepped, so every seed of a
                                    // theme is checked with the same currentPuzzle.
                                    AutoBotPreTheme++;

                                    if (AutoBotPreTheme > 10)
                                    {
                                        AutoBotPreTheme = 0;
                                        AutoBotPreCat++;
                                        if (AutoBotPreCat > 9)
                                        {
                                            AutoBotPreCat = 0;
                                            AutoBotLanguageCounter++;
                                        }

                                    }

                                    // After the last language the multiplayer pass ends and the
                                    // daily state is set again. todaysDailyPuzzle takes
                                    // AutoBotDailyPuzzle, which the daily pass left at 0.
                                    if (AutoBotLanguageCounter > AutoBotLanguages.Length - 1)
                                    {
                                        doneAutobotMultiplayerPuzzles = true;
                                        AutoBotLanguageCounter = 0;
                                        doingDailyPuzzles = true;
                                        todaysDailyPuzzle = AutoBotDailyPuzzle;
                                        // Today's date is read again, as on a resume, so the
                                        // daily page shows today's daily again.
                                        QuizLeaderboards.gotTodaysDate = false;
                                    }

                                }
                                else
                                {
                                    // Clearing this flag (also above, for the next theme's first
                                    // seed) makes the next frame reset the generator and load the
                                    // next seed.
                                    doneAutobotmultigeninit = false;
                                }

                            }

                        }
                    }

                }

                

                break;

            // The remaining states form a separate menu walk. Each state requests the next screen,
            // then advances only once currentQuizState has reached the screen it waits on and, for
            // most states, AutoBotTimer has passed a short delay. FRONT waits for the front page
            // with no delay.
            case autoBotState.FRONT:
                if (currentQuizState == NewQuizState.FRONT_PAGE)
                {

                    SetWantedQuizState(NewQuizState.PLAY_CATEGORY_SELECT);
                    AutoBotTimer = 0;
                    currentAutoBotState = autoBotState.CATEGORY;
                }

                break;

            case autoBotState.CATEGORY:
                if ((currentQuizState == NewQuizState.PLAY_CATEGORY_SELECT) && (AutoBotTimer >= 0.05f))
                {
                    SetWantedQuizState(NewQuizState.PLAY_THEME_SELECT);
                    AutoBotTimer = 0;
                    currentAutoBotState = autoBotState.THEME;
                    // The category and theme are set when leaving their select screens, taken from
                    // AutoBotCat and AutoBotTHeme.
                    currentCategory = (QuizData.Category)AutoBotCat;
                }

                break;

            case autoBotState.THEME:
                if ((currentQuizState == NewQuizState.PLAY_THEME_SELECT) && (AutoBotTimer >= 0.05f))
                {
                    SetWantedQuizState(NewQuizState.PLAY_PUZZLE_SELECT);
                    AutoBotTimer = 0;
                    currentAutoBotState = autoBotState.PUZZLE;
                    currentTheme = (QuizData.Theme)AutoBotTHeme;
                    dopuzzleprint = false;
                }

                break;


            case autoBotState.PUZZLE:
                {
                    // dopuzzleprint makes the titles print once per puzzle, not on every call
                    // spent waiting. THEME and PUZZLE_BACKOUT clear it before each new puzzle. The
                    // printed number is AutoBotPuzzle + 1, so puzzle 0 shows as 1.
                    if (!dopuzzleprint)
                    {
                        dopuzzleprint = true;
                        // The theme title index is 11 plus category times QuizData.NUM_THEMES
                        // plus theme, and the category title is at the category index. For
                        // category 2 and theme 3 this gives 11 + 40 + 3 = 54.
                        int themeTitleId = 11 + ((int)currentCategory * QuizData.NUM_THEMES) + (int)currentTheme;
                        int categoryTitleId = 0 + (int)currentCategory;
                        print("Cat = " + QuizLanguage.localisedTextArray[categoryTitleId, (int)QuizLanguage.languageUsed] + " Theme = " + QuizLanguage.localisedTextArray[themeTitleId, (int)QuizLanguage.languageUsed] + " Puzzle = " + (AutoBotPuzzle + 1));
                    }

                    if ((currentQuizState == NewQuizState.PLAY_PUZZLE_SELECT) && (AutoBotTimer >= 0.05f))
                    {

                        AutoBotTimer = 0;
                        currentAutoBotState = autoBotState.PLAY;
                        // doingDailyPuzzles is cleared before SetupAndStartPuzzle, which takes the
                        // 0-based AutoBotPuzzle.
                        doingDailyPuzzles = false;
                        currentPuzzle = AutoBotPuzzle;
                        SetupAndStartPuzzle(AutoBotPuzzle);
                        PlayMenuClickSound();
                    }

                    break;
                }


            case autoBotState.PLAY:
                // The puzzle is left open for half a second, then the bot backs out to the puzzle
                // list and sets currentTheme from AutoBotTHeme again.
                if ((currentQuizState == NewQuizState.PLAY_DOPUZZLE) && (AutoBotTimer >= 0.5f))
                {
                    SetWantedQuizState(NewQuizState.PLAY_PUZZLE_SELECT);
                    AutoBotTimer = 0;
                    currentAutoBotState = autoBotState.PUZZLE_BACKOUT;
                    currentTheme = (QuizData.Theme)AutoBotTHeme;
                }

                break;

            case autoBotState.PUZZLE_BACKOUT:
                if ((currentQuizState == NewQuizState.PLAY_PUZZLE_SELECT) && (AutoBotTimer >= 0.5f))
                {
                    AutoBotPuzzle = AutoBotPuzzle + 1;
                    // Puzzles 0 to 4 are visited per theme. Going back to PUZZLE needs no new
                    // screen request, and AutoBotTimer is not zeroed, so the 0.05-second wait
                    // there is already met. After puzzle 4 the index resets and the bot backs out
                    // to the theme list.
                    if (AutoBotPuzzle <= 4)
                    {
                        currentAutoBotState = autoBotState.PUZZLE;
                        dopuzzleprint = false;
                    }
                    else
                    {
                        AutoBotPuzzle = 0;
                        currentAutoBotState = autoBotState.THEME_BACKOUT;
                        SetWantedQuizState(NewQuizState.PLAY_THEME_SELECT);
                    }
                }

                break;

            case autoBotState.THEME_BACKOUT:
                if ((currentQuizState == NewQuizState.PLAY_THEME_SELECT) && (AutoBotTimer >= 0.05f))
                {
                    AutoBotTHeme = AutoBotTHeme + 1;
                    // Themes 0 to 10 are visited per category. After theme 10 the index resets and
                    // the bot asks for the category list.
                    if (AutoBotTHeme <= 10)
                    {
                        currentAutoBotState = autoBotState.THEME;
                    }
                    else
                    {
                        AutoBotTHeme = 0;
                        currentAutoBotState = autoBotState.CATEGORY_BACKOUT;
                        SetWantedQuizState(NewQuizState.PLAY_CATEGORY_SELECT);
                    }
                }

                break;

            case autoBotState.CATEGORY_BACKOUT:
                // Categories 0 to 9 are visited per language. Below 10, the bot returns to
                // CATEGORY, which waits for the category list requested in THEME_BACKOUT.
                if ((currentQuizState == NewQuizState.PLAY_THEME_SELECT) && (AutoBotTimer >= 0.05f))
                {
                    AutoBotCat = AutoBotCat + 1;

                    if (AutoBotCat < 10)
                        currentAutoBotState = autoBotState.CATEGORY;
                    else
                    {
                        // After category 9, all three indices restart at 0 and the walk restarts
                        // from FRONT once the front page is requested, even on the call that
                        // clears AutoBot. In this method only INIT reads AutoBot, so the menu walk
                        // does not test it.
                        AutoBotCat = 0;
                        AutoBotTHeme = 0;
                        AutoBotPuzzle = 0;

                        autobotlanguage++;

                        // Languages are stepped in enum order, and the bot is switched off after
                        // Francais, leaving that language in use before the front page is
                        // requested.
                        if (autobotlanguage > QuizLanguage.Language.Francais)
                            AutoBot = false;
                        else
                            QuizLanguage.languageUsed = autobotlanguage;

                        currentAutoBotState = autoBotState.FRONT;
                        SetWantedQuizState(NewQuizState.FRONT_PAGE);
                    }
                }

                break;

        }
    }
}
