/*
 * Draws several immediate-mode GUI screens of the quiz (a paged timer list, the options-page debug
 * menu, the award screen, the quit prompt and the new-version notice) and handles the follow-up
 * work for a rewarded ad, a Twitter post and the stepwise build of a multiplayer puzzle. In the
 * quit prompt and the version notice, drawUpdate splits the work: the true pass paints bars, text
 * and icons, and the false pass places invisible buttons over the same spots. Almost all text goes
 * through the shared static questionButtonInvisStyle. Each method sets its font size, alignment,
 * padding or font and mostly leaves them changed, so call order decides how later text looks.
 * Multiplayer puzzle generation keeps its progress in static flags and advances one phase per
 * call. The remaining small methods are gates that read the quiz state, tutorial flags or debug
 * toggles.
 */
using UnityEngine;
using System.Collections.Generic;

using KeyValue = System.Collections.Generic.KeyValuePair<string, string>;

public partial class QuizScript : MonoBehaviour {
	/// <summary>
	/// Shows one page of 15 entries from timers, with the name on the left and the time rounded to
	/// three decimals on the right, plus PREV and NEXT buttons that keep timerpage between 0 and 3.
	/// Page 3 reads indices 45 to 59, so timers needs at least 60 entries. Otherwise indexing the
	/// array throws.
	/// </summary>
	private void DisplayTimingItems() {
		float width = UnityEngine.Screen.width * 0.7f;
		float timeWidth = UnityEngine.Screen.width * 0.1f;
		float height = UnityEngine.Screen.height * 0.05f;
		
		// These settings stay on the shared static style after this method returns, so any later
		// text drawn with it inherits the small font and left alignment.
		QuizScript.questionButtonInvisStyle.alignment = TextAnchor.MiddleLeft;
		QuizScript.questionButtonInvisStyle.padding.left = GetPaddingScalex(20);
		QuizScript.questionButtonInvisStyle.fontSize = QuizScript.fontSize5_extrasmall;
		
		// For example, timerpage 2 covers indices 30 to 44. Index 30 gives row 0 and index 44
		// gives row 14.
		for (int timerIndex = timerpage * 15; timerIndex < timerpage * 15 + 15; timerIndex++)  {
			// timerIndex % 15 gives the row within the page, so each page starts again at the top of the
			// screen.
			float movement = UnityEngine.Screen.height * 0.05f * (timerIndex % 15);
			QuizScript.questionButtonInvisStyle.padding.left = GetPaddingScalex(20);
			UnityEngine.GUI.color = colourLevel3;
			UnityEngine.GUI.color = colourNormal;
			UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.35f - width * 0.7f / 2f, UnityEngine.Screen.height * 0.1f - height / 2f + movement, width, height), timers[timerIndex].name, QuizScript.questionButtonInvisStyle);
			QuizScript.questionButtonInvisStyle.padding.left = GetPaddingScalex(10);
			UnityEngine.GUI.color = colourLevel3;
			// The empty label draws the tinted backing bar. The time label at the same rectangle
			// is drawn after it, so the text sits on top.
			UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.85f - timeWidth * 0.7f / 2f, UnityEngine.Screen.height * 0.1f - height / 2f + movement, timeWidth, height), string.Empty, menuQuestionbar11Style);
			UnityEngine.GUI.color = colourNormal;
			// Rounding to 3 places turns 1.23456 into 1.235. Adding string.Empty converts the
			// double to text.
			UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.85f - timeWidth * 0.7f / 2f, UnityEngine.Screen.height * 0.1f - height / 2f + movement, timeWidth, height), System.Math.Round((double)timers[timerIndex].time, 3) + string.Empty, QuizScript.questionButtonInvisStyle);
		}
		float pageButtonWidth = UnityEngine.Screen.width * 0.4f;
		
		// PREV is only drawn once past the first page. The clamp below still keeps timerpage at 0
		// or above.
		if (timerpage > 0) {
			UnityEngine.GUI.color = colourLevel3;
			UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.25f - pageButtonWidth / 2f, UnityEngine.Screen.height * 0.9f, pageButtonWidth, height), string.Empty, menuQuestionbar11Style);
			UnityEngine.GUI.color = colourNormal;
			if (UnityEngine.GUI.Button(new Rect(UnityEngine.Screen.width * 0.25f - pageButtonWidth / 2f, UnityEngine.Screen.height * 0.9f, pageButtonWidth, height), "PREV", QuizScript.questionButtonInvisStyle)) {
				timerpage--;
				if (timerpage < 0) {
					timerpage = 0;
				}
			}
		}
		// NEXT disappears on page 3, the last page this view allows.
		if (timerpage < 3) {
			UnityEngine.GUI.color = colourLevel3;
			UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.75f - pageButtonWidth / 2f, UnityEngine.Screen.height * 0.9f, pageButtonWidth, height), string.Empty, menuQuestionbar11Style);
			UnityEngine.GUI.color = colourNormal;
			if (UnityEngine.GUI.Button(new Rect(UnityEngine.Screen.width * 0.75f - pageButtonWidth / 2f, UnityEngine.Screen.height * 0.9f, pageButtonWidth, height), "NEXT", QuizScript.questionButtonInvisStyle)) {
				timerpage++;
				if (timerpage > 3) {
					timerpage = 3;
				}
			}
		}
		
	}	
	/// <summary>
	/// Runs the unlock that follows a watched daily-puzzle video. It clears the ad reward, moves to
	/// the daily puzzle select state and loads that week's puzzles if not already there, logs
	/// analytics, unlocks wantToUnlockPuzzle and plays the unlock sound. Then a single-player
	/// puzzle is flagged to start, while a multi puzzle jumps straight into generation. Finally it
	/// fires leaf particles at the puzzle's slot in the week.
	/// </summary>
	private void UnlockDailyPuzzleByAd() {
		QuizAds.ResetAdReward();
		if (wantedQuizState != QuizScript.NewQuizState.PLAY_DAILY_PUZZLE_SELECT) {
			SetWantedQuizState(QuizScript.NewQuizState.PLAY_DAILY_PUZZLE_SELECT);
			// The week's first day is currentWeek * 7 + 1. Week 0 loads from day 1, and week 2
			// from day 15 to the end value 22.
			int base_day = currentWeek * 7 + 1;
			QuizLoadSave.LoadAllDailyPuzzles(base_day, base_day + 7);
		}
		// Two separate analytics events follow: a monetisation success tagged as a daily puzzle
		// video, then the unlock event that names the puzzle.
		Dictionary<string, string> monetisationParams = new Dictionary<string, string>();
		monetisationParams.Add("Type", "Video_DailyPuzzle");
		FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.MONETISATION_Success.ToString(), monetisationParams);
		Dictionary<string, string> unlockParams = new Dictionary<string, string>();
		// Puzzle numbers up to 200 read their daily text (GetDailyTextId). Larger numbers use a
		// plain generated label.
		if (wantToUnlockPuzzle <= 200) {
			unlockParams.Add("DailyPuzzle", QuizLanguage.localisedTextArray[GetDailyTextId(wantToUnlockPuzzle), 0].ToString());
		}
		else {
			unlockParams.Add("DailyPuzzle", "DAILY PUZZLE " + wantToUnlockPuzzle);
		}

		FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.UNLOCK_Dailypuzzle.ToString(), unlockParams);
		QuizScript.FlagVideoviewEvent("Video_DailyPuzzle");
		UnlockDailyPuzzle(wantToUnlockPuzzle);
		PlayPuzzleUnlockPuzzleSound();
		noButtonPressTimer = 0f;
		// The two checks are opposite branches of the same test: a non-multi puzzle only gets a
		// start request, while a multi puzzle sets up generation.
		if (!isThisDailyPuzzleAMulti(wantToUnlockPuzzle)) {
			wantToStartDailyPuzzle = true;
			wantToStartDailyPuzzleUnlocked = wantToUnlockPuzzle;
		}
		if (isThisDailyPuzzleAMulti(wantToUnlockPuzzle)) {
			doingDailyPuzzles = true;
			activeDailyPuzzle = wantToUnlockPuzzle;
			// Both the current and the wanted state are assigned directly here, not through
			// SetWantedQuizState as above.
			currentQuizState = QuizScript.NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI;
			wantedQuizState = QuizScript.NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI;
			PostedTwitterImage = false;
			// Clears the networking side's multi-puzzle variables before the generation state
			// begins.
			QuizScriptNetworking.ResetMultiPuzzleGenVars();
		}
		// weekSlot is the puzzle's slot in the current week, from 0 to 6. For example, with
		// currentWeek = 2 the first day is 15, so unlocking puzzle 18 gives slot 3. Values below
		// the week's first day are set to 0, and slots above 6 add no particles.
		int base_day2 = currentWeek * 7 + 1;
		int weekSlot = wantToUnlockPuzzle - base_day2;
		if (weekSlot < 0) {
			weekSlot = 0;
		}
		// Vertical step between rows of particle spots. Slot 0 sits at x 0.65 and y 5.25. Slots 1
		// and 2 are at y 4.1, slots 3 and 4 at 2.95 and slots 5 and 6 at 1.8. Odd slots use x 0
		// and even slots x 1.2.
		float spmyIncrement = 1.15f;
		noButtonPressTimer = 0f;
		switch (weekSlot) {
		case 0:
			AddParticles(QuizScript.ParticleType.ShieldLeaves, 0.65f, 5.25f, -5.2f, 1f);
			break;
		case 1:
			AddParticles(QuizScript.ParticleType.ShieldLeaves, 0f, 5.25f - spmyIncrement, -5.2f, 1f);
			break;
		case 2:
			AddParticles(QuizScript.ParticleType.ShieldLeaves, 1.2f, 5.25f - spmyIncrement, -5.2f, 1f);
			break;
		case 3:
			AddParticles(QuizScript.ParticleType.ShieldLeaves, 0f, 5.25f - spmyIncrement * 2f, -5.2f, 1f);
			break;
		case 4:
			AddParticles(QuizScript.ParticleType.ShieldLeaves, 1.2f, 5.25f - spmyIncrement * 2f, -5.2f, 1f);
			break;
		case 5:
			AddParticles(QuizScript.ParticleType.ShieldLeaves, 0f, 5.25f - spmyIncrement * 3f, -5.2f, 1f);
			break;
		case 6:
			AddParticles(QuizScript.ParticleType.ShieldLeaves, 1.2f, 5.25f - spmyIncrement * 3f, -5.2f, 1f);
			break;
		}
	}	
	/// <summary>
	/// Accumulates frame time and acts once the total passes 2 seconds. It then resets the timer,
	/// adds a Pickupstar burst and logs the screen size.
	/// </summary>
	private void DoParticleCalibrationTest() {
		particleCalibrationTimer += UnityEngine.Time.deltaTime;
		if (particleCalibrationTimer > 2f) {
			particleCalibrationTimer = 0f;
			particleCycle = 0;
			switch (particleCycle) {
			case 0:
				AddParticles(QuizScript.ParticleType.Pickupstar, -3.5f, 10f, 0f);
				break;
			case 1:
				AddParticles(QuizScript.ParticleType.Pickupstar, 3.5f, 10f, 0f);
				break;
			case 2:
				AddParticles(QuizScript.ParticleType.Pickupstar, 3.5f, -1.2f, 0f);
				break;
			case 3:
				AddParticles(QuizScript.ParticleType.Pickupstar, -3.5f, -1.2f, 0f);
				break;
			}
			// particleCycle wraps from 3 back to 0 after each step.
			particleCycle++;
			if (particleCycle > 3) {
				particleCycle = 0;
			}
			// Prints the current screen width and height to the log every time the 2 second timer
			// fires.
			MonoBehaviour.print(string.Concat(new object[]
				{
					"screen width = ",
					UnityEngine.Screen.width,
					" screen height = ",
					UnityEngine.Screen.height
				}));
		}
	}
	/// <summary>
	/// Applies a hint after a hint video succeeds. It counts the hint in player data and
	/// achievements, logs analytics, reveals the hint for GetHintQuestion() and returns the puzzle
	/// substate to PLAY. Both ad result flags are cleared at the end, so a later check sees neither
	/// success nor failure still set.
	/// </summary>
	private void DoHintAdsSuccess() {
		QuizScript.FlagVideoviewEvent("Video_Hint");
		QuizScript.DebugPrint("AD WATCH SUCCEED in HINTS", QuizScript.debugprintType.ADS);
		playerdata.numHintsUsed++;
		QuizAchivements.IncrementAchivements(QuizAchivements.achivementType.Hints_Used, 1);
		DoFlurryHintEvent();
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		dictionary.Add("Type", "Hint");
		FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.MONETISATION_Success.ToString(), dictionary);
		DoPuzzleHint(GetHintQuestion());
		dopuzzlestate = QuizScript.dopuzzleSubtstate.PLAY;
		QuizAds.ResetViewAdSuccess();
		QuizAds.ResetViewAdFailed();
	}
	/// <summary>
	/// Clears Twitter login and posting state before a new brag attempt. It zeroes the login wait
	/// timer, drops the capture and post flags and sets doTwitterBrag.
	/// </summary>
	private void TwitterResetFlags() {
		QuizTwitter.twitterFailedLoggedIn = false;
		twitterWaitTimer = 0f;
		doTwitterBrag = true;
		PostedTwitterImage = false;
		TwitterPostSuccessful = false;
		TwitterPostFailed = false;
		QuizTwitter.wantCaptureScreenShot = false;
		donePostMessage = false;
		PostedTwitterImage = false;
		wantposttwitterimage = false;
		initiateSingleImageCapture = false;
	}	
	/// <summary>
	/// Draws uiPics[5] over the whole screen with ScaleAndCrop, fading its alpha toward
	/// targetAlpha. It does nothing on a non-draw pass or when the texture is null.
	/// </summary>
	private void DrawBackdropImage(bool drawUpdate) {
		if (drawUpdate && uiPics[5] != null) {
			UnityEngine.GUI.color = colourLevel1;
			uiPics[5].wrapMode = TextureWrapMode.Repeat;
			float backdropWidth = UnityEngine.Screen.width;
			float backdropHeight = UnityEngine.Screen.height;
			Rect rect = new Rect(UnityEngine.Screen.width * 0.5f - backdropWidth / 2f, UnityEngine.Screen.height * 0.5f - backdropHeight / 2f, backdropWidth, backdropHeight);
			float targetAlpha = 1f;
			if (currentQuizState == QuizScript.NewQuizState.PLAY_CATEGORY_SELECT || currentQuizState == QuizScript.NewQuizState.PLAY_THEME_SELECT || currentQuizState == QuizScript.NewQuizState.MULTIPLAY_CATEGORY_SELECT || currentQuizState == QuizScript.NewQuizState.MULTIPLAY_THEME_SELECT || currentQuizState == QuizScript.NewQuizState.MULTIPLAY_CHALLENGE_SELECT) {
				targetAlpha = 1f;
			}
			// currentAlpha moves by 0.03 per call and is clamped at the target. From 0 it takes 34
			// calls to reach 1: 33 steps give 0.99, and the 34th would pass 1 and is clamped.
			if (currentAlpha < targetAlpha) {
				currentAlpha += 0.03f;
				if (currentAlpha > targetAlpha) {
					currentAlpha = targetAlpha;
				}
			}
			else if (currentAlpha > targetAlpha) {
				currentAlpha -= 0.03f;
				if (currentAlpha < targetAlpha) {
					currentAlpha = targetAlpha;
				}
			}
			Color color = colourLevel1;
			color.a = currentAlpha;
			UnityEngine.GUI.color = color;
			// With particle calibration on, the backdrop is tinted black at the same fade alpha.
			if (particleCalibration) {
				UnityEngine.GUI.color = new Color(0f, 0f, 0f, currentAlpha);
			}
			UnityEngine.GUI.DrawTexture(rect, uiPics[5], ScaleMode.ScaleAndCrop);
			// GUI.color is global, so it goes back to colourNormal here, or later drawing would
			// keep the backdrop tint.
			UnityEngine.GUI.color = colourNormal;
		}		
	}
	/// <summary>
	/// True only after the last phase of DoMultiPuzzleGenerate has run.
	/// </summary>
	public static bool IsMultiPuzzleGenerated() {
		return QuizScript.multisetuppuzzle;
	}
	/// <summary>
	/// Builds the multiplayer puzzle as a three-phase state machine, doing one phase step per call.
	/// The static flags multistartgeneratingpuzzle, multigeneratedpuzzle and multisetuppuzzle mark
	/// progress, so the caller must keep calling until IsMultiPuzzleGenerated is true. This method
	/// only sets those flags and never clears them.
	/// </summary>
	public static void DoMultiPuzzleGenerate(int seedToExamine) {
		if (!QuizScript.multistartgeneratingpuzzle) {
			QuizScript.DebugPrint("Start generating the multi puzzle", QuizScript.debugprintType.MULTIPLAYER);
			// A client whose current theme matches player 1's theme takes its seeds from the room
			// before generation starts.
			if (QuizScriptNetworking.AmITheClient()) {
				if (QuizScript.currentTheme == QuizScriptNetworking.GetPlayerInRoom(1).theme) {
					QuizScriptNetworking.SetPlayerSeeds();
					QuizScript.DebugPrint("Setting player seeds", QuizScript.debugprintType.MULTIPLAYER);
				}
			}
			QuizScript.SetTimedItem("Pre GeneratePuzzleFromRandomSeed call");
			QuizScript.SetTimedItem("Post GeneratePuzzleFromRandomSeed call");
			QuizScript.SetTimedItem("Post GeneratePuzzleFromRandomSeed call2");
			QuizScript.multistartgeneratingpuzzle = true;
			// Resets the editor's generator variables and the attempt counter, so the second phase
			// starts from attempt 0.
			QuizEditor.ResetGeneratePuzzleVariables();
			QuizScript.puzzleGenCounter = 0;
		}
		else if (!QuizScript.multigeneratedpuzzle) {
			// PuzzleSeeds is indexed by language, category and theme, giving a seed array. Player
			// 0's seed value in the room picks the entry.
			int randomSeed = QuizScript.PuzzleSeeds[(int)QuizLanguage.languageUsed, (int)QuizScript.currentCategory, (int)QuizScript.currentTheme][QuizScriptNetworking.GetPlayerInRoom(0).seed];
			QuizScript.GeneratePuzzleFromRandomSeed(randomSeed, QuizScript.currentCategory, QuizScript.currentTheme, false, QuizScript.puzzleGenCounter, QuizLanguage.languageUsed, seedToExamine);
			QuizScript.puzzleGenCounter++;
			// One generation call is made per invocation. For example, if searchArray has 4
			// entries, this phase ends on the fourth call.
			if (QuizScript.puzzleGenCounter >= QuizEditor.searchArray.Length) {
				QuizScript.multigeneratedpuzzle = true;
			}
		}
		else if (!QuizScript.multisetuppuzzle) {
			// The last phase sets the puzzle number to 1 and sets up players, using autobot
			// players when AutoBot is on, or the normal puzzle otherwise.
			QuizScript.currentPuzzle = 1;
			if (QuizScript.AutoBot) {
				QuizScriptNetworking.SetupAutobotMultiPlayers();
			}
			else {
				QuizScript.SetupPuzzle();
			}

			QuizScript.multisetuppuzzle = true;
			QuizScript.doneLetterSelectedCheck = false;
		}
	}    
	/// <summary>
	/// Prepares a tweet after a finished puzzle. The text depends on the mode: a daily puzzle brags
	/// about the solve time, while a theme brags about the category and theme hashtag. It then logs
	/// a viral event and sets initiateSingleImageCapture so a screenshot capture can begin.
	/// </summary>
	private void DoTwitterPostFinishPuzzleSetup() {
		doneTwitterBrag = true;
		doneFacebookBrag = false;
		PostedTwitterImage = false;
		TwitterPostSuccessful = false;
		TwitterPostFailed = false;
		donePostMessage = false;
		initiateCaptureTimer = 0f;
		if (doingDailyPuzzles) {
			// Time formatting: 75.456 seconds gives 75 whole seconds. 75 / 60 is 1, and 75.456 %
			// 60 rounds to 15.46, giving "1m 15.46s". Under a minute, for example 42.3, only
			// "42.3s" is shown.
			int seconds = (int)dailyPuzzleTimer;
			double secondsInMinute = System.Math.Round((double)(dailyPuzzleTimer % 60f), 2);
			string timeText = string.Empty;
			if (seconds / 60 == 0) {
				timeText = secondsInMinute + "s";
			}
			else {
				timeText = seconds / 60 + "m " + secondsInMinute + "s";
			}
			twitterTextString = "Can you beat my " + QuizTwitter.GetHashtagForFinishDailypuzzle(activeDailyPuzzle) + " time " + timeText + "? Get " + ThisGamesHashtagRelease + " to see! iPhone " + ViralAddress_Finishdailypuzzle_Link_TwitteriOS + " Android " + ViralAddress_Finishdailypuzzle_Link_TwitterAndroid;
			QuizTwitter.SetTwitterTextItems(twitterTextString, string.Empty);
			QuizScript.DebugPrint("HASHTAG = " + twitterTextString, QuizScript.debugprintType.MULTIPLAYER);
		}
		else {
			twitterTextString = "I'm a " + QuizTwitter.GetHashtagForFinishPuzzle((int)QuizScript.currentCategory, (int)QuizScript.currentTheme) + " expert, are you? Download " + ThisGamesHashtagRelease + " to find out!  iPhone " + ViralAddress_Finishpuzzle_Link_TwitteriOS + " Android " + ViralAddress_Finishpuzzle_Link_TwitterAndroid;
			QuizTwitter.SetTwitterTextItems(twitterTextString, string.Empty);
		}
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		dictionary.Add("Area", "ThemeCompleted");
		dictionary.Add("Type", "Twitter");
		FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.VIRAL_Spreader.ToString(), dictionary);
		initiateSingleImageCapture = true;
		QuizScript.DebugPrint("initiateSingleImageCapture = ", QuizScript.debugprintType.TWITTER);
	}	
	/// <summary>
	/// On a draw pass it either waits on Twitter login or, if no brag has been done, draws the
	/// award icon and the mode's titles. On both passes it shows the reward chest whenever the
	/// network is reachable.
	/// </summary>
	private void ShowAwardScreen(bool drawUpdate, bool doingMultiplayer, int multiplayerLevel) {
		float awardIconSize = UnityEngine.Screen.height * 0.4f;
		float labelHeight = UnityEngine.Screen.height * 0.08f;
		float labelWidth = UnityEngine.Screen.width * 0.35f;
		float rewardLabelSize = UnityEngine.Screen.height * 0.08f;
		float chestAppearTime = 3f;
		float yoffset = 0f;
		if (drawUpdate) {
			// Login polling: a failure flag fails at once, and a missing login fails once
			// twitterWaitTimer passes LOGIN_TIMEOUT_TIME. A successful login moves on to posting,
			// builds the tweet and waits for the result.
			if (dopuzzlestate == QuizScript.dopuzzleSubtstate.SHOW_AWARD_SCREEN_POSTING_TWITTERLOGIN) {
				if (QuizTwitter.twitterFailedLoggedIn) {
					doneTwitterBrag = false;
					wantposttwitterimage = false;
					rewardState = QuizScript.RewardState.REWARD_TWITTER_FAILED;
				}
				else if (!QuizTwitter.twitterLoggedIn) {
					twitterWaitTimer += UnityEngine.Time.deltaTime;
					if (twitterWaitTimer > LOGIN_TIMEOUT_TIME) {
						doneTwitterBrag = false;
						wantposttwitterimage = false;
						rewardState = QuizScript.RewardState.REWARD_TWITTER_FAILED;
					}
				}
				else {
					QuizScript.DebugPrint("Ive logged in to twitter - post the twitter setup", QuizScript.debugprintType.TWITTER);
					dopuzzlestate = QuizScript.dopuzzleSubtstate.SHOW_AWARD_SCREEN_POSTING;
					DoTwitterPostFinishPuzzleSetup();
					resumedFromPause = false;
					rewardState = QuizScript.RewardState.REWARD_TWITTER_WAIT;
				}
			}
			else if (!doneTwitterBrag) {
				UnityEngine.GUI.color = colourLevel4;
				UnityEngine.GUI.DrawTexture(new Rect(UnityEngine.Screen.width * 0.5f - awardIconSize / 2f + offsetsPosX[1], UnityEngine.Screen.height * 0.35f - awardIconSize / 2f + offsetsPosY[3] + yoffset, awardIconSize, awardIconSize), uiPics[38]);
				UnityEngine.GUI.color = colourNormal;
				QuizScript.questionButtonInvisStyle.fontSize = QuizScript.fontSize2;
				QuizScript.questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
				UnityEngine.GUI.color = colourNormal;
				int titleTextId = 0;
				if (!doingDailyPuzzles) {
					// Text ids for categories and themes start at 11, with a row of
					// QuizData.NUM_THEMES entries per category. This must match the same formula
					// in GetDailyPuzzleBaseTextId.
					titleTextId = (int)QuizLanguage.textId.TEXTID_THEME_NAME_CAT1_TIER1 + (int)QuizScript.currentCategory * QuizData.NUM_THEMES + (int)QuizScript.currentTheme;
				}
				else {
					titleTextId = 0 + activeDailyPuzzle * QuizData.ROWS_PER_PUZZLE;
				}
				int fontsize = QuizScript.fontSize3;

				// There are three layouts. Single play shows the theme title and text 696.
				// Multiplayer shows the theme title, texts 1073 and 734 and the level number.
				// Daily shows the daily title, text 697 and the solve time.
				if (doingDailyPuzzles == false && doingMultiplayer == false) {
					QuizScript.questionButtonInvisStyle.fontSize = fontsize;
					UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - labelWidth / 2f + offsetsPosX[1], UnityEngine.Screen.height * 0.2f - labelHeight / 2f + yoffset, labelWidth, labelHeight), QuizLanguage.localisedTextArray[titleTextId, (int)QuizLanguage.languageUsed], QuizScript.questionButtonInvisStyle);
					QuizScript.questionButtonInvisStyle.fontSize = fontsize;
					UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - labelWidth / 2f + offsetsPosX[1], UnityEngine.Screen.height * 0.35f - labelHeight / 2f + yoffset, labelWidth, labelHeight), QuizLanguage.localisedTextArray[696, (int)QuizLanguage.languageUsed], QuizScript.questionButtonInvisStyle);
				}
				else if (doingDailyPuzzles == false && doingMultiplayer == true) {
					QuizScript.questionButtonInvisStyle.fontSize = fontsize;
					UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - labelWidth / 2f + offsetsPosX[1], UnityEngine.Screen.height * 0.2f - labelHeight / 2f + yoffset, labelWidth, labelHeight), QuizLanguage.localisedTextArray[titleTextId, (int)QuizLanguage.languageUsed], QuizScript.questionButtonInvisStyle);
					QuizScript.questionButtonInvisStyle.fontSize = fontsize;
					UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - labelWidth / 2f + offsetsPosX[1], UnityEngine.Screen.height * 0.35f - labelHeight / 2f + yoffset, labelWidth, labelHeight), QuizLanguage.localisedTextArray[1073, (int)QuizLanguage.languageUsed] + "\n" + QuizLanguage.localisedTextArray[734, (int)QuizLanguage.languageUsed] + " " + multiplayerLevel, QuizScript.questionButtonInvisStyle);
				}
				else {
					float dailyLabelWidth = UnityEngine.Screen.width * 0.35f;
					float dailyLabelHeight = UnityEngine.Screen.height * 0.175f;
					UnityEngine.GUI.color = colourNormal;
					QuizScript.questionButtonInvisStyle.fontSize = fontsize;
					int dailyTextId = QuizScript.GetDailyTextId(activeDailyPuzzle);
					string dailyTitle = QuizLanguage.localisedTextArray[dailyTextId, (int)QuizLanguage.languageUsed];
					// All spaces are removed from the daily title before it is shown.
					dailyTitle = dailyTitle.Replace(" ", string.Empty);
					UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - dailyLabelWidth / 2f + offsetsPosX[1], UnityEngine.Screen.height * 0.25f - dailyLabelHeight / 2f + yoffset, dailyLabelWidth, dailyLabelHeight), dailyTitle + "\n" + QuizLanguage.localisedTextArray[697, (int)QuizLanguage.languageUsed], QuizScript.questionButtonInvisStyle);
					// Uses the same minutes and seconds format as the daily tweet text.
					int seconds = (int)dailyPuzzleTimer;
					double secondsInMinute = System.Math.Round((double)(dailyPuzzleTimer % 60f), 2);
					if (seconds / 60 == 0) {
						UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - dailyLabelWidth / 2f + offsetsPosX[1], UnityEngine.Screen.height * 0.35f - dailyLabelHeight / 2f + yoffset, dailyLabelWidth, dailyLabelHeight), QuizLanguage.localisedTextArray[698, (int)QuizLanguage.languageUsed] + "\n" + secondsInMinute + "s", QuizScript.questionButtonInvisStyle);
					}
					else {
						UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - dailyLabelWidth / 2f + offsetsPosX[1], UnityEngine.Screen.height * 0.35f - dailyLabelHeight / 2f + yoffset, dailyLabelWidth, dailyLabelHeight), QuizLanguage.localisedTextArray[698, (int)QuizLanguage.languageUsed] + "\n" + seconds / 60 + "m " + secondsInMinute + "s", QuizScript.questionButtonInvisStyle);
					}
				}
			}
		}
		// The reward chest is skipped entirely when the device reports no network reachability.
		if (UnityEngine.Application.internetReachability != NetworkReachability.NotReachable) {
			DoRewardChest(rewardLabelSize, drawUpdate, chestAppearTime, true, doingMultiplayer, true);
		}
	}
	/// <summary>
	/// Needs both a nonzero version number from leaderboards and the VERSION debug toggle.
	/// </summary>
	private bool CanIShowVersionNumber() {
		return QuizLeaderboards.versionUpdatedNumber != 0 && QuizScript.doShowVersionDebug;
	}
	/// <summary>
	/// The daily text id is worked out from the day minus 199, clamped at 0. The last digit gives
	/// the category and the tens digit gives the theme. For example, day 245 gives 46, which is
	/// category 6 and theme 4, so the id is 11 + 6 * QuizData.NUM_THEMES + 4.
	/// </summary>
	private static int GetDailyPuzzleBaseTextId(int puzzleStartDay) {
		// A day below the first generated daily is clamped to offset 0, giving category 0 and
		// theme 0, which is TEXTID_THEME_NAME_CAT1_TIER1 itself.
		int dayOffset = puzzleStartDay - QuizData.FIRST_GENERATED_DAILY;
		if (dayOffset < 0) {
			dayOffset = 0;
		}
		QuizData.Category iCategory = (QuizData.Category)(dayOffset % 10);
		// Only the last two digits of the offset count, so offset 146 gives the same id as 46.
		QuizData.Theme iTheme = (QuizData.Theme)(dayOffset % 100 / 10);
		return (int)QuizLanguage.textId.TEXTID_THEME_NAME_CAT1_TIER1 + (int)iCategory * QuizData.NUM_THEMES + (int)iTheme;
	}
	/// <summary>
	/// Debug text showing the build's version 1.48, the saved last daily reward date and today's
	/// date from leaderboards, so the two dates can be compared.
	/// </summary>
	private void DisplayVersionInfo() {
		// A fixed 12-pixel size, unlike the screen-scaled font sizes used elsewhere.
		QuizScript.questionButtonInvisStyle.fontSize = 12;
		QuizScript.questionButtonInvisStyle.alignment = TextAnchor.UpperLeft;
		UnityEngine.GUI.color = colourLevel4;
		UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0f, UnityEngine.Screen.height * 0.82f, UnityEngine.Screen.width * 0.33f, UnityEngine.Screen.height * 0.05f), "Version:" + 1.48f, QuizScript.questionButtonInvisStyle);
		// No style is passed to the two date labels, so they use the current GUI skin's label
		// style.
		UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.85f, UnityEngine.Screen.width * 0.5f, UnityEngine.Screen.height * 0.05f), string.Concat(new object[]{
			"Saved:  D: ", playerdata.lastDailyRewardDay,
			"  M: ", playerdata.lastDailyRewardMonth,
			"  Y: ", playerdata.lastDailyRewardYear
		}));
		UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0f, UnityEngine.Screen.height * 0.85f, UnityEngine.Screen.width * 0.5f, UnityEngine.Screen.height * 0.05f), string.Concat(new object[]{
			"GP date:  D: ", QuizLeaderboards.todaysDay,
			"  M: ", QuizLeaderboards.todaysMonth,
			"  Y: ", QuizLeaderboards.todaysYear
		}));		
	}
	/// <summary>
	/// The debug menu button is only offered on the options page.
	/// </summary>
	private bool CanIShowDebugMenuItem() {
		return currentQuizState == QuizScript.NewQuizState.OPTIONS_PAGE;
	}
	/// <summary>
	/// The options page's debug menu: DEBUG shows or hides it, and while it is shown each row
	/// switches one developer tool on or off. The seed generator can only be started; it runs to
	/// its end and then hides the menu.
	/// </summary>
	private void DisplayDebugMenuButton() {
		if (DisplayDebugMenuItem(UnityEngine.Screen.width * 0.85f, UnityEngine.Screen.height * 0.15f, UnityEngine.Screen.width * 0.3f, "DEBUG")) {
			showDebugMenu = !showDebugMenu;
		}
		if (!showDebugMenu) {
			return;
		}
		// two columns below the options page's rows, so each tap reaches the row it is aimed at
		float x = UnityEngine.Screen.width * 0.26f;
		float x2 = UnityEngine.Screen.width * 0.74f;
		float width = UnityEngine.Screen.width * 0.45f;
		float step = UnityEngine.Screen.height * 0.055f;
		float y = UnityEngine.Screen.height * 0.625f;
		if (DisplayDebugMenuItem(x, y, width, "TWEET BOT " + (TWEET_AUTOBOT_IS_ACTIVE ? "ON" : "OFF"))) {
			TWEET_AUTOBOT_IS_ACTIVE = !TWEET_AUTOBOT_IS_ACTIVE;
		}
		// A manual tweet shares the current category and theme as soon as the tweet bot waits to
		// play.
		if (TWEET_AUTOBOT_IS_ACTIVE && DisplayDebugMenuItem(x, y + step, width, "TWEET THIS THEME")) {
			TwitterBotSetupManualTweet();
		}
		if (DisplayDebugMenuItem(x, y + step * 2f, width, "AUTO BOT " + (AutoBot ? "ON" : "OFF"))) {
			AutoBot = !AutoBot;
		}
		if (!generatingmultipuzzle && DisplayDebugMenuItem(x, y + step * 3f, width, "GENERATE SEEDS")) {
			GeneratePuzzleSeedsForEditorSaving();
		}
		// This toggle also switches the black backdrop tint in DrawBackdropImage.
		if (DisplayDebugMenuItem(x2, y, width, "PARTICLES " + (particleCalibration ? "ON" : "OFF"))) {
			particleCalibration = !particleCalibration;
		}
		if (DisplayDebugMenuItem(x2, y + step, width, "TIMING " + (ShowTimingItems ? "ON" : "OFF"))) {
			ShowTimingItems = !ShowTimingItems;
		}
		// This toggle is one of the two conditions read by CanIShowVersionNumber.
		if (DisplayDebugMenuItem(x2, y + step * 2f, width, "VERSION " + (doShowVersionDebug ? "ON" : "OFF"))) {
			doShowVersionDebug = !doShowVersionDebug;
		}
	}
	/// <summary>
	/// One bar of the debug menu, centred on x and y; true when it is tapped.
	/// </summary>
	private bool DisplayDebugMenuItem(float x, float y, float width, string text) {
		float height = UnityEngine.Screen.height * 0.05f;
		UnityEngine.GUI.color = colourLevel3;
		// The tinted label draws the bar, and the invisible button over the same rectangle catches
		// the tap.
		UnityEngine.GUI.Label(new Rect(x - width / 2f, y - height / 2f, width, height), string.Empty, menuQuestionbar11Style);
		UnityEngine.GUI.color = colourNormal;
		QuizScript.questionButtonInvisStyle.fontSize = QuizScript.fontSize5_extrasmall;
		return UnityEngine.GUI.Button(new Rect(x - width / 2f, y - height / 2f, width, height), text, QuizScript.questionButtonInvisStyle);
	}
	/// <summary>
	/// The quit prompt only applies after a back press on the front page.
	/// </summary>
	private bool CanIShowQuitButtons() {
		return backButtonPressed && currentQuizState == QuizScript.NewQuizState.FRONT_PAGE;
	}
	/// <summary>
	/// Letters need tutorial flag 1, and then either flag 3 unset or flag 6 set. The check reduces
	/// to flag1 &amp;&amp; (!flag3 || flag6). For example, flags 1 and 3 set with 6 unset returns
	/// false.
	/// </summary>
	private bool CanLettersBePressed() {
		if (QuizScript.GetTutorialFlag(1)) {
			if (!QuizScript.GetTutorialFlag(3) || (QuizScript.GetTutorialFlag(3) && QuizScript.GetTutorialFlag(6))) {
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Same rule as CanLettersBePressed, with flag 2 in place of flag 1.
	/// </summary>
	private bool CanCentreBePressed() {
		if (QuizScript.GetTutorialFlag(2)) {
			if (!QuizScript.GetTutorialFlag(3) || (QuizScript.GetTutorialFlag(3) && QuizScript.GetTutorialFlag(6))) {
				return true;
			}
		}
		return false;
	}
	private bool CanDoHints() {
		return QuizScript.GetTutorialFlag(4);
	}
	/// <summary>
	/// Clears every letter's hint highlight flag.
	/// </summary>
	private void ResetHintCharacters() {
		for (int i = 0; i < lettersHintHighlight.Length; i++) {
			lettersHintHighlight[i] = false;
		}
	}
	/// <summary>
	/// Quit confirmation. On the first draw pass it logs the quit event once, sets wantQuitTimer to
	/// 6 and updates analytics. The draw pass paints the panel, text 648 and two icons. The button
	/// pass places invisible buttons, wider than the icons, over them: the right one requests the
	/// quit and the left one cancels.
	/// </summary>
	private void DisplayQuitButtonPrompt(bool drawUpdate) {
		float panelWidth = UnityEngine.Screen.width * 0.85f;
		float panelHeight = UnityEngine.Screen.height * 0.25f;
		float buttonWidth = UnityEngine.Screen.width * 0.3f;
		float iconSize = UnityEngine.Screen.height * 0.1f;
		// endingFlurrySession makes the analytics block run once per prompt, even though drawing
		// repeats every pass.
		if (drawUpdate && !endingFlurrySession) {
			endingFlurrySession = true;
			wantQuitTimer = 6f;
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("Method", "manually");
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.QuitGame.ToString(), dictionary);
			DoFlurryResourcesUpdate();
			DoConnectionStatusEvent();
			DoLoginStatusEvent();
			Prime31.FlurryAnalytics.setContinueSessionMillis(5000L);
		}
		if (drawUpdate) {
			UnityEngine.GUI.color = colourLevel4;
			UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - panelWidth / 2f, UnityEngine.Screen.height * 0.3f - panelHeight / 2f, panelWidth, panelHeight), string.Empty, menuQuestionbar11Style);
			UnityEngine.GUI.color = colourNormal;
			QuizScript.questionButtonInvisStyle.fontSize = QuizScript.fontSize2;
			QuizScript.questionButtonInvisStyle.alignment = TextAnchor.UpperCenter;
			// The heading uses the bold font, and the regular font is put back right after.
			QuizScript.questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
			UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - panelWidth / 2f, UnityEngine.Screen.height * 0.325f - panelHeight / 2f, panelWidth, panelHeight), QuizLanguage.localisedTextArray[648, (int)QuizLanguage.languageUsed] + string.Empty, QuizScript.questionButtonInvisStyle);
			QuizScript.questionButtonInvisStyle.font = QuizLanguage.fontBariol;
			UnityEngine.GUI.color = colourNormal;
			QuizScript.questionButtonInvisStyle.fontSize = QuizScript.fontSize3;
			QuizScript.questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
			UnityEngine.GUI.DrawTexture(new Rect(UnityEngine.Screen.width * 0.7f - iconSize / 2f, UnityEngine.Screen.height * 0.325f - iconSize / 2f, iconSize, iconSize), uiPics[44]);
			UnityEngine.GUI.DrawTexture(new Rect(UnityEngine.Screen.width * 0.3f - iconSize / 2f, UnityEngine.Screen.height * 0.325f - iconSize / 2f, iconSize, iconSize), uiPics[45]);
		}
		else {
			UnityEngine.GUI.color = colourNormal;
			QuizScript.questionButtonInvisStyle.fontSize = QuizScript.fontSize2;
			if (UnityEngine.GUI.Button(new Rect(UnityEngine.Screen.width * 0.7f - buttonWidth / 2f, UnityEngine.Screen.height * 0.325f - iconSize / 2f, buttonWidth, iconSize), string.Empty, QuizScript.questionButtonInvisStyle)) {
				wantQuitGuide = true;
				PlayMenuClickSound();
			}
			// Cancel clears backButtonPressed, so CanIShowQuitButtons turns false. It also clears
			// endingFlurrySession, so the next prompt logs its events again.
			if (UnityEngine.GUI.Button(new Rect(UnityEngine.Screen.width * 0.3f - buttonWidth / 2f, UnityEngine.Screen.height * 0.325f - iconSize / 2f, buttonWidth, iconSize), string.Empty, QuizScript.questionButtonInvisStyle)) {
				backButtonPressed = false;
				endingFlurrySession = false;
				PlayBackMenuClickSound();
			}
		}
	}
	private void DisplayVersionMessage(bool drawUpdate) {
		// Shown while the notice hasn't been dismissed, the leaderboards version is above this
		// build's 1.48 and the state's ordinal is at least 9.
		if (!doneVersionMessage && QuizLeaderboards.versionUpdatedNumber > 1.48f && (int)currentQuizState >= 9) {
			float barWidth = UnityEngine.Screen.width * 0.6f;
			float barHeight = UnityEngine.Screen.height * 0.08f;
			if (drawUpdate) {
				UnityEngine.GUI.color = colourDailyButton;
				if (QuizScript.useNewColourScheme) {
					UnityEngine.GUI.color = colourLevel4;
				}
				UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - barWidth / 2f, UnityEngine.Screen.height * 0.3f - barHeight / 2f, barWidth, barHeight), string.Empty, menuQuestionbar11Style);
				if (QuizScript.useNewColourScheme) {
					UnityEngine.GUI.color = colourLevel2;
				}
				UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - barWidth / 2f, UnityEngine.Screen.height * 0.375f - barHeight / 2f, barWidth, barHeight), string.Empty, menuQuestionbar11Style);
				UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - barWidth / 2f, UnityEngine.Screen.height * 0.45f - barHeight / 2f, barWidth, barHeight), string.Empty, menuQuestionbar3Style);
				UnityEngine.GUI.color = colourNormal;
				QuizScript.questionButtonInvisStyle.fontSize = QuizScript.fontSize3;
				UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - barWidth / 2f, UnityEngine.Screen.height * 0.3f - barHeight / 2f, barWidth, barHeight), "NEW VERSION AVAILABLE", QuizScript.questionButtonInvisStyle);
				UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - barWidth / 2f, UnityEngine.Screen.height * 0.375f - barHeight / 2f, barWidth, barHeight), "Version " + QuizLeaderboards.versionUpdatedNumber + " has been released", QuizScript.questionButtonInvisStyle);
				UnityEngine.GUI.Label(new Rect(UnityEngine.Screen.width * 0.5f - barWidth / 2f, UnityEngine.Screen.height * 0.45f - barHeight / 2f, barWidth, barHeight), "Get it from the store", QuizScript.questionButtonInvisStyle);
				// Hands the shared style and its initial copy to ResetButtonStyle after drawing.
				ResetButtonStyle(QuizScript.questionButtonInvisStyle, QuizScript.questionButtonInvisStyleInitial);
				if (!doneVersionMessage) {
					doingVersionMessage = true;
				}
			}
			else if (UnityEngine.GUI.Button(new Rect(UnityEngine.Screen.width * 0.5f - barWidth / 2f, UnityEngine.Screen.height * 0.375f - barHeight * 3f / 2f, barWidth, barHeight * 3f), string.Empty, menuQuestionbar11Style)) {
				doneVersionMessage = true;
				doingVersionMessage = false;
			}
		}
	}
	/// <summary>
	/// Front textures count as loaded once startLoopInteration reaches 2.
	/// </summary>
	private bool HaveILoadedFrontTextures() {
		return QuizScript.startLoopInteration >= 2;
	}
	/// <summary>
	/// The logo shows for state ordinals 1 to 5.
	/// </summary>
	private bool CanIShowLogo() {
		return (int)currentQuizState >= 1 && (int)currentQuizState < 6;
	}
	private bool CanIShowProgressBar() {
		return canIShowProgressBar;
	}	
}
