using System;
using Prime31;
using UnityEngine;
using System.Collections.Generic;
using ZKWCryptoPlayerPrefs;

public partial class QuizScript : MonoBehaviour
{
	// Setter for the state to use in udpate
    public static void SetWantedQuizState(NewQuizState state)
    {
		// Asking for the state already wanted does nothing: no analytics event and no exit
		// refresh.
		if (state == wantedQuizState)
			return;
		
		// While an exit is more than 1 second in, the request is dropped and only the exits for
		// the current states are rebuilt.
		if (exitTimer > 1.0f)
		{
			SetupExits(currentQuizState, currentAuthenticateState, dopuzzlestate);
			return;
		}
		
		//reset the daily time saying so that it doesn't blast us afterwards
		if (wantedQuizState == NewQuizState.PLAY_DAILY_PUZZLE_SELECT)
		{
			// This checks the previously wanted state, before it is overwritten below, so the
			// reset happens on leaving the daily puzzle select page.
			QuizLeaderboards.ResetDailyLeaderboardTimes();
		}	
		
		// Until tutorial stages 1 and 2 are both done, FRONT_PAGE is redirected into daily puzzle
		// 0. Other states pass through unchanged.
		if (!HasTutorialStage1BeenCompleted() || !HasTutorialStage2BeenCompleted())
		{
			// Just chucking people at the dopuzzle page as a default.
			if (state == NewQuizState.FRONT_PAGE)
			{
				wantedQuizState = NewQuizState.PLAY_DOPUZZLE;
				PostedTwitterImage = false;
				
				currentTheme = QuizData.Theme.TIER_1;
				currentPuzzle = 0;
				currentCategory = QuizData.Category.GEOGRAPHY_1;
				doingDailyPuzzles = true;
				activeDailyPuzzle = 0;
				// Runs before the switch below. Because activeDailyPuzzle is 0, the PLAY_DOPUZZLE
				// case logs no daily puzzle event for this redirect.
				SetupAndStartPuzzle(0);	
				if (!HasTutorialBeenCompleted())
				{
					FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.TUTORIAL_PRE_04_INIT_TUTORIAL.ToString(), null);
				}
				
				
			}
			else
			{
				wantedQuizState = state;
			}
		}
		else
		{
			if (!HasTutorialStage3BeenCompleted())
			{
				// Just chucking people at the CATEGORY SELECT page as a default.
				if (state == NewQuizState.FRONT_PAGE)
				{
					// With only stage 3 outstanding, FRONT_PAGE becomes category select instead.
					wantedQuizState = NewQuizState.PLAY_CATEGORY_SELECT;
				}
				else
				{
					wantedQuizState = state;
				}
				
			}
			else // tutorial must have been completed so do whatever type of state change
				wantedQuizState = state;
		}
		
		// The switch uses the state after redirection, so a redirected FRONT_PAGE logs as its
		// target and not as the front page.
		switch (wantedQuizState)
		{
		case NewQuizState.AUTHENTICATE_SUCCESS:
			// Flurry only on FACEBOOK or GAMECENTRE success
			// Timing is: after either the Facebook or Gamecentre callback returns considered successful (overrides FlurryEvents FetchProfileData)  
			break;
		case NewQuizState.FRONT_PAGE:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Frontpage.ToString(),null,false,true);

