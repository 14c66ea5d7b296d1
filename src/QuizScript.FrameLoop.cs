using UnityEngine;

//
// main Quiz script
// the frame loop: Update runs the boot, the state changes, the clocks and the services;
// OnGUI draws the current screen and its overlays, then handles their input
//

public partial class QuizScript : MonoBehaviour
{
	void Update()
	{
		// AwakeInit must run before StartLoop's second step reads doneAwakeInit
		if (!doneAwakeInit)
		{
			AwakeInit();
			doneAwakeInit = true;
			// the music starts once in the app's lifetime
			StartMusicTrack();
		}
		StartLoop();

		startupTimer += Time.deltaTime;
		CheckAndAdjustFrameRate();
		CheckGarbageCollect();

		// the android back key
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			backButtonPressed = true;
		}
		// "yes" on the quit prompt: save, then quit as Android does
		if (wantQuitGuide)
		{
			wantQuitGuide = false;
			QuizLoadSave.SaveAllUnityPlayerPrefs((int)QuizLanguage.languageUsed, false);
			Application.Quit();
		}

		UpdateBoot();

		// commit the wanted screen once its exit has run, then start its entry
		if (exitTimer > 0)
		{
			exitTimer -= Time.deltaTime;
			// a page already current (set at once by SetPuzzleView, or sent back to itself by the
			// tutorial's redirects) enters again once its exit is done
			if (exitTimer <= 0 && wantedQuizState == currentQuizState)
			{
				SetupOffsets(currentQuizState, currentAuthenticateState, dopuzzlestate);
			}
		}
		else if (wantedQuizState != currentQuizState)
		{
			currentQuizState = wantedQuizState;
			// a back press belongs to the page it was pressed on
			backButtonPressed = false;
			// backbuttonExit is read and cleared by SetupOffsets
			SetupOffsets(currentQuizState, currentAuthenticateState, dopuzzlestate);
		}
		ProcessOffsets();

		UpdateClocks();

		QuizScriptNetworking.NetworkingUpdate();
		UpdateMultiplayer();
		ProcessParticles();
		if (particleCalibration)
		{
			DoParticleCalibrationTest();
		}

		if (wantposttwitterimage)
		{
			PostCurrentScreenUsingTwitter();
		}

