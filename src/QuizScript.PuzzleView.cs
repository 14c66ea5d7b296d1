/*
 * Runs play of the word puzzles: normal, daily and multiplayer. SetPuzzleView copies the editor's
 * chosen puzzle into shared static state (category, theme, puzzle index, daily flag). It then
 * either sets the puzzle up or sends a multi-answer daily into generation first. During play, each
 * chosen tile index goes through DoAnswerGuess, which rebuilds the entry from lettersSplits, marks
 * and scores matched answers, advances tutorial flags and raises puzzleCompleted; DoPuzzleHint
 * highlights tiles that spell one answer. DoPuzzleCompleted acts on puzzleCompleted to log
 * analytics, submit a packed daily leaderboard score, record theme completion and save, while
 * unlock state is kept in arrays of 64-bit words.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Prime31;

public partial class QuizScript : MonoBehaviour
{
	//========================================  PUZZLE  VIEW   =====================================

	public static void		SetPuzzleView()
	{
		SetWantedQuizState(NewQuizState.PLAY_DOPUZZLE);
		dopuzzlestate = dopuzzleSubtstate.PLAY;
		currentQuizState = NewQuizState.PLAY_DOPUZZLE;
		dopuzzlestate = dopuzzleSubtstate.PLAY;

		// The live indices that QuizData is indexed with everywhere below are taken from the
		// editor's current selection, so they must be set before SetupPuzzle runs.
		currentCategory	= QuizEditor.editorCategory;
		currentTheme	= QuizEditor.editorTheme;
		currentPuzzle	= (int)QuizEditor.editorPuzzle;

		// doingDailyPuzzles chooses between the jagged normal-puzzle arrays and the daily arrays
		// indexed by activeDailyPuzzle in every later check, so it is reset to false here when the
		// editor is not on dailies.
		if(QuizEditor.onDailyPuzzles)
		{
			doingDailyPuzzles = true;
			activeDailyPuzzle = QuizEditor.dailyPuzzle;
		}
		else
		{
			doingDailyPuzzles = false;
		}

		// a generated daily is built first, as on the daily page, and then starts
		if(doingDailyPuzzles && isThisDailyPuzzleAMulti(activeDailyPuzzle))
		{
			// Both the current and the wanted state move to the generate state, and SetupPuzzle is
			// not called on this path; the puzzle is set up only after generation, with its
			// generation variables reset first.
			currentQuizState = NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI;
			wantedQuizState = NewQuizState.PLAY_DAILY_PUZZLE_SELECT_GENERATE_MULTI;
			QuizScriptNetworking.ResetMultiPuzzleGenVars();
		}
		else
			SetupPuzzle();

		viewingQuiz = true;

		if(drawTempBackdrop)
			drawTempBackdrop = false;
	}

	private static bool	DailyPuzzleHasLeaderboard(int puzzle)
	{
		// Returns true only while currentWeek equals maxWeek.
		if(currentWeek == maxWeek)
			return true;
		return false;
	}

	private	static void		DoPuzzleHint(int question)
	{
		// Calls RemoveLastSplit up to ten times, stopping once currentAnswer is empty, to clear
		// the player's partial entry before tiles are highlighted.
		for(int i=0; i < 10; i++)
		{
			if(currentAnswer.Length > 0)
				RemoveLastSplit();
		}

		if(QuizScriptNetworking.DoingMultiplayerMatch())
			QuizScriptNetworking.IncreaseCurrentMultiHints();

		// orgstring keeps the full target so that, after the greedy passes below have consumed
		// answerString, the highlighted length can be checked against it.
		string answerString = wordAnswerNoSpaces[question];

		string orgstring = answerString;
		ResetHintTimer();
		// the hint's highlight: from the hint tutorial's on, an idle player is prompted (CanShowHintCheck)
		SetTutorialFlag((int)TutorialStage3.HINT3);
		if(!AutoBot)
			PlayGetAHintSound();

		if(QuizScriptNetworking.DoingMultiplayerMatch() || ( doingDailyPuzzles && isThisDailyPuzzleAMulti(activeDailyPuzzle)))
		{
			int	includedAnswerCount = 0;

			// In multi-answer play, question counts only the slots whose included flag is set.
			// With flags set at slots 1, 4 and 6, question 1 passes slot 1 (count becomes 1) and
			// then matches slot 4.
			for(int i=0; i < 10; i++)
			{
				if(question == includedAnswerCount && immediatePuzzleAnswerIncluded[i] == true)
				{
					answerString = wordAnswerNoSpaces[i];
					orgstring = answerString;
					break;
				}
				if(immediatePuzzleAnswerIncluded[i] == true)
					includedAnswerCount++;
			}
		}

		// Candidate tiles are the unselected splits that occur anywhere inside the answer, and
		// every highlight is cleared first. These candidates are only drawn from; whether they
		// spell the answer in order is checked below.
		List<int> lettersTemp = new List<int>();

		for (int i=0; i < lettersSplits.Length; i++)
		{
			lettersHintHighlight[i] = false;
			if (answerString.Contains(lettersSplits[i]) && lettersSelected[i] == false) 
			{
				lettersTemp.Add(i);
			}
		}
		
		int		passCount = 0;
		bool	returnToMain = false;
		int		noMatchCount = 0;

		// Each attempt runs up to two passes of up to 20 random draws. A drawn tile is kept only
		// if it matches the start of what is left of the answer. If the kept tiles do not add up
		// to the whole answer, the highlights are cleared and a new attempt starts, with at most
		// 10 failed attempts.
		while (!returnToMain && noMatchCount < 10) 
		{

			while (answerString.Length != 0 && passCount < 2) //only show 2 letters max 
			{
				passCount++;
				for (int j=0; j < 20 && answerString.Length != 0; j++) 
				{
					// Random.Range with int arguments excludes the upper bound, so the draw is a
					// valid index into lettersTemp whenever it has entries.
					int tempLettersIndex = UnityEngine.Random.Range (0, lettersTemp.Count);
					int checkLength = lettersSplits[lettersTemp[tempLettersIndex]].Length;
					
					if (checkLength > answerString.Length) 
					{
						checkLength = answerString.Length;
					}

	 				int letters = lettersSplits[lettersTemp[tempLettersIndex]].Length;
					if (!lettersHintHighlight [lettersTemp [tempLettersIndex]]) 
					{
						if (answerString.Substring (0, checkLength) == lettersSplits [lettersTemp [tempLettersIndex]]) 
						{
							// A 2-letter tile is refused when exactly 3 letters remain. For "CAT"
							// with tiles "CA", "C" and "AT", "CA" is skipped, then "C" leaves
							// "AT", "AT" empties it, and the check below finds 1 + 2 = 3 letters.
							if (answerString.Length == 3 && letters == 2)
							{
								continue;
							}

							answerString = answerString.Remove (0, checkLength);
							lettersHintHighlight[lettersTemp[tempLettersIndex]]	= true;

							if (answerString.Length == 0) 
							{
								break;
							}
						}
					}
				}
			}

			// Sums the lengths of all highlighted tiles. The attempt succeeds only when this
			// equals the full answer length, which means the kept tiles consumed it exactly.
			int fullLength = 0;
			for (int i = 0; i < lettersHintHighlight.Length; i++) 
			{
				if (lettersHintHighlight[i] == true) 
				{
					fullLength += lettersSplits[i].Length;
				}
			}

			if (fullLength == orgstring.Length) 
			{
				returnToMain = true;
			} 
			else 
			{
				passCount = 0;
				noMatchCount++;
				// The target is rebuilt with the same included-slot mapping as above, because the
				// failed passes have shortened answerString.
				answerString = wordAnswerNoSpaces[question];

				if (QuizScriptNetworking.DoingMultiplayerMatch() || ( doingDailyPuzzles && isThisDailyPuzzleAMulti(activeDailyPuzzle))) 
				{
					int includedAnswerCount = 0;
					
					for (int i = 0; i < 10; i++) 
					{
						if (question == includedAnswerCount && immediatePuzzleAnswerIncluded [i] == true) 
						{
							answerString = wordAnswerNoSpaces[i];
							break;
						}
						if (immediatePuzzleAnswerIncluded [i] == true)
							includedAnswerCount ++;
					}
				}
				
				for (int i = 0; i < lettersHintHighlight.Length; i++) 
				{
					lettersHintHighlight[i] = false;
				}
			}
		}
	}

	
	private static void		DoAnswerGuess(int letterUsed)
	{

		// The entry is rebuilt from the whole tile list on every guess rather than appended to, so
		// currentAnswer always matches currentAnswerList.
		currentAnswerList.Add(letterUsed);

		currentAnswer = string.Empty;

		if(!GetTutorialFlag(2))
		{
			SetTutorialFlag(2);
		}

		//AIE
		if(GetTutorialFlag(8) && !GetTutorialFlag(9))		
		{	
			SetTutorialFlag(9);	
		}

		for(int i=0; i < currentAnswerList.Count; i++)
			currentAnswer += lettersSplits[currentAnswerList[i]];

		string	tempAnswer=string.Empty;
		bool	bHint = true;

		// Only the first three answers are tested. If the entry is not a prefix of any of them
		// (each compared over at most the answer's length), hintTutorialTime is reset. With "PA"
		// against "PARIS", the 2-letter prefix matches and no reset happens.
		for(int i=0; i < 3; i++ )
		{
			int length = currentAnswer.Length;
			if(length >= wordAnswerNoSpaces[i].Length)
				length = wordAnswerNoSpaces[i].Length;

			tempAnswer = wordAnswerNoSpaces[i].Substring(0, length);
			if(currentAnswer == tempAnswer)
			{
				bHint = false;
			}
		}

		if(bHint)
		{
			hintTutorialTime = 0f;
		}

		bool	bCorrectAnswerFound = false;

		// The single-player path uses the stored QuizData flags. Multiplayer matches and dailies
		// played through multiplayer instead use the per-match immediate arrays.
		if(!QuizScriptNetworking.DoingMultiplayerMatch() && !AmIUsingMultiplayerForDailyPuzzles(activeDailyPuzzle))
		{
			for(int i=0; i < 10; i++)
			{
				// A slot counts only if it is in use, not yet answered and exactly equal to the
				// entry. The loop does not stop on a match, so every slot passing these tests in
				// one call is marked, and correctAnswerCurrent ends on the last one.
				if( ((!doingDailyPuzzles && currentAnswer == wordAnswerNoSpaces[i] 
				    	&& QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][i] == false
					    && QuizData.PuzzleAnswerUsed[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][i] == true)
				   ||
				    ( doingDailyPuzzles && currentAnswer == wordAnswerNoSpaces[i] 
				    	&& QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed,activeDailyPuzzle,i] == false
					    && QuizData.DailyPuzzleAnswerUsed[(int)QuizLanguage.languageUsed,activeDailyPuzzle,i] == true)))
				{
					if(!doingDailyPuzzles)
					{
						QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][i] = true;
						QuizScriptNetworking.AddP1MultiRoundScore(wordAnswerNoSpaces[i].Length);
						QuizScriptNetworking.ConstructScoreMessage(QuizScriptNetworking.GetMultiRoundScore().scoreP1);
					}
					else
					{
						if(!QuizScriptNetworking.DoingMultiplayerMatch())
							QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed,activeDailyPuzzle,i] = true;
						QuizScriptNetworking.AddP1MultiRoundScore(wordAnswerNoSpaces[i].Length);
						QuizScriptNetworking.ConstructScoreMessage(QuizScriptNetworking.GetMultiRoundScore().scoreP1);
					}
					// A new empty list replaces the tile list, so the next tile starts a fresh
					// entry. The score added is the answer's length in letters.
					currentAnswerList = new List<int>();

					bCorrectAnswerFound = true;
					correctAnswerCurrent=i;

					correctAnswerTimer = 1f;	
				}
			}
		}
		else	// // Multiplayer Game answer check
		{
			for (int i = 0; i < 10; i++) 
			{
				if (currentAnswer == wordAnswerNoSpaces [i] 
					&& immediatePuzzleAnswerUsed[i] == true 
					&& immediatePuzzleAnswerAnswered[i] == false) 
				{
					int findMatch = -1;

					// correctAnswerCurrent is the position in questionUsed whose question equals
					// this slot's question, not the slot index i. It stays -1 when no question
					// matches.
					for(int j = 0; j < 10 && findMatch == -1; j++)
					{
						if(questionUsed[j] ==  immediatePuzzleQuestion[i])
						{
							findMatch = j;
						}
					}
					if(findMatch != -1)
					{
						immediatePuzzleAnswerAnswered [i] = true;
						currentAnswerList = new List<int> ();
						
						bCorrectAnswerFound = true;
						correctAnswerCurrent = findMatch;
						
						correctAnswerTimer = 1f;
					}
					if(doingDailyPuzzles)
					{
						QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed,activeDailyPuzzle,i] = true;
					}
                    
					// Every matched answer adds its scaled length. Once
					// HaveFinishedMultiplayerPuzzle reports true, the running total is replaced by
					// GetFinalDifficultySeedMaxScore of it.
					if(!HaveFinishedMultiplayerPuzzle())
					{
						int	scorevalue = ScaleScoreByPuzzleDifferences(wordAnswerNoSpaces[i].Length);
						QuizScriptNetworking.AddP1MultiRoundScore(scorevalue);
						QuizScriptNetworking.ConstructScoreMessage(QuizScriptNetworking.GetMultiRoundScore().scoreP1);
					}
					else
					{
						int		scorevalue = ScaleScoreByPuzzleDifferences(wordAnswerNoSpaces[i].Length);
						QuizScriptNetworking.AddP1MultiRoundScore(scorevalue);
						QuizScriptNetworking.SetP1MultiRoundScore(GetFinalDifficultySeedMaxScore(QuizScriptNetworking.GetMultiRoundScore().scoreP1));
					}

				}
			}
		}


		int		puzzlescompletedhowmanySolvedCount=0;

		// The solved count is taken only after a correct answer and stays 0 otherwise, so the
		// completion branches below cannot fire on a wrong tile. It counts the immediate arrays in
		// a match and the stored flags elsewhere.
		if(bCorrectAnswerFound)
		{
			ResetHintTimer();
			if(QuizScriptNetworking.DoingMultiplayerMatch())
			{
				for(int i=0; i < 10; i++)
				{
					if(immediatePuzzleAnswerAnswered[i] == true && immediatePuzzleAnswerUsed[i] == true)
					{
						puzzlescompletedhowmanySolvedCount++;
					}
				}
			}
			else
			{
				for(int i=0; i < 10; i++)
				{
					if( (!doingDailyPuzzles && QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle][i] == true) 
					   || (doingDailyPuzzles && QuizData.DailyPuzzleAnswerAnswered[(int)QuizLanguage.languageUsed,activeDailyPuzzle,i] == true))
					{
						puzzlescompletedhowmanySolvedCount++;	
					}
				}
			}

			PlayAnswerCorrectSound();
		}


		// The branches are ordered and only the first that matches runs. The three tutorial
		// branches return, so they also skip the puzzle-completed marking and the save at the end
		// of this method.
		if(!HasTutorialStage1BeenCompleted() && puzzlescompletedhowmanySolvedCount >= QuizData.ANSWERS_USED)
		{
			SetTutorialFlag(3);
			return;
		}

		//AIE
		else if (!GetTutorialFlag(8) && HasTutorialStage1BeenCompleted() && puzzlescompletedhowmanySolvedCount >= 6)
		{
			SetTutorialFlag(8);	
			return;
		}
		//CSR
		else if(HasTutorialStage1BeenCompleted() && !HasTutorialStage2BeenCompleted() && puzzlescompletedhowmanySolvedCount >= QuizData.ANSWERS_USED)  
		{
			SetTutorialFlag(7);
			return;
		}
		else if(puzzlescompletedhowmanySolvedCount >= QuizData.ANSWERS_USED)
		{
			// Completion is written to QuizData, achievements and the category leaderboard only
			// outside a multiplayer match. puzzleCompleted is set in every case, for
			// DoPuzzleCompleted to act on.
			if(!QuizScriptNetworking.DoingMultiplayerMatch() )
			{
				if(!doingDailyPuzzles)
				{
					QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][currentPuzzle] = true;
					QuizAchivements.IncrementAchivements(QuizAchivements.achivementType.Puzzles_Completed,1);
					QuizLeaderboards.WriteCategoryLeaderboardScore(currentCategory,currentTheme);
				}
				else
				{
					QuizData.DailyPuzzleCompleted[(int)QuizLanguage.languageUsed,activeDailyPuzzle] = true;
					QuizAchivements.IncrementAchivements(QuizAchivements.achivementType.Daily_Puzzles_Completed,1);	// new daily completed
				}
			}
			
			puzzleCompleted = true;
			PlayCompletedLevelSound();
		}

		// now save if puzzle is completed

		if(bCorrectAnswerFound && !QuizScriptNetworking.DoingMultiplayerMatch() )
		{
			// Answer progress is saved only after a correct answer and never during a multiplayer
			// match. Normal and daily puzzles use separate save calls.
			if(!doingDailyPuzzles)
			{
				if(!QuizScriptNetworking.DoingMultiplayerMatch())
					QuizLoadSave.SaveAnswerComplete((int)QuizLanguage.languageUsed,(int)currentCategory,(int)currentTheme,currentPuzzle);
			}
			else
			{
				if(!QuizScriptNetworking.DoingMultiplayerMatch())
					QuizLoadSave.SaveDailyAnswerComplete((int)QuizLanguage.languageUsed, activeDailyPuzzle);
			}
		}
	}

	private int		GetLettersSelected()
	{
		// Returns the entry length in letters, not in tiles: tiles "CA" and "T" give 3. It also
		// refreshes currentAnswer as a side effect.
		currentAnswer = string.Empty;
		for(int i=0; i < currentAnswerList.Count; i++)
			currentAnswer += lettersSplits[currentAnswerList[i]];

		return currentAnswer.Length;
	}

	private void	DoPuzzleCompleted()
	{
		// The answer timer and entry are cleared on every call. Everything else runs only once
		// DoAnswerGuess has set puzzleCompleted.
		correctAnswerTimer = 0.0f;
		currentAnswer = string.Empty;

		if(puzzleCompleted == true)		
		{
			bool	themeHasIncompletePuzzle=false;
			doneRewardsParticle1 = false;
			doneRewardsParticle2 = false;
			doneRewardsParticle3 = false;
			doneRewardsParticleBadges = false;
			if(!QuizScriptNetworking.DoingMultiplayerMatch())
			{
				// Single-player goes to the FINISH_PUZZLE substate, with the reward display flags
				// and timer reset so the rewards sequence starts over.
				dopuzzlestate = dopuzzleSubtstate.FINISH_PUZZLE;
				watchingvideoforbonusrewards	= false;
				doneRewardsGiven				= false;
				rewardDisplayTimer				= 0f;
				themeCompleted					= false;
			}
			else if(QuizScriptNetworking.DoingMultiplayerMatch())
			{
				// A match moves to the results state and sends the finish-early message with the
				// round time truncated to an int.
				QuizScript.SetWantedQuizState(NewQuizState.MULTIPLAY_RESULTS);
				tempTrainingModeOn = QuizScriptNetworking.isDoingTrainingMatch();
				QuizScriptNetworking.ConstructFinishEarlyMessage((int)QuizScriptNetworking.GetMultiRoundScore().multitime);
				watchingvideoforbonusrewards	= false;
			}
			if(!QuizScriptNetworking.DoingMultiplayerMatch())
			{
				if(!doingDailyPuzzles)
				{
					// themeHasIncompletePuzzle is computed only on this normal single-player path.
					// It stays false elsewhere, which is why the theme-complete test below also
					// excludes dailies and matches.
					for(int i=0; i < 5; i++)
					{
							if(QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][i] == false)
							{
									themeHasIncompletePuzzle=true;
							}
					}

					// The theme's text row is 11 + category * NUM_THEMES + theme, so theme 3 of
					// category 2 reads row 11 + 2 * NUM_THEMES + 3. The puzzle is logged 1-based.
					int		categoryTextRow = 11 + (int)currentCategory*QuizData.NUM_THEMES;
					int		themeTextRow = categoryTextRow + (int)currentTheme;
					int		puzzleID = (currentPuzzle+1);

					Dictionary<string, string> dictionary = new Dictionary<string, string>();
					dictionary.Add("Category",	currentCategory.ToString());
					dictionary.Add("Theme",		QuizLanguage.localisedTextArray[themeTextRow,0]);
					dictionary.Add("Puzzle",	puzzleID +string.Empty);
					FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAY_CompletedPuzzle.ToString(), dictionary);
					
					Dictionary<string, string> dictionary2 = new Dictionary<string, string>();
					dictionary2.Add("Theme", QuizLanguage.localisedTextArray[themeTextRow,0]);
					switch(currentCategory)
					{
						case QuizData.Category.GEOGRAPHY_1:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.COMPLETED_CAT_1_Geography.ToString(),dictionary2);
							break;
						case QuizData.Category.GENERAL_KNOWLEDGE_2:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.COMPLETED_CAT_2_General_Knowledge.ToString(),dictionary2);
							break;
						case QuizData.Category.LIFESTYLE_3:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.COMPLETED_CAT_3_Lifestyle.ToString(),dictionary2);
							break;	
						case QuizData.Category.LITERATURE_4:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.COMPLETED_CAT_4_Literature.ToString(),dictionary2);
							break;	
						case QuizData.Category.MOVIES_5:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.COMPLETED_CAT_5_Movies.ToString(),dictionary2);
							break;	
						case QuizData.Category.MUSIC_6:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.COMPLETED_CAT_6_Music.ToString(),dictionary2);
							break;	
						case QuizData.Category.SCIENCE_AND_NATURE_7:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.COMPLETED_CAT_7_ScienceAndNature.ToString(),dictionary2);
							break;	
						case QuizData.Category.SPORTS_8:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.COMPLETED_CAT_8_Sports.ToString(),dictionary2);
							break;	
						case QuizData.Category.TOYS_AND_GAMES_9:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.COMPLETED_CAT_9_ToysAndGames.ToString(),dictionary2);
							break;	
						case QuizData.Category.TV_10:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.COMPLETED_CAT_10_TV.ToString(),dictionary2);
							break;	
					}

					playerdata.numPuzzlesCompleted++;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("numPuzzlesCompleted");
				}
				else
				{
					Dictionary<string, string>	dictionary3 = new Dictionary<string, string>();
					
					// The daily puzzle's name row comes from GetDailyTextId.
					dictionary3.Add("DailyPuzzle",	QuizLanguage.localisedTextArray[GetDailyTextId(activeDailyPuzzle),0].ToString());
					FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAY_CompletedDailyPuzzle.ToString(),dictionary3);

					if(DailyPuzzleHasLeaderboard(activeDailyPuzzle))
					{
						UnlockDailyPuzzle(activeDailyPuzzle);

						int slot = QuizLeaderboards.GetDailyPuzzleSlot(activeDailyPuzzle);
						dailyTimerTime[slot] = dailyPuzzleTimer;
						int		timeHundredths = (int)(dailyTimerTime[slot] * 100f);
						// The daily score packs the time in hundredths into the upper 32 bits. For
						// example, 12.34 s gives 1234 << 32.
						ulong lbScore = (ulong)timeHundredths << 32;
						ulong andmask = 0xFFFFFFFF00000000;
						lbScore &= andmask;

						// The low 18 bits hold the badge, and bits 18 to 25 hold the level. The
						// mask keeps 8 bits, so a level above 255 loses its high bits. Badge 3 and
						// level 5 add 3 | 0x140000.
						ulong badgenum = (ulong)playerdata.badge;

						badgenum &= (ulong)0x0003FFFF;		// 18 bits of 1
						ulong levelnum = (ulong)playerdata.level << 18;
						levelnum &= 0x03FC0000;

						lbScore = lbScore | badgenum | levelnum;

						PlayGameServices.submitScore(QuizLeaderboards.dailyLeaderboardsAndroidAndiOS[slot],(long)lbScore, string.Empty);

						// now fix up daily completed
						for(int i=0; i < tempdailyCompleted.Length; i++)
						{
							// dailyCompleted is copied first because the merge below reads the
							// original while writing the temporary copy.
							tempdailyCompleted[i] = dailyCompleted[i];
						}

						int count = 0;
						bool set = false;

						// Inserts the puzzle before the first entry it is larger than and shifts
						// the rest down one, so the last entry drops off. For [9,5,2,0] with
						// puzzle 7, the result is [9,7,5,2].
						for(int i=0; i < tempdailyCompleted.Length; i++)
						{
							if(!set && activeDailyPuzzle > dailyCompleted[count])
							{
								set = true;
								tempdailyCompleted[i] = activeDailyPuzzle;
							}
							else
							{
								tempdailyCompleted[i] = dailyCompleted[count];
								count++;
							}
						}

						for(int i=0; i < dailyCompleted.Length; i++)
						{
							dailyCompleted[i] = tempdailyCompleted[i];
						}

						// Records which daily's leaderboard is wanted for an update.
						wantedLeaderboardUpdate = activeDailyPuzzle;
					}
					playerdata.numDailyPuzzlesCompleted++;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("numDailyPuzzlesCompleted");

					double timeLast = GetCurrentTimeAsTimeStamp();
					if(activeDailyPuzzle != 0)		// We only want to notify players about dailypuzze for weeks except first one
					{
						AddLastActionPlayer(QuizScript.LastActionType.Complete_DailyPuzzle,activeDailyPuzzle,timeLast,true,true);
					}
				}

			}

			// ALWAYS_DO_THEME_COMPLETE forces the theme-complete result on every completion,
			// whatever the puzzle flags say.
			if(ALWAYS_DO_THEME_COMPLETE)
			{
				themeCompleted = true;
			}

			// check for all puzzles complete
			if(!themeHasIncompletePuzzle && !doingDailyPuzzles && !QuizScriptNetworking.DoingMultiplayerMatch())
			{
				// Completing a theme sets lastPlayedTheme to Theme.MAX. It logs the theme as
				// category * NUM_THEMES + theme, then rebuilds unlocked titles and adds one news
				// title.
				themeCompleted = true;

				playerdata.lastPlayedTheme = QuizData.Theme.MAX;

				QuizLoadSave.SaveIndividualUnityPlayerPrefs("lastPlayedTheme");

				int theme = (int)currentCategory*QuizData.NUM_THEMES + (int)currentTheme;
				double timeLast2 = GetCurrentTimeAsTimeStamp();
				AddLastActionPlayer(QuizScript.LastActionType.Complete_Theme,theme,timeLast2,true,true);

				GenerateTitlesUnlocked(true);
				AddNewsTitleGained(1);
			}

			// Every completion ends with a full save.
			QuizLoadSave.SaveAllUnityPlayerPrefs(0,false);
		}
	}

	private static int	CalculatePuzzleCompletePercent(int puzzle)
	{
		// The float count makes the division fractional. Truncation then rounds down, so a ratio
		// of 0.666 gives 66, not 67.
		float	amountOfFlagsCompleted = 0;
		int		percentComplete = 0;

		for (int i=0; i < 10; i++) 
		{
			if( QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][(int)currentTheme][puzzle][i] == true 
			   )
			{
				amountOfFlagsCompleted += 1;
			}			
		}

		percentComplete = (int)((amountOfFlagsCompleted / QuizData.ANSWERS_USED) * 100);

		return percentComplete;
	}

	private static int	CalculateThemeCompletePercent(int theme)
	{
		float	amountOfFlagsCompleted = 0;
		int	percentComplete = 0;

		for (int j=0; j < 5; j++) 
		{
			for (int k=0; k < 10; k++) 
			{
				if(QuizData.PuzzleAnswerAnswered[(int)QuizLanguage.languageUsed][(int)currentCategory][theme][j][k] == true)
					amountOfFlagsCompleted += 1;
			}
		}
		// The loops cover 5 puzzles of 10 slots, but the divisor is NUM_PUZZLES * ANSWERS_USED, so
		// the result depends on those constants.
		float	maxFlags = QuizData.NUM_PUZZLES * QuizData.ANSWERS_USED;

		float	temp = amountOfFlagsCompleted / maxFlags;
		percentComplete = (int)(temp * 100);

		return percentComplete;
	}

	private static void	UnlockDailyPuzzle(int dailypuzzle)
	{
		// Each long holds 64 dailies: puzzle 70 is bit 6 of long 1. The bit is only ever set here,
		// never cleared, and the array is saved straight away.
		int arraynum = dailypuzzle / 64;			// Integer divide to get which long in the array
		int bitnum = dailypuzzle % 64;			// Change number between 0 and 63    ie the bit number in each long
		
		long tempvar = dailyPuzzleUnlockedBitArray[arraynum];
		long one = 1L;
		
		long equalssave = one << bitnum;

		tempvar |= equalssave;
		
		dailyPuzzleUnlockedBitArray[arraynum] = tempvar;
		
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("dailyunlocked");
	}

	private static bool	IsDailyPuzzleLocked(int dailypuzzle)
	{
		int arraynum = dailypuzzle / 64;			// Integer divide to get which long in the array
		int bitnum = dailypuzzle % 64;			// Change number between 0 and 63    ie the bit number in each long
		
		long tempvar = dailyPuzzleUnlockedBitArray[arraynum];
		// The puzzle counts as locked when its bit is clear, the reverse of
		// CheckIfNormalPuzzleUnlocked's true-when-set result.
		long tempvar2 = (tempvar >> bitnum);
		long one = 1L;
		long tempvar3 = (tempvar2 & one);
		
		if(tempvar3 == 0)
		{		
			return true;
		}
		return false;
	}

	
	private static void	UnlockNormalPuzzle(QuizData.Category category, QuizData.Theme theme, int puzzle)
	{
		QuizData.Theme		themetouse = theme;
		int					categorytouse = (int)category;

		if((int)themetouse > 14)		// If tier11 or higher
		{
			themetouse = (QuizData.Theme)((int)themetouse - 14);
			categorytouse += 10;
		}

		// Each theme gets four bits, and the puzzle number is 1-based: theme 3, puzzle 2 is bit
		// 13. The callers here pass puzzles 1 to 4, so a theme uses bits theme*4 to theme*4+3.
		int cattothemetouse = (int)themetouse * 4 + (puzzle-1);

		long one = 1L;
		long equalssave = one << cattothemetouse;

		long tempvar = normalPuzzleUnlockedBitArray[categorytouse];

		tempvar |= equalssave;
		normalPuzzleUnlockedBitArray[categorytouse] = tempvar;

		QuizLoadSave.SaveIndividualUnityPlayerPrefs("normalunlocked" +categorytouse);
	}

	public static bool	CheckIfNormalPuzzleUnlocked(int category, int theme, int puzzle)
	{
		int categorytouse = category;
		int themetouse = theme;
		
		if(themetouse > 14)
		{
			themetouse -= 14;
			categorytouse += 10;
		}

		// This uses the same fold above 14 and the same bit formula as UnlockNormalPuzzle, and the
		// two must stay in step or unlocks will not be found.
		int cattothemetouse = themetouse * 4 + (puzzle-1);

		long tempvar = normalPuzzleUnlockedBitArray[categorytouse];
		tempvar = (tempvar >> cattothemetouse);
		long one = 1L;
		tempvar = (tempvar & one);
	
		if(tempvar == 1L)
		{		
			return true;
		}
		return false;
	}

	private static bool	IsPuzzleUnlockedForMulti(QuizData.Category category, int theme)
	{
		// Tier 1 is always open. A bought tier returns true. An unbought tier falls through to the
		// check that all five puzzles of that theme are unlocked.
		QuizData.Theme		themetouse = (QuizData.Theme)(theme);

		switch(themetouse)
		{
			case QuizData.Theme.TIER_1:
				return true;
			case QuizData.Theme.TIER_2:
				if(playerdata.tier2Bought == true)
						return true;
				break;
			case QuizData.Theme.TIER_3:
				if(playerdata.tier3Bought == true)
					return true;
				break;
			case QuizData.Theme.TIER_4:
				if(playerdata.tier4Bought == true)
					return true;
				break;
			case QuizData.Theme.TIER_5:
				if(playerdata.tier5Bought == true)
					return true;
				break;
			case QuizData.Theme.TIER_6:
				if(playerdata.tier6Bought == true)
					return true;
				break;
			case QuizData.Theme.TIER_7:
				if(playerdata.tier7Bought == true)
					return true;
				break;
			case QuizData.Theme.TIER_8:
				if(playerdata.tier8Bought == true)
					return true;
				break;
			case QuizData.Theme.TIER_9:
				if(playerdata.tier9Bought == true)
					return true;
				break;
			case QuizData.Theme.TIER_10:
				if(playerdata.tier10Bought == true)
					return true;
				break;
			case QuizData.Theme.TIER_11:
				if(playerdata.tier11Bought == true)
					return true;
				break;
		}

		for(int i=0; i < 5; i++)
		{
			if(QuizData.PuzzleUnLocked[(int)QuizLanguage.languageUsed][(int)category][(int)themetouse][i] == false)
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Cost is the number of locked puzzles times 50 coins. Three locked puzzles
	/// cost three times that value.
	/// </summary>
	private static int	GetMultiUnlockCost(QuizData.Category category, int theme)
	{
		// Returns 0 when all five puzzles of the theme are already unlocked.
		int	amounttoremove = 0;

		for(int i=0; i < 5; i++)
		{
			if(QuizData.PuzzleUnLocked[(int)QuizLanguage.languageUsed][(int)category][theme][i] == false)
			{
				amounttoremove++;
			}
		}
		amounttoremove *= 50;

		return amounttoremove;
	}

	private static void	UnlockMultiPuzzles(QuizData.Category category, int theme, int cost)
	{
		for(int i=0; i < 5; i++)
		{
			// Puzzle 0 is not written to the bit array, but every one of the five gets its
			// PuzzleUnLocked flag set and saved.
			if(i != 0)
			{
				UnlockNormalPuzzle(category, (QuizData.Theme)theme, i);
			}
			QuizData.PuzzleUnLocked[(int)QuizLanguage.languageUsed][(int)category][theme][i] = true;
			QuizLoadSave.SaveAnswerComplete((int)QuizLanguage.languageUsed,(int)category,theme,i);
		}
		// The passed cost is charged once after unlocking; it is not worked out again here.
		RemovePlayerCoins(cost,"Unlocked puzzles");
	}

	private static void	SetVoteRewardSequence(bool vote)
	{
		isRewardSequenceOver = vote;
	}

	private bool	CanIShowAskForVote()
	{
		// A vote prompt needs both the review ask done and the reward sequence over. It shows only
		// if no vote was recorded or the vote was for another version, and only from level
		// APP_RATING_LEVEL on.
		if(doneAskForReview && isRewardSequenceOver)
		{
			if(!playerdata.haveDoneVote || playerdata.voteVersion != VERSION_ANDROID)
			{
				if(playerdata.level >= APP_RATING_LEVEL)
				{
					return true;
				}
			}
		}
		return false;
	}



}