			break;
		case NewQuizState.PLAY_CATEGORY_SELECT:
			// flurry logging happens 1 level up
			break;
		case NewQuizState.PLAY_THEME_SELECT:
			break;
		case NewQuizState.PLAY_PUZZLE_SELECT:
			break;
		case NewQuizState.PLAY_DAILY_PUZZLE_SELECT:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_DailyPuzzleSelect.ToString(),null);
			break;

		case NewQuizState.GET_COINS:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Coins.ToString(),null);
			break;

		case NewQuizState.BADGE_MACHINE:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Badge_Machine.ToString(),null);
			break;
		case NewQuizState.BADGE_MACHINE_ROLL:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Badge_Machine_Roll.ToString(),null);
			break;
			
		case NewQuizState.OPTIONS_PAGE:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Options.ToString(),null);
			break;
		case NewQuizState.OPTIONS_FEEDBACK:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Options_Feedback.ToString(),null);
			break;
		case NewQuizState.OPTIONS_FEEDBACK_CATEGORIES:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Options_FeedbackCategories.ToString(),null);
			break;
		case NewQuizState.OPTIONS_ABOUT:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Options_About.ToString(),null);
			break;
		case NewQuizState.OPTIONS_ABOUT_CREDITS:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Options_AboutCredits.ToString(),null);
			break;
			
		case NewQuizState.NEWS_PAGE:
			// Only call flurry events if we're really doing them (might have used this state variable
			// to parse something else.
			if (doNewsMe)
			{
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_News.ToString(),null);
			}
			else if (doNewsFriend)
			{
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_News_Friends.ToString(),null);
			}
			else
			{
				FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_News_Other.ToString(),null);
			}
			break;
			
			
		case NewQuizState.STORE_PAGE:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store.ToString(),null);
			break;
		case NewQuizState.STORE_COINS:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_Coins.ToString(),null);
			break;
		case NewQuizState.STORE_EXTRAS:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_Extras.ToString(),null);
			break;
		case NewQuizState.STORE_FREE:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_FreeCoins.ToString(),null);
			break;
		
		case NewQuizState.STORE_TIER:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_Tier.ToString(),null);
			break;
		case NewQuizState.STORE_TIER_SHOWDESC:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_Tier_Description.ToString(),null);
			break;
		case NewQuizState.STORE_UNLOCK_TIER:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_UnlockTier.ToString(),null);
			break;
		
		case NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_Free_WatchVideoForCoins.ToString(),null);
			break;
		case NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS_FAIL:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_Free_WatchVideoForCoins_Fail.ToString(),null);
			break;
		case NewQuizState.STORE_FREE_WATCH_VIDEO_FOR_COINS_SUCCESS:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_Free_WatchVideoForCoins_Success.ToString(),null);
			break;
		
		case NewQuizState.STORE_FREE_TAPJOY_OFFERWALL:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_Free_TapJoyOfferwall.ToString(),null);
			break;
		case NewQuizState.STORE_FREE_TAPJOY_OFFERWALL_SUCCESS:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_Free_TapJoyOfferwall_Success.ToString(),null);
			break;
		case NewQuizState.STORE_FREE_TAPJOY_OFFERWALL_FAIL:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Store_Free_TapJoyOfferwall_Fail.ToString(),null);
			break;
		
		case NewQuizState.UNLOCK_DAILY_PUZZLE:
			break;
		case NewQuizState.UNLOCK_DAILY_PUZZLE_WITH_VIDEO:			
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Unlock_Daily_Puzzle_Video.ToString(),null);
			break;

		case NewQuizState.SHOW_DAILY_PUZZLE_HIGHSCORE:
			// Another hack as this is a display state as opposed to a set of whatever...
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_DailyPuzzle_ShowHighScore.ToString(),null);
			break;
		
		
		case NewQuizState.PROFILE_PAGE:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Profile.ToString(),null);
			break;
		
		case NewQuizState.PROFILE_LEVEL:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Level.ToString(),null);
			break;

		case NewQuizState.PROFILE_AVATAR:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Avatar.ToString(),null);
			break;
			
		case NewQuizState.PROFILE_TITLE:
			FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PAGE_Title.ToString(),null);
			break;
				
		case NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE:
			// Brag and capture flags are cleared on every puzzle start so a new result can be
			// shared again.
			doneTwitterBrag = false;
			doneFacebookBrag = false;
			initiateSingleImageCapture = false;
			// Any logging for multiplayer will happen inside multiplayer code only
			break;
				
		case NewQuizState.PLAY_DOPUZZLE:
			doneTwitterBrag = false;
			doneFacebookBrag = false;
			initiateSingleImageCapture = false;
			// When starting a new puzzle we just want to log either a category or daily puzzle.
			if (doingDailyPuzzles)
			{
				if (activeDailyPuzzle != 0)
				{
					Dictionary<string, string> dailyPuzzleParams = new Dictionary<string, string>();
					// Numbers above 200 get a generated label. Numbers from 1 to 200 read
					// their daily text, so puzzle 5 uses row 218.
					if (activeDailyPuzzle > 200)
					{
						dailyPuzzleParams.Add("DailyPuzzle", "DAILY PUZZLE "+ activeDailyPuzzle);
					}
					else
					{
						dailyPuzzleParams.Add("DailyPuzzle", QuizLanguage.localisedTextArray[GetDailyTextId(activeDailyPuzzle),0].ToString());
					}
					FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAY_DailyPuzzle.ToString(),dailyPuzzleParams);	
				}
			}
			break;
		}
		SetupExits(currentQuizState, currentAuthenticateState, dopuzzlestate);
		SetupExits(currentQuizState, currentAuthenticateState, dopuzzlestate);
	}
	
	// Method so that we start the state transition
	private static void SetWantedAuthenticateState(authenticateSubstate state)
	{
		// Stricter than SetWantedQuizState: any running exit timer blocks the change.
		if (exitTimer > 0)
			return;
		wantedAuthenticateState = state;
		SetupExits(currentQuizState, currentAuthenticateState, dopuzzlestate);
	}
	
	// Tutorial abilter for auto advances
	private bool CanTutorialBeAdvanced()
	{
		// Auto advance only happens once the tutorial timer has passed half a second.
		if (tutorialTimer > 0.5f)
		{
			return true;
		}	
		return false;
	}
	
	// Hints logic
	private bool CanIncrementHintTimer()
	{
		// The hint timer only counts while actually answering, not in other puzzle substates.
		if ((currentQuizState == NewQuizState.PLAY_DOPUZZLE) && (dopuzzlestate == dopuzzleSubtstate.PLAY))
		{
			return true;
		}	
		return false;
	}
	
	private bool CanShowHintCheck()
	{
		// AutoBot never gets hint prompts.
		if (AutoBot)
			return false;
		
		// Only after the highlight event of the hint tutorial, only start the timer after a tutorial start
		if (GetTutorialFlag((int)TutorialStage3.HINT3))
		{
			// A hint is offered only after the HINT3 tutorial flag is set, the timer has passed
			// HINT_APPEAR_TIME, play is active and no hint is already pending (-1 means none).
			if (hintTutorialTime > HINT_APPEAR_TIME)
			{
				if ((currentQuizState == NewQuizState.PLAY_DOPUZZLE) && (dopuzzlestate == dopuzzleSubtstate.PLAY) && (currentHintWanted == -1))
				{
					return true;
				}	
			}	
		}

		return false;
	}
	
	// Hints calculation and reset for timer
	private static int GetCurrentHintCost()
	{
		return HINTCOST;
	}
	
	private static void ResetHintTimer()
	{
		hintTutorialTime = 0.0f;
		// Restarts the hint countdown. Once HINTCHECK is set, each reset also sets HINT1.
		if (GetTutorialFlag((int)TutorialStage3.HINTCHECK))
		{
			SetTutorialFlag((int)TutorialStage3.HINT1);
		}			
	}
	
	//
	// Android bit that needs overriding for it to behave nicely
	// If paused is true then OnPause is called before the app is backgrounded
	// Then OnResume is called before the app is foregrounded again
	//
	void OnApplicationPause(bool pauseStatus) {
		System.DateTime timeNow;

		// Runs on both pause and resume, before the networking calls.
		GPGMultiplayer.leaveRoom();
        paused = pauseStatus;
		QuizScriptNetworking.ConstructDisconnectMessage();
		
		// We need to restart the music from the start after a certain time period.

		if (paused == true)
		{
			// Only flick network if we're paused because of multiplayer app swapping (and we weren't doing a training match)
			if (QuizScriptNetworking.isDoingTrainingMatch() == false)
			{
				// Quit the game and we lose the match...
				pausedTime = DateTime.Today;
				GPGMultiplayer.leaveRoom();
				QuizScriptNetworking.NetworkingClearTheMatch(false);
			}
		}
		
		if (paused == false)
		{
			// Only flick network if we're paused because of multiplayer app swapping (and we weren't doing a training match)
			if (QuizScriptNetworking.isDoingTrainingMatch() == false)
			{
				QuizScriptNetworking.NetworkingClearTheMatch(false);
				QuizScriptNetworking.NetworkingPlayerHasDisconected(true, true);
			}
		}		
		
		float uptime = Time.realtimeSinceStartup;
		float musictimetouse = uptime - MUSIC_RESTART_TIME;
		
		// True when more than MUSIC_RESTART_TIME seconds have passed since the previous pause
		// event. With a restart time of 300, an event at 1000 s and this one at 1400 s gives 1100
		// > 1000.
		bool tooLongPaused = (musictimetouse > timeSincePaused);

		
		// Work out the time the state paused (used in network disconnect)
		timeNow = System.DateTime.Now;
		
		DebugPrint("#####################################################################", debugprintType.ETCETERA);
		DebugPrint("#####################################################################", debugprintType.ETCETERA);
		DebugPrint("#####################################################################", debugprintType.ETCETERA);
		DebugPrint("#####################################################################", debugprintType.ETCETERA);
		DebugPrint("pausedTime  = " + timeSincePaused + " nowTime = " + timeNow + " nowtime - 300s = " + (uptime - MUSIC_RESTART_TIME), debugprintType.ETCETERA);
		DebugPrint("TIME PAUSED 10 seconds  = " + tooLongPaused, debugprintType.ETCETERA);


		// Acts only on the paused-to-resumed transition. It resets on a change of calendar day or
		// a long absence.
		if ((lastPause == true) && (paused == false))
		{
			if ((pausedTime.Day != timeNow.Day) || (pausedTime.Month != timeNow.Month) || (pausedTime.Year != timeNow.Year) || (tooLongPaused == true))
			{

				// Need to go back to the front page and all for update (ignore tutorials)
				QuizScript.SetWantedQuizState(QuizScript.NewQuizState.NEVER_CONNECTED);
				
				rewardState = RewardState.WAIT_FOR_PRESS;

				dopuzzlestate = dopuzzleSubtstate.PLAY;
				QuizProfile.UserSignedIn = false;

				// Recalculate whether or not the local time for the phone matches that of server (upon app pausing)
				// This will allow a datetime check upon start up.
				QuizLeaderboards.gotTodaysDate = false;
				ReadyToGetTodaysDate = true;
				QuizLeaderboards.dailyLoginTimeState = QuizLeaderboards.GetDailyLoginTimeState.INIT;
				
				// Recalculate the daily leaderboard only (Fix skewed admin)
				QuizLeaderboards.gotDailyLeaderboardUpdate = false;
				QuizLeaderboards.dailyLeaderboardState = QuizLeaderboards.GetDailyLeaderboardState.INIT;
			
				// Clear the flag that says we've got / need today's scores from GPG -1, 0, +1 / won lost drew
				QuizLeaderboards.wantMultiWinsTodayLeaderboards = true;
				QuizLeaderboards.multiwinsTodayLeaderboardState = QuizLeaderboards.GetMultiWinsLeaderboardState.INIT;
				QuizLeaderboards.wantMultiWinsAllTimeLeaderboards = true;
				QuizLeaderboards.multiwinsAllTimeLeaderboardState = QuizLeaderboards.GetMultiWinsLeaderboardState.INIT;
			}					

			// the track plays again from its start after a long absence
			if (tooLongPaused == true)
			{
				musicTimer = 0.0f;
				StartMusicTrack();
			}

			// Set flag so that we display the notifications when the user comes back into the app
			resumedFromPause = true;
			
			// Resize the game as resuming from minimise will do something wicked to the resolution
			// The assumption is that native device resolution is already high and we should just revert...
			Screen.SetResolution(nativeResolutionx, nativeResolutiony, true);
		}		
		// Both values must be stored after the comparison above, because the next call compares
		// against them.
		lastPause = paused;
		
		timeSincePaused = Time.realtimeSinceStartup;
    }
	
	// This might only be temp
	private static void PlayMenuClickSound() {
		PlayPitchVarianceSound(audioMenuSelectClick_SFX_local, 20.0f);
    }
	private static void PlayBackMenuClickSound() {
		PlayPitchVarianceSound(audioMenuBack_SFX_local, 20.0f);
    }
	
	private static void PlayPuzzleUnlockPuzzleSound() {
		PlayPitchVarianceSound(audioUnlockPuzzle_SFX_local, 20.0f);
    }
	
	private static void PlayAnswerGuessSound() {
		PlayPitchVarianceSound(audioAnswerClick_SFX_local, 20.0f);
    }
	
	private static void PlayAnswerCorrectSound() {
		PlayPitchVarianceSound(audioCorrectAnswer_SFX_local, 0.0f);
    }

	private static void PlayUndoSound() {
		PlayPitchVarianceSound(audioUndoGuess_SFX_local, 20.0f);
    }
	
	private static void PlayGetAHintSound() {
		PlayPitchVarianceSound(audioGetAHint_SFX_local, 0.0f);
    }
	
	private static void PlayXpTickSound() {
		PlayPitchVarianceSound(audioXPTick_SFX_local, 0.0f);
    }

	private static void PlayLeveUpSound() {
		PlayPitchVarianceSound(audioLevelUp_SFX_local, 0.0f);
    }

	private static void PlayFireworkSound() {
		
		if (fireworkObject == null)
		{
			// The object is created once and kept, with the one AudioSource that every firework
			// plays on.
			fireworkObject = new GameObject("Fireworkobject: " );
			fireworkObject.transform.position = localTransform.position;
			fireworkObject.transform.parent = localTransform;
		}
		if (fireworkObject != null)
		{
			if (fireworkSound == null)
				fireworkSound = fireworkObject.AddComponent<AudioSource>();
			fireworkSound.clip = audioFirework_SFX_local;
			fireworkSound.volume = 1.0f;
			// Pitch ranges from 0.9 to 1.1, the same spread as a variation of 20.
			float pitchwanted = 0.9f + UnityEngine.Random.Range(0.0f, 20.0f)/100.0f;
			fireworkSound.pitch = pitchwanted;
			fireworkSound.Play();
		}
		

    }

	private static void StopFireworkSound() {
	
		if (fireworkSound != null)
		{
			fireworkSound.Stop();
		}
		stopFireworkSFX = true;
		// This keeps the reward display up for 3 seconds beyond the firework time.
		rewardDisplayTimer = fireworktime + 3.0f;
			
    }

	private static void PlayBonusRevealSound() {
		PlayPitchVarianceSound(audioBonusUnveiled_SFX_local, 20.0f);
    }

	private static void PlayBadgeMachineRatchetSound() {
		PlayPitchVarianceSound(audioBadgeMachineRatchet_SFX_local, 20.0f);
    }
	
	private static void PlayBadgeRevealSound() {
		PlayPitchVarianceSound(audioBadgeReveal_SFX_local, 20.0f);
    }

	private static void PlayNewDailyPuzzleSound() {
		PlayPitchVarianceSound(audioNewDailyPuzzle_SFX_local, 0.0f);
    }

	private static void PlayNewPuzzleTierSound() {
		PlayPitchVarianceSound(audioNewPuzzleTier_SFX_local, 0.0f);
    }
	
	private static void PlayClaimAchievementSound() {
		PlayPitchVarianceSound(audioAchievementClaim_SFX_local, 20.0f);
    }
	
	private static void PlayCoinGainSound() {
		PlayPitchVarianceSound(audioCoinGain_SFX_local, 20.0f);
    }
	
	private static void PlayCoinSpendSound() {
		PlayPitchVarianceSound(audioCoinSpend_SFX_local, 20.0f);
    }
	
	private static void PlayMultiLevelupSound() {
		PlayPitchVarianceSound(audioMultiplayerLevelup_SFX_local, 20.0f);
    }
	
	public static void PlayMultiOpponentScoredSound() {
		PlayPitchVarianceSound(audioMultiOpponentScored_SFX_local, 20.0f);
    }
	
	public static void PlayFoundAMatchSound() {
		PlayPitchVarianceSound(audioFoundAMatch_SFX_local, 0.0f);
    }

	public static void PlayAudioCountdownSound() {
		PlayPitchVarianceSound(audioCountdown_SFX_local, 0.0f);
    }
	
	public static void PlayMultiLostMatchSound() {
	
		PlayPitchVarianceSound(audioLostMultiplayer_SFX_local, 20.0f);
	}
	
	public static void PlayCompletedLevelSound() {
		// This object is not parented to localTransform. It plays at the default pitch and is
		// removed 2 seconds after the clip length.
		GameObject tempobject = new GameObject("Audiofinish: " );
		AudioSource tempOneShot = tempobject.AddComponent<AudioSource>();
        tempOneShot.PlayOneShot(audioCompletedLevel_SFX_local, 1.0f);
		
		GameObject.Destroy(tempobject,audioCompletedLevel_SFX_local.length+2.0f);
	}
	
	public static void PlayDifficultyChangedSound() {
		// This reuses the undo clip at a fixed pitch.
		PlayPitchVarianceSound(audioUndoGuess_SFX_local, 0.0f);
	}

	// Alternative method to the play clip method.
	// Variance is in in the effective percentile ammount
	private static void PlayPitchVarianceSound(AudioClip soundFX, float variation) {

		GameObject tempobject = new GameObject("Audio: " + soundFX.name + soundCounter);
		tempobject.transform.position = localTransform.position;
		tempobject.transform.parent = localTransform;
		// This replaces the name given above, so soundCounter does not appear in the final object
		// name.
		tempobject.name = "playpitchvariancesound";
		AudioSource tempOneShot = tempobject.AddComponent<AudioSource>();
		
		tempOneShot.clip = soundFX;
		tempOneShot.volume = 1.0f;
		// The variation is a total percentage spread centred on 1.0. A variation of 20 gives 0.9
		// to 1.1, and 0 gives exactly 1.0.
		float pitchwanted = 1.0f - ((variation/2.0f)/100.0f) + UnityEngine.Random.Range(0.0f, variation)/100.0f;
		tempOneShot.pitch = pitchwanted;
		tempOneShot.Play();
		
		// At pitch 0.9 a clip lasts length / 0.9. The 2 second margin covers that stretch for
		// clips up to 18 seconds (0.111 × 18 = 2).
		GameObject.Destroy(tempobject,soundFX.length + 2.0f);
		soundCounter ++;
	}	
	
	
	private static void PlaySoundAtPitch(AudioClip soundFX, float pitchinput) {
		
		print ("Play sound = " + soundFX);
		GameObject tempobject = new GameObject("Audio: " + soundFX.name + soundCounter);
		tempobject.transform.position = localTransform.position;
		tempobject.transform.parent = localTransform;
		tempobject.name = "audioatpitch";
		AudioSource tempOneShot = tempobject.AddComponent<AudioSource>();
		
		tempOneShot.clip = soundFX;
		tempOneShot.volume = 1.0f;
		tempOneShot.pitch = pitchinput;
		tempOneShot.Play();
		
		// Five times the length lets a pitch as low as 0.2 finish before the object is destroyed.
		GameObject.Destroy(tempobject,soundFX.length*5.0f);
		soundCounter ++;
	}	

	
	private static void StartMusicTrack()
	{
		// Only every started once during application lifetime
		if (musicObject != null)
		{
			// If the app has been taken in and out of background for more than 5 mins, reset music 
			// to start from the beginning...
			
			if (musicTimer > 0.0f)
			{
				return;
			}
			musicTimer = Time.realtimeSinceStartup;
			musicObject.GetComponent<AudioSource>().Play();
		}
	}
}