		// the bots and the seed generator, each while its own flag is on
		TwitterBotUpdate();
		if (AutoBot)
		{
			AutoBotUpdate();
		}
		if (generatingmultipuzzle)
		{
			GeneratePuzzleUpdateLoop();
		}
	}

	/// <summary>
	/// The logo page while StartLoop runs its steps, then sign-in, then the front page, which
	/// SetWantedQuizState turns into the tutorial until the tutorial is done.
	/// </summary>
	private void UpdateBoot()
	{
		if (wantedQuizState != currentQuizState)
			return;

		switch (currentQuizState)
		{
		case NewQuizState.NONE:
			SetWantedQuizState(NewQuizState.PRE_CONNECT);
			break;
		case NewQuizState.PRE_CONNECT:
		case NewQuizState.NEVER_CONNECTED:
			// the loading bar turns while the start steps run and sign-in is tried
			canIShowProgressBar = true;
			// every StartLoop step has had its turn
			if (startLoopInteration >= 28)
			{
				DoAuthenticateAttempt();
			}
			break;
		case NewQuizState.ATTEMPT_AUTHENTICATE:
			if (QuizProfile.UserSignedIn)
			{
				SetWantedQuizState(NewQuizState.AUTHENTICATE_SUCCESS);
			}
			else if (QuizProfile.UserFailedSignedIn)
			{
				SetWantedQuizState(NewQuizState.CONNECT_GUEST);
			}
			break;
		case NewQuizState.AUTHENTICATE_SUCCESS:
		case NewQuizState.CONNECT_GUEST:
			canIShowProgressBar = false;
			SetWantedQuizState(NewQuizState.FRONT_PAGE);
			break;
		}
	}

	/// <summary>
	/// The timers that the code reads and nothing else advances.
	/// </summary>
	private void UpdateClocks()
	{
		tutorialTimer += Time.deltaTime;
		rewardDisplayTimer += Time.deltaTime;
		if (CanIncrementHintTimer())
		{
			hintTutorialTime += Time.deltaTime;
		}
		// a completed daily keeps the time it was solved in
		if (currentQuizState == NewQuizState.PLAY_DOPUZZLE && doingDailyPuzzles && dopuzzlestate == dopuzzleSubtstate.PLAY && !QuizData.DailyPuzzleCompleted[(int)QuizLanguage.languageUsed, activeDailyPuzzle])
		{
			dailyPuzzleTimer += Time.deltaTime;
		}

		// the news markers and the chest panel pulse between 0.9 and 1.1 of their size
		if (newsButtonDirection == 0)
		{
			newsButtonDirection = 1;
			newsButtonDirection2 = 1;
			newsButtonTimer = 1;
			newsButtonTimer2 = 1;
		}
		newsButtonTimer += newsButtonDirection * Time.deltaTime * 0.4f;
		if (newsButtonTimer > 1.1f || newsButtonTimer < 0.9f)
		{
			newsButtonDirection = -newsButtonDirection;
		}
		newsButtonTimer2 += newsButtonDirection2 * Time.deltaTime * 0.2f;
		if (newsButtonTimer2 > 1.1f || newsButtonTimer2 < 0.9f)
		{
			newsButtonDirection2 = -newsButtonDirection2;
		}

		// a pressed button shrinks, then grows back to its size
		if (buttonScaleToUse > 0 && buttonScaleToUse < buttonScaleTimer.Length)
		{
			buttonScaleTimer[buttonScaleToUse] += buttonScaleTimerDirection * Time.deltaTime * 2f;
			if (buttonScaleTimer[buttonScaleToUse] < 0.8f)
			{
				buttonScaleTimerDirection = 1.0f;
			}
			else if (buttonScaleTimer[buttonScaleToUse] >= 1.0f)
			{
				buttonScaleTimer[buttonScaleToUse] = 1.0f;
				buttonScaleToUse = 0;
			}
		}
	}

	void OnGUI()
	{
		useGUILayout = false;
		// every routine runs once to draw, then once to place its buttons
		DrawFrame(true);
		DrawFrame(false);
	}

	private void DrawFrame(bool drawUpdate)
	{
		DrawBackdropImage(drawUpdate);
		if (CanIShowLogo())
		{
			if (drawUpdate)
			{
				DrawLogo();
			}
			if (CanIShowProgressBar())
			{
				DrawProgressBar(drawUpdate);
			}
		}

		// while a question is up, its buttons take the taps and the page's do not
		bool askNotifications = currentQuizState == NewQuizState.FRONT_PAGE && HasTutorialBeenCompleted() && !playerdata.notificationsAsk;
		bool asking = askNotifications || CanIShowAskForVote() || CanIShowQuitButtons() || doingVersionMessage;
		if (drawUpdate || !asking)
		{
			GUI.enabled = !asking;
			DrawScreen(drawUpdate);
			GUI.enabled = true;
		}
		DrawAwardBanners(drawUpdate);

		if (askNotifications)
		{
			ShowNotificationAsk(drawUpdate);
		}
		if (CanIShowAskForVote())
		{
			DoAskForVoteUpdate(drawUpdate);
		}
		if (CanIShowQuitButtons())
		{
			DisplayQuitButtonPrompt(drawUpdate);
		}
		DisplayVersionMessage(drawUpdate);
		if (drawUpdate)
		{
			if (CanIShowDebugMenuItem())
			{
				DisplayDebugMenuButton();
			}
			if (CanIShowVersionNumber())
			{
				DisplayVersionInfo();
			}
			if (ShowTimingItems)
			{
				DisplayTimingItems();
			}
		}
	}
}
