/*
 * Asks the player whether to enable daily reminder notifications, and records which reminder ids
 * have been sent in the seven playerdata slots pn1 to pn7. It also builds the board of letter
 * fragments for a puzzle. SetupPuzzle finds a block of rows in the localised question tables,
 * copies the used questions and answers, cuts each answer into fragments by stored or generated
 * lengths, and shuffles them into lettersSplits. Multiplayer matches and generated dailies read
 * the immediatePuzzle arrays instead, which GeneratePuzzleFromRandomSeed fills; the max-score
 * getters and score scaling read the packed answers SetupPuzzle leaves behind.
 * GeneratePuzzleUpdateLoop is a state machine that moves one step per call and writes working
 * seeds to a text file.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

public partial class QuizScript : MonoBehaviour {

	/// <summary>
	/// Drawing and input are split. A true drawUpdate draws the two panels, the title text 1036,
	/// the body text 1037 and two icons. A false one only hit-tests invisible NO and YES buttons
	/// centred on the same x positions as the icons, so the dialog needs both kinds of call to be
	/// usable.
	/// </summary>
	private void ShowNotificationAsk(bool drawUpdate) {
		// The icons are squares with side buttonAvatarY, while the buttons are buttonAvatarX wide.
		// On a 1000x2000 screen an icon is 200x200 and its tap area is 300x200.
		float buttonAvatarX = Screen.width * 0.3f;
		float buttonAvatarY = Screen.height * 0.1f;
		if (drawUpdate) {
			float Height = Screen.height * 0.1f;
			float Height2 = Screen.height * 0.36f;
			float Width = Screen.width * 0.8f;
			float Width2 = Screen.width * 0.75f;
			questionButtonInvisStyle.fontSize = fontSize2;
			GUI.color = colourLevel4;
			// The header bar sits at 20% of the height and the body panel at 41%. offsetsPosY[1]
			// is added to every rect, so it moves the whole dialog as one.
			GUI.Label (new Rect ((Screen.width * 0.5f) - Width/2f, (Screen.height * 0.2f) - Height/2 + offsetsPosY[1], Width, Height), "", menuQuestionbar11Style);
			GUI.color = colourNormal;
			GUI.Label (new Rect ((Screen.width * 0.5f) - Width/2f, (Screen.height * 0.41f) - Height2/2 + offsetsPosY[1], Width, Height2), "", menuQuestionbar11Style);
			GUI.color = colourNormal;
			// The uiPics[45] icon sits at 30% of the width over the NO button, and uiPics[44] sits
			// at 70% over YES.
			GUI.DrawTexture (new Rect(Screen.width*0.3f-(buttonAvatarY/2), (Screen.height*0.5f) - (buttonAvatarY/2)+offsetsPosY[1] , buttonAvatarY, buttonAvatarY), uiPics[45]);
			GUI.DrawTexture (new Rect(Screen.width*0.7f-(buttonAvatarY/2), (Screen.height*0.5f) - (buttonAvatarY/2)+offsetsPosY[1] , buttonAvatarY, buttonAvatarY), uiPics[44]);
			GUI.color = colourNormal;
			questionButtonInvisStyle.font = QuizLanguage.fontBariolBold;
			GUI.Label (new Rect ((Screen.width * 0.5f) - Width/2f, (Screen.height * 0.2f) - Height/2 + offsetsPosY[1], Width, Height), QuizLanguage.localisedTextArray[1036, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
			questionButtonInvisStyle.font = QuizLanguage.fontBariol;
			GUI.color = colourNormal;
			questionButtonInvisStyle.alignment = TextAnchor.UpperCenter;
			FadeText(1, true);
			GUI.Label (new Rect ((Screen.width * 0.5f) - Width2/2f, (Screen.height * 0.43f) - Height2/2 + offsetsPosY[1], Width2, Height2), QuizLanguage.localisedTextArray[1037, (int)QuizLanguage.languageUsed], questionButtonInvisStyle);
			questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
			ResetButtonStyle(questionButtonInvisStyle, questionButtonInvisStyleInitial);
		}
		else
		{
			// With else-if, one event can trigger at most one choice.
			if (GUI.Button (new Rect(Screen.width*0.3f - (buttonAvatarX/2), (Screen.height*0.5f) - buttonAvatarY/2+offsetsPosY[1] , buttonAvatarX, buttonAvatarY), "NO", questionButtonInvisStyle)) 
			{
				// notificationsAsk becomes true in both branches, which records that the question
				// has been answered. Each flag is saved under its own key right away.
				playerdata.notificationsAsk = true;
				playerdata.notificationsOn = false;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("notify");
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("notifyAsk");
				DoButtonScaleSetup(1);
				
				PlayMenuClickSound();
				Dictionary<string, string> mapParams = new Dictionary<string, string>();
				mapParams.Add("Type", "No");
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PUSH_NOTIFICATIONS_CHOICE.ToString(), mapParams);
			}
			else if (GUI.Button (new Rect(Screen.width*0.7f - (buttonAvatarX/2), (Screen.height*0.5f) - buttonAvatarY/2+offsetsPosY[1] , buttonAvatarX, buttonAvatarY), "YES", questionButtonInvisStyle)) 
			{
				playerdata.notificationsAsk = true;
				playerdata.notificationsOn = true;
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("notify");
				QuizLoadSave.SaveIndividualUnityPlayerPrefs("notifyAsk");
				DoButtonScaleSetup(2);
				
				PlayMenuClickSound();
				// Only YES schedules reminders. The NO branch leaves any existing scheduled
				// notifications alone.
				SetupDailyNotifications();
				Dictionary<string, string> mapParams = new Dictionary<string, string>();
				mapParams.Add("Type", "Yes");
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PUSH_NOTIFICATIONS_CHOICE.ToString(), mapParams);
				// A YES logs the choice event with its parameter and then a second success event
				// with no parameters.
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PUSH_NOTIFICATIONS_SUCCESS.ToString(), null);
			}
		}
	}

	/// <summary>
	/// Each of the seven slots is compared in turn, and any match gives true. ClearAllNotifications
	/// writes 0 into every slot, so asking about id 0 after a clear returns true.
	/// </summary>
	public static  bool CheckIfNotificationSent(int notificationId) {
		if (playerdata.pn1 == notificationId) {
			return true;
		} else if (playerdata.pn2 == notificationId) {
			return true;
		} else if (playerdata.pn3 == notificationId) {
			return true;
		} else if (playerdata.pn4 == notificationId) {
			return true;
		} else if (playerdata.pn5 == notificationId) {
			return true;
		} else if (playerdata.pn6 == notificationId) {
			return true;
		} else if (playerdata.pn7 == notificationId) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Cycles 0 to 6 map to pn1 to pn7. Any other cycle matches no case and changes nothing.
	/// </summary>
	public static void SetNotificationSent(int cycle, int notificationId) {
		switch (cycle) {
		case 0:
			playerdata.pn1 = notificationId;
			break;
		case 1:
			playerdata.pn2 = notificationId;
			break;
		case 2:
			playerdata.pn3 = notificationId;
			break;
		case 3:
			playerdata.pn4 = notificationId;
			break;
		case 4:
			playerdata.pn5 = notificationId;
			break;
		case 5:
			playerdata.pn6 = notificationId;
			break;
		case 6:
			playerdata.pn7 = notificationId;
			break;
		}
	}

	/// <summary>
	/// Uses the same cycle-to-slot mapping as SetNotificationSent. An out-of-range cycle returns 0,
	/// which is the same value a cleared slot holds.
	/// </summary>
	public static int ShowNotificationSent(int cycle) {
		switch (cycle) {
		case 0:
			return playerdata.pn1;
		case 1:
			return playerdata.pn2;
		case 2:
			return playerdata.pn3;
		case 3:
			return playerdata.pn4;
		case 4:
			return playerdata.pn5;
		case 5:
			return playerdata.pn6;
		case 6:
			return playerdata.pn7;
		}
		return 0;
	}

	public static void ClearAllNotifications() {
		// Cancel all notifications - FIVE_SECONDS_NOTIFICATION
		Prime31.EtceteraAndroid.cancelAllNotifications();		
		// The ids in dailyReminderNotificationIds are cancelled again individually after the blanket
		// cancel. Zero marks an empty entry and is skipped. A cancelled day no longer counts as
		// sent, so SetupDailyNotifications schedules it again.
		for (int i = 0; i < dailyReminderNotificationIds.Length; i++) {
			if (dailyReminderNotificationIds[i] != 0) {
				Prime31.EtceteraAndroid.cancelNotification(dailyReminderNotificationIds[i]);
			}
			// The slot is reset even when its stored id was zero. Indexes past 6 fall through
			// SetNotificationSent's switch.
			SetNotificationSent(i, 0);
		}
	}
	
	// --------------- MULTIPLAYER ---------------//
	
	static bool AmIUsingMultiplayerForDailyPuzzles(int puzzle){
		// True only in daily mode and only for a daily index that isThisDailyPuzzleAMulti treats
		// as generated.
		if (doingDailyPuzzles && isThisDailyPuzzleAMulti(puzzle)){			
			return true; // Using Multiplayer logic to handle next batch of daily puzzles	
		}
		return false;
	}
	
	public static bool isThisDailyPuzzleAMulti(int puzzle){
		// Daily indexes below FIRST_GENERATED_DAILY come from the fixed daily text table. From
		// that index on they are built through the immediate-puzzle path.
		if (puzzle >= QuizData.FIRST_GENERATED_DAILY){
			return true;
		}
		return false;
	}
	
	public static int GetDailyTextId(int puzzle){
		if (isThisDailyPuzzleAMulti(puzzle)){
			return GetDailyPuzzleBaseTextId(puzzle);
		}
		else{
			// A fixed daily's text id is offset from 213, so daily 5 uses text 218. Generated
			// dailies get their id from GetDailyPuzzleBaseTextId instead.
			return 213 + puzzle;
		}
	}
	
	/// <summary>
	/// INIT opens the output file. Each GENERATING call handles one language, category and theme
	/// combination. FINISH closes the writer and sets the state to MAX, which no case handles, so
	/// later calls do nothing.
	/// </summary>
	static void GeneratePuzzleUpdateLoop(){
		switch (genmultipuzzlestate){
		case GenerateMultiPuzzleState.INIT:
			
			string longPath = Application.dataPath;
			// The file goes in a SaveData folder one level above Application.dataPath.
			// CreateDirectory does nothing if that folder already exists.
			string fileLocation = longPath + "/../SaveData/" + "multipuzzles" + ".txt";
			print("Writing out file to " + fileLocation);
			Directory.CreateDirectory(longPath + "/../SaveData/");
			// An earlier run's file is replaced.
			FileStream fileStream = File.Open(fileLocation, FileMode.Create, FileAccess.ReadWrite);
			seedFileWriter = new StreamWriter(fileStream, System.Text.Encoding.UTF32);
			
			genmultipuzzlestate = GenerateMultiPuzzleState.GENERATING;
			generatingCategory = QuizData.Category.GEOGRAPHY_1;
			generatingTheme = QuizData.Theme.TIER_1;
			generatingLanguage = QuizLanguage.Language.English;
			// Each candidate later reseeds Random inside GeneratePuzzleFromRandomSeed, and the
			// next candidate is drawn from that reseeded state. Starting from a fixed seed
			// therefore makes the whole run repeat exactly against the same tables.
			UnityEngine.Random.seed = STARTING_RANDOM_SEED;
			break;
			
		case GenerateMultiPuzzleState.GENERATING:
			// The first candidate comes from 0 to 9999, while every later candidate comes from 0
			// to 99999.
			int seed = UnityEngine.Random.Range(0, 10000);
			int puzzlesGeneratedForCurrentSeed = 0;
			int seedAttempts = 0;
			List<int> listOfSeeds = new List<int>();
			// An attempt stops the loop when MAX_SEED_ATTEMPTS is reached, when NUMSEEDS_TO_FIND
			// seeds have succeeded, or when four attempts have found nothing. The count is checked
			// only between attempts, so one attempt over every searchArray index can add several
			// seeds and go past NUMSEEDS_TO_FIND.
			for (; seedAttempts < MAX_SEED_ATTEMPTS && puzzlesGeneratedForCurrentSeed < NUMSEEDS_TO_FIND && !(seedAttempts > 3 && puzzlesGeneratedForCurrentSeed == 0); seedAttempts++) {
				
				for (int j = 0; j < QuizEditor.searchArray.Length; j++){
					QuizEditor.ResetGeneratePuzzleVariables();
					int seedToExamine = 0;
					// A failed j keeps the same seed for the next j, which passes a different
					// puzzleGenCount. Only a success draws a fresh seed straight away.
					if (GeneratePuzzleFromRandomSeed(seed, generatingCategory, generatingTheme, true, j, generatingLanguage, seedToExamine)){
						puzzlesGeneratedForCurrentSeed++;
						listOfSeeds.Add(seed);
						seed = UnityEngine.Random.Range(0, 100000);
					}
				}
				seed = UnityEngine.Random.Range(0, 100000);
			}
			// The seeds are joined with commas. Seeds 5 and 9 give "5, 9 ", and the written line
			// becomes new int[]{ 5, 9  };. An empty list writes new int[]{  }.
			string finalSeeds = string.Empty;
			for (int i = 0; i < listOfSeeds.Count; i++){											
				if (i == (listOfSeeds.Count - 1)){ // No comma
					finalSeeds += listOfSeeds[i] + " ";
				}
				else{ 
					finalSeeds += listOfSeeds[i] + ", ";
				}
			}
			seedFileWriter.Write("PuzzleSeeds[(int)QuizLanguage.Language." + generatingLanguage + ", (int)QuizData.Category." + generatingCategory + ", (int)QuizData.Theme." + generatingTheme + "] = new int[]{ " + finalSeeds + " };\n");
			print("PuzzleSeeds[(int)QuizLanguage.Language." + generatingLanguage + ", (int)QuizData.Category." + generatingCategory + ", (int)QuizData.Theme." + generatingTheme + "] = new int[]{ " + finalSeeds + " };");
			// The theme advances fastest, then the category, then the language. So every theme of
			// a category is finished before the next category starts.
			generatingTheme = (QuizData.Theme)((int)generatingTheme+1);
			bool finish = false;
			if (generatingTheme == QuizData.Theme.MAX){
				generatingTheme = QuizData.Theme.TIER_1;
				generatingCategory = (QuizData.Category)((int)generatingCategory+1);
				if (generatingCategory == QuizData.Category.MAX){
					generatingCategory = QuizData.Category.GEOGRAPHY_1;
					generatingLanguage = (QuizLanguage.Language)((int)generatingLanguage+1);
					GC.Collect();
					// Generation stops on reaching Arabic, so that language and any after it
					// get no seeds.
					if (generatingLanguage == QuizLanguage.Language.Arabic){
						finish = true;
					}
				}
			}
			GC.Collect();
			if (finish){
				genmultipuzzlestate = GenerateMultiPuzzleState.FINISH;
			}	
			
			
			break;
		case GenerateMultiPuzzleState.FINISH:
			// Closing the StreamWriter flushes it and also closes the FileStream it wraps. Hiding
			// the debug menu ends the run.
			seedFileWriter.Close();
			showDebugMenu = false;
			genmultipuzzlestate = GenerateMultiPuzzleState.MAX;
			break;
		}
		
	}
	
	
	/// <summary>
	/// This only arms the state machine. The file is opened and filled on later
	/// GeneratePuzzleUpdateLoop calls.
	/// </summary>
	static void GeneratePuzzleSeedsForEditorSaving(){
		generatingmultipuzzle = true;
		genmultipuzzlestate = GenerateMultiPuzzleState.INIT;		
	}
	
	/// <summary>
	/// Reseeds Random, picks 10 distinct question and answer pairs from the block for cat and theme
	/// in the column for languageToUse, and stores them in immediatePuzzleQuestion and
	/// immediatePuzzleAnswer. QuizEditor.GenerateImmediatePuzzle then decides whether the set makes
	/// a puzzle, and its result is returned.
	/// </summary>
	static bool GeneratePuzzleFromRandomSeed(int seed, QuizData.Category cat, QuizData.Theme theme, bool useseed, int puzzleGenCount, QuizLanguage.Language languageToUse, int seedToExamine){	

		// After this reseed the ten picks depend only on the seed, so a seed written to the output
		// file reproduces the same picks.
		UnityEngine.Random.seed = seed;		
		int startPoint = 0;
		int stepSizeEachTheme = 0;
		int stepSizeEachCategory = 0;
		
		stepSizeEachTheme = 100;
		stepSizeEachCategory = stepSizeEachTheme * QuizData.NUM_THEMES;
		// Each theme advances 100 rows and each category advances 100 * NUM_THEMES (2000)
		// rows. For theme 2 and category 3 the block starts at row 200 + 300 *
		// NUM_THEMES.
		startPoint = 0 + ((int)theme * stepSizeEachTheme) + ((int)cat * stepSizeEachCategory);
		
		int i = 0;
		// One flag per possible pick. A repeated pick is drawn again, so the loop relies on the
		// range holding at least ten values.
		bool[] randomChosen = new bool[QuizData.NUM_PUZZLES * QuizData.NUM_ANSWERS];
		// Randomly select 10 questions (without repeats)
		// Assign immediatePuzzleQuestion[]
		// Assign immediatePuzzleAnswer[]
		
		while (i < 10){
			int random = UnityEngine.Random.Range(0, QuizData.NUM_PUZZLES * QuizData.NUM_ANSWERS);
			// The pick is split into digits. The ones digit selects an entry in a group and the
			// tens digit selects the group, spaced ROWS_PER_PUZZLE rows apart. A pick of 23
			// reads the question at startPoint + 3 + 2 * ROWS_PER_PUZZLE.
			int tensDigit = random / 10;
			int onesDigit = random % 10;
			if (randomChosen[random] == false){
				immediatePuzzleQuestion[i] = QuizLanguage.normalQuestionlocalisedTextArray[startPoint + onesDigit + tensDigit * QuizData.ROWS_PER_PUZZLE, (int)languageToUse];
				// Within a group, an answer sits NUM_ANSWERS rows after its question.
				immediatePuzzleAnswer[i] = QuizLanguage.normalQuestionlocalisedTextArray[startPoint + onesDigit + QuizData.NUM_ANSWERS + tensDigit * QuizData.ROWS_PER_PUZZLE, (int)languageToUse];
				i++;
				randomChosen[random] = true;
			}
		}
		
		SetTimedItem("Pre GenerateImmediatePuzzle 1");
		return (QuizEditor.GenerateImmediatePuzzle(useseed, puzzleGenCount, seedToExamine));
		
		
	}
	
	
	/// <summary>
	/// Clears hint, answer and fragment state, then chooses the row block and fills questions and
	/// fragments. After that it shuffles the fragments, sets the answered flags and the daily
	/// timer, and records the last played category for normal puzzles.
	/// </summary>
	public static void SetupPuzzle(){		
		// This is worked out once from activeDailyPuzzle, and every later branch in this method
		// uses it.
		bool AmIUsingMultiplayerForDailys = AmIUsingMultiplayerForDailyPuzzles(activeDailyPuzzle);
		currentHintWanted = 0;
		currentHintsInARow = 0;
		QuizAds.ResetAdReward();
		doneQuestionFontSizeSetup = false;
		dopuzzlestate = dopuzzleSubtstate.PLAY;						
		if (QuizScriptNetworking.DoingMultiplayerMatch()){
			DebugPrint("SETUP MULTIPLAYER PUZZLE - difficulty = " + QuizScriptNetworking.GetMultiDifficultySelected(), debugprintType.MULTIPLAYER);
		}	
		// SETUP DATA		
		for (int i = 0; i < QuizData.MAX_FRAGMENTS; i++){
			lettersSplits[i] = string.Empty;
			templettersSplits[i] = string.Empty;	
			templettersSelected[i] = false;	
			lettersHintHighlight[i] = false;
			lettersSelectedTimer[i] = 0;
		}
		
		currentHintWanted = -1;
		for (int i = 0; i < 10; i++){			
			wordAnswerWithSpaces[i] = string.Empty;
			wordAnswerNoSpaces[i] = string.Empty;
		}
		//// DO QUESTIONS
		
		
		DebugPrint("A1 ", debugprintType.MULTIPLAYER);
		puzzleCompleted = false;
		currentAnswer = string.Empty;
		currentAnswerList = new List<int>(); // Holds 0 to 4 letters on cur word
		int currentSplitIndex = 0;
		int startPoint = 0;
		int stepSizeEachTheme = 0;
		int stepSizeEachCategory = 0;
		int puzzlesUsedForCalcDifficulty = 0;
		if (!QuizScriptNetworking.DoingMultiplayerMatch()){
			if (!doingDailyPuzzles){
				stepSizeEachTheme = 100;
				stepSizeEachCategory = stepSizeEachTheme * QuizData.NUM_THEMES;
				// For theme 1, category 2 and puzzle 3, the block starts at row 100 + 2 * 100 *
				// NUM_THEMES + 3 * ROWS_PER_PUZZLE.
				startPoint = 0 + ((int)currentTheme * stepSizeEachTheme) + ((int)currentCategory * stepSizeEachCategory) + currentPuzzle*QuizData.ROWS_PER_PUZZLE;
			}			
			else{
				if (AmIUsingMultiplayerForDailys){
					stepSizeEachTheme = 100;
					stepSizeEachCategory = stepSizeEachTheme * QuizData.NUM_THEMES;
					startPoint = 0 + ((int)currentTheme * stepSizeEachTheme) + ((int)currentCategory * stepSizeEachCategory) + currentPuzzle*QuizData.ROWS_PER_PUZZLE;
				}
				else{
					// A fixed daily reads its own table starting at index * ROWS_PER_PUZZLE, so
					// daily 4 starts at row 4 * ROWS_PER_PUZZLE.
					startPoint = 0 + activeDailyPuzzle*QuizData.ROWS_PER_PUZZLE;
				}
			}
		}
		else{
			stepSizeEachTheme = 100;
			stepSizeEachCategory = stepSizeEachTheme * QuizData.NUM_THEMES;
			startPoint = 0 + ((int)currentTheme * stepSizeEachTheme) + ((int)currentCategory * stepSizeEachCategory) + currentPuzzle*QuizData.ROWS_PER_PUZZLE;
		}			
		
		DebugPrint("A2 ", debugprintType.MULTIPLAYER);
		// Used questions are packed to the front of questions and questionUsed, while the answer
		// arrays keep slot i. If slots 0 and 3 are used, questions holds {0, 3}, questionUsed[1]
		// is question 3, and wordAnswerWithSpaces[3] holds its answer.
		int questionUsedCounter = 0;
		for (int i = 0; i < 10; i++) {		
			if (doingDailyPuzzles && !AmIUsingMultiplayerForDailys){
				// A fixed daily that has not been generated for this language returns on the first
				// pass. The cleared board stays empty, and the shuffle, the timer and the save are
				// all skipped.
				if (!QuizData.DailyPuzzleGenerated[(int)QuizLanguage.languageUsed, activeDailyPuzzle])
					return;
			}		
			
			if (!QuizScriptNetworking.DoingMultiplayerMatch() && !AmIUsingMultiplayerForDailys){ // Normal Single Player Question
				// && binds tighter than ||, so this reads as (normal puzzle and slot used) or
				// (daily and daily slot used).
				if (!doingDailyPuzzles && QuizData.PuzzleAnswerUsed[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][i] || doingDailyPuzzles && QuizData.DailyPuzzleAnswerUsed[(int)QuizLanguage.languageUsed, activeDailyPuzzle, i]) {									
					questions[questionUsedCounter] = i;
					if (!doingDailyPuzzles){
						questionUsed[questionUsedCounter] = QuizLanguage.normalQuestionlocalisedTextArray[startPoint+i, (int)QuizLanguage.languageUsed];
						questionUsedCounter++;
						wordAnswerWithSpaces[i] = QuizLanguage.normalQuestionlocalisedTextArray[startPoint+i+QuizData.NUM_ANSWERS, (int)QuizLanguage.languageUsed];
					}else{
						questionUsed[questionUsedCounter] = QuizLanguage.dailyQuestionlocalisedTextArray[startPoint+i, (int)QuizLanguage.languageUsed];
						questionUsedCounter++;
						wordAnswerWithSpaces[i] = QuizLanguage.dailyQuestionlocalisedTextArray[startPoint+i+QuizData.NUM_ANSWERS, (int)QuizLanguage.languageUsed];
					}
					
					if (!HasTutorialStage1BeenCompleted()){
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 0] = false;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 1] = true;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 2] = true;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 3] = true;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 4] = true;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 5] = true;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 6] = true;
					}
					else if (!HasTutorialStage2BeenCompleted()){
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 0] = true;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 1] = false;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 2] = false;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 3] = true;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 4] = true;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 5] = true;
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, 6] = true;
					}
					else if (!HasTutorialStage3BeenCompleted()){
						QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][0][0] = false;
						QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][0][1] = false;
						QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][0][2] = false;
						QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][0][3] = true;
						QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][0][4] = true;
						QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][0][5] = true;
						QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][0][6] = true;
					}
					// Fragments are cut from the answer with its spaces removed.
					wordAnswerNoSpaces[i] = QuizEditor.RemoveSpacesFromWord(wordAnswerWithSpaces[i]);
					int currentIndexOfWord = 0;
					int currentStringLength = 0;
					// Each answer has up to ten stored lengths, and zero entries are skipped. "NEW
					// YORK" becomes "NEWYORK", and lengths {3, 4} cut "NEW" and "YORK". The
					// lengths must fit inside the answer, or Substring throws. This branch also
					// has no MAX_FRAGMENTS guard.
					for (int j = 0; j < 10; j++) {
						if (!doingDailyPuzzles && QuizData.PuzzleAnswerSplit[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][i][j] != 0 || doingDailyPuzzles && QuizData.DailyPuzzleAnswerSplit[(int)QuizLanguage.languageUsed][activeDailyPuzzle][i][j] != 0) {															
							if (!doingDailyPuzzles){
								currentStringLength = QuizData.PuzzleAnswerSplit[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][i][j];
							}
							else{
								currentStringLength = QuizData.DailyPuzzleAnswerSplit[(int)QuizLanguage.languageUsed][activeDailyPuzzle][i][j];
							}							
							string thisWord = wordAnswerNoSpaces[i].Substring(currentIndexOfWord, currentStringLength);							
							currentIndexOfWord += currentStringLength;
							templettersSplits[currentSplitIndex] = thisWord;
							if (!doingDailyPuzzles && QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][i] || doingDailyPuzzles && QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, i]){
								lettersSelected[currentSplitIndex] = true;
								templettersSelected[currentSplitIndex] = true;
							}
							currentSplitIndex++;									
						}
					}
				}
			}
			else{ // Generate Puzzles immediately
				bool addInAnyWordGreaterThanMin = true;
				if (QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.EASY && puzzlesUsedForCalcDifficulty >= 3){
					addInAnyWordGreaterThanMin = false;
				}
				if (QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.MED && puzzlesUsedForCalcDifficulty >= 5){
					addInAnyWordGreaterThanMin = false;
				}					
				DebugPrint("A3 - i = " + i, debugprintType.MULTIPLAYER);
				if (immediatePuzzleAnswerUsed[i]){
					puzzlesUsedForCalcDifficulty++;
					questions[questionUsedCounter] = i;
					questionUsed[questionUsedCounter] = immediatePuzzleQuestion[i];
					questionUsedCounter++;
					wordAnswerWithSpaces[i] = immediatePuzzleAnswer[i];
					wordAnswerNoSpaces[i] = QuizEditor.RemoveSpacesFromWord(wordAnswerWithSpaces[i]);	
					int currentIndexOfWord = 0;
					int currentStringLength = 0;
					for (int j = 0; j < 10; j++) {				
						DebugPrint("A3 - i = " + i + "j = " + j, debugprintType.MULTIPLAYER);
						if (immediatePuzzleAnswerSplit[i,j] != 0) {
							DebugPrint("immediatePuzzleAnswerSplit 1", debugprintType.MULTIPLAYER);
							// Fragments past the MAX_FRAGMENTS slots are dropped.
							if (currentSplitIndex >= QuizData.MAX_FRAGMENTS){
								DebugPrint("Current split index >= 20", debugprintType.MULTIPLAYER);
								continue;
							}
							
							currentStringLength = immediatePuzzleAnswerSplit[i,j];
							if (currentIndexOfWord + currentStringLength > wordAnswerNoSpaces[i].Length){
								DebugPrint("startString + stringLength > wordAnswerNoSpaces[i].Length", debugprintType.MULTIPLAYER);
							}
							else{
								string thisWord = wordAnswerNoSpaces[i].Substring(currentIndexOfWord, currentStringLength);							
								DebugPrint("this word = " + thisWord, debugprintType.MULTIPLAYER);							
								currentIndexOfWord += currentStringLength;
								templettersSplits[currentSplitIndex] = thisWord;
							}
							if (!addInAnyWordGreaterThanMin || doingDailyPuzzles && QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, i]){
								lettersSelected[currentSplitIndex] = true;
								templettersSelected[currentSplitIndex] = true;
							}
							currentSplitIndex++;	
						}
					}							
				}
			}
		}		
		
		
		DebugPrint("2 ", debugprintType.MULTIPLAYER);
		// Now shuffle category when not doing a multiplayer match.
		if (!QuizScriptNetworking.DoingMultiplayerMatch()){
			if (doingDailyPuzzles){
				// A fixed seed gives each puzzle the same shuffle every time. The normal seed is a
				// plain sum, so category 1, theme 2, puzzle 0 shuffles the same way as category 0,
				// theme 0, puzzle 3. Multiplayer does not reseed and uses whatever state Random is
				// already in.
				UnityEngine.Random.seed = activeDailyPuzzle;			
			}
			else{
				UnityEngine.Random.seed = (int)currentCategory + (int)currentTheme + currentPuzzle;
			}
		}
		
		
		// DO SORTING
		int safeCheckCounter = 0;
		// Empty slots are never picked, so when fewer than MAX_FRAGMENTS fragments exist
		// the loop ends only at the 1000-try cap. The remaining lettersSplits entries stay empty.
		for (int i = 0; i < QuizData.MAX_FRAGMENTS && safeCheckCounter < 1000; safeCheckCounter++){
			// choose 20 random numbers from 0 to 19 - make sure no repeats, by chopping out anything that isn't ""
			int randomNu = UnityEngine.Random.Range(0, QuizData.MAX_FRAGMENTS);
			// A taken slot is emptied so it cannot be picked again, and its selected flag moves
			// along with its text.
			if (templettersSplits[randomNu] != string.Empty){
				lettersSplits[i] = templettersSplits[randomNu];
				lettersSelected[i] = templettersSelected[randomNu];
				templettersSplits[randomNu] = string.Empty;
				i++;					
			}
		}
		DebugPrint("3 ", debugprintType.MULTIPLAYER);
		// Every flag is first set to answered. Then, in slot order, the first 3, 5 or 7 used words
		// for EASY, MED or HARD are reopened. For EASY and MED these match the words the fragment
		// loop left open.
		if (QuizScriptNetworking.DoingMultiplayerMatch() || AmIUsingMultiplayerForDailyPuzzles(activeDailyPuzzle)){
			// Set all puzzles to answered
			for (int i = 0; i < immediatePuzzleAnswerAnswered.Length; i++){
				immediatePuzzleAnswerAnswered[i] = true;
			}
			int genCounter = 0;
			for (int i = 0; i < immediatePuzzleAnswerAnswered.Length; i++){
				if (genCounter < 3 && QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.EASY){
					if (immediatePuzzleAnswerUsed[i]){
						immediatePuzzleAnswerAnswered[i] = false;
						genCounter++;
					}
				}
				else if (genCounter < 5 && QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.MED){
					if (immediatePuzzleAnswerUsed[i]){
						immediatePuzzleAnswerAnswered[i] = false;
						genCounter++;
					}
				}
				else if (genCounter < 7 && QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.HARD){
					if (immediatePuzzleAnswerUsed[i]){
						immediatePuzzleAnswerAnswered[i] = false;
						genCounter++;
					}						
				}
				// a generated daily keeps the words already found in it
				if (doingDailyPuzzles && QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed, activeDailyPuzzle, i]){
					immediatePuzzleAnswerAnswered[i] = true;
				}
			}
			
		}
		
		// Setup first puzzle timer
		if (doingDailyPuzzles && DailyPuzzleHasLeaderboard(activeDailyPuzzle)){	
			// Seven timer slots are keyed by index mod 7, so daily 10 uses slot 3. If slot 3
			// already holds daily 10, its saved time resumes. Otherwise the slot is taken over and
			// restarted at 0, and the time saved there for any other daily is lost.
			int dailyId = activeDailyPuzzle%7;
			if (dailyTimerId[dailyId] == activeDailyPuzzle){ // Same puzzle
				dailyPuzzleTimer = dailyTimerTime[dailyId];
			}
			else{
				dailyPuzzleTimer = 0;
				dailyTimerId[dailyId] = activeDailyPuzzle;
				dailyTimerTime[dailyId] = 0;
			}	
		}
		else{
			// an old daily keeps no time, so its clock starts again
			dailyPuzzleTimer = 0;
		}
		if (QuizScriptNetworking.DoingMultiplayerMatch() || AmIUsingMultiplayerForDailyPuzzles(activeDailyPuzzle)){
			// The used answers are packed in slot order. The GetMax getters read the first 3, 5 or
			// 7 of them.
			int multiPuzzleCounter = 0;
			for (int i = 0; i < 10; i++){
				if (immediatePuzzleAnswerUsed[i]){
					immediatePuzzleAnswerSorted[multiPuzzleCounter] = immediatePuzzleAnswer[i];
					multiPuzzleCounter++;
				}
			}
		}
		// Only normal single-player puzzles are stored as last played, and each value is saved
		// under its own key.
		if (!doingDailyPuzzles && !QuizScriptNetworking.DoingMultiplayerMatch()){
			playerdata.lastPlayedCategory = currentCategory;
			playerdata.lastPlayedTheme = currentTheme;
			QuizLoadSave.SaveIndividualUnityPlayerPrefs("lastPlayedCategory");
			QuizLoadSave.SaveIndividualUnityPlayerPrefs("lastPlayedTheme");
		}
		
	}

	/// <summary>
	/// Used to determine the standard puzzles that were filtered to for difficulty response.
	/// </summary>
	/// <returns>The max easy score.</returns>
	public static int GetMaxEasyScore(){
		// Sums the space-free lengths of the first three packed answers. "NEW YORK", "PARIS" and
		// "ROME" give 7 + 5 + 4 = 16.
		int score = 0;
		for (int i = 0; i < 3; i++){
			string thisAnswer = immediatePuzzleAnswerSorted[i];
			thisAnswer = QuizEditor.RemoveSpacesFromWord(thisAnswer);
			if (thisAnswer != null){
				score += thisAnswer.Length;
			}
		}
		return score;
	}

	/// <summary>
	/// Used to determine the standard puzzles that were filtered to for difficulty response.
	/// </summary>
	/// <returns>The max med score.</returns>
	public static int GetMaxMedScore(){
		// Works like GetMaxEasyScore, but over the first five packed answers, which matches the
		// five words MED leaves open.
		int score = 0;
		for (int i = 0; i < 5; i++){
			string thisAnswer = immediatePuzzleAnswerSorted[i];
			thisAnswer = QuizEditor.RemoveSpacesFromWord(thisAnswer);
			if (thisAnswer != null){
				score += thisAnswer.Length;
			}
		}
		return score;
	}

	/// <summary>
	/// Used to determine the standard puzzles that were filtered to for difficulty response.
	/// </summary>
	/// <returns>The max hard score.</returns>
	public static int GetMaxHardScore(){
		// Works like GetMaxEasyScore, but over the first seven packed answers, which matches the
		// seven words HARD leaves open.
		int score = 0;
		for (int i = 0; i < 7; i++){
			string thisAnswer = immediatePuzzleAnswerSorted[i];
			thisAnswer = QuizEditor.RemoveSpacesFromWord(thisAnswer);
			if (thisAnswer != null){				
				score += thisAnswer.Length;
			}
		}
		return score;
	}
	
	/// <summary>
	/// Returns a room player's stored maximum for the chosen difficulty. The client reads player 1
	/// and the other side reads player 0. The score argument is returned only when the difficulty
	/// matches none of the three branches.
	/// </summary>
	public static int GetFinalDifficultySeedMaxScore(int score){
		if ((int)QuizScriptNetworking.GetMultiDifficultySelected() == 0){// Easy
			if (QuizScriptNetworking.AmITheClient()){				
				return (QuizScriptNetworking.GetPlayerInRoom(1).maxEasy);
			}else{
				return (QuizScriptNetworking.GetPlayerInRoom(0).maxEasy);
			}
		}else if (QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.MED){ // Med
			if (QuizScriptNetworking.AmITheClient()){
				return (QuizScriptNetworking.GetPlayerInRoom(1).maxMed);
			}else{
				return (QuizScriptNetworking.GetPlayerInRoom(0).maxMed);
			}
		}else if (QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.HARD){ // Hard
			if (QuizScriptNetworking.AmITheClient()){
				return (QuizScriptNetworking.GetPlayerInRoom(1).maxHard);
			}else{
				return (QuizScriptNetworking.GetPlayerInRoom(0).maxHard);
			}
		}
		
		return score;
	}
	/// <summary>
	/// If the difficulty makeup of the puzzle is different to the remote player, 
	/// then scale the score to match the other players puzzle...
	///  For example:
	///  Their sequence - Easy = 10, Med = 20, hard = 30
	///  Your sequence - Easy = 20, Med = 40, hard = 60
	///  
	/// </summary>
	/// <returns>The the scaled score.</returns>
	/// <param name="score">The score.</param>
	private static int ScaleScoreByPuzzleDifferences(int score){
		// Only the client rescales. On the other side, or for an unmatched difficulty, the score
		// comes back unchanged.
		if ((int)QuizScriptNetworking.GetMultiDifficultySelected() == 0 && QuizScriptNetworking.AmITheClient()){// Easy
			// This scales by room player 1's max over the max of the puzzle played here, which the
			// client rebuilds from the host's seed after its intro. With 20 and 10, a score of 30
			// becomes 60. The cast to int truncates, so 12.9 becomes 12.
			float scaleEasy = (float)QuizScriptNetworking.GetPlayerInRoom(1).maxEasy/ (float)GetMaxEasyScore();
			float altScore = score*scaleEasy;
			return (int)altScore;
		}	
		else if (QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.MED && QuizScriptNetworking.AmITheClient()){ // Med
			// MED works like EASY, using maxMed over the first five packed answers.
			float scaleMed = (float)QuizScriptNetworking.GetPlayerInRoom(1).maxMed/ (float)GetMaxMedScore();
			float altScore = score*scaleMed;
			return (int)altScore;
		}	
		else if (QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.HARD && QuizScriptNetworking.AmITheClient()){ // Hard
			// HARD works like EASY, using maxHard over the first seven packed answers.
			float scaleHard = (float)QuizScriptNetworking.GetPlayerInRoom(1).maxHard/ (float)GetMaxHardScore();
			float altScore = score*scaleHard;
			return (int)altScore;
		}
		return score;
	}
	
	/// <summary>
	/// EASY and MED need every flag answered, while HARD skips unused slots. Setup leaves unused
	/// slots answered in all three cases, so the tests agree in practice. Any other difficulty
	/// value returns true.
	/// </summary>
	private static bool HaveFinishedMultiplayerPuzzle(){
		// Check EASY, MED or HARD
		if ((int)QuizScriptNetworking.GetMultiDifficultySelected() == 0){// Easy
			for (int i = 0; i < immediatePuzzleAnswerAnswered.Length; i++){
				if (!immediatePuzzleAnswerAnswered[i]){
					return false;
				}
			}
		}	
		else if (QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.MED){ // Med
			for (int i = 0; i < immediatePuzzleAnswerAnswered.Length; i++){
				if (!immediatePuzzleAnswerAnswered[i]){
					return false;
				}
			}	
		}	
		else if (QuizScriptNetworking.GetMultiDifficultySelected() == QuizScriptNetworking.multiDifficulty.HARD){ // Hard
			for (int i = 0; i < immediatePuzzleAnswerAnswered.Length; i++){
				if (!immediatePuzzleAnswerAnswered[i] && immediatePuzzleAnswerUsed[i]){
					return false;
				}
			}	
		}
		return true;
	}
}
