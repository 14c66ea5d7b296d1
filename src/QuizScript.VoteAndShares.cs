/*
 * Draws and handles the in-game app rating prompt, and lays out the screens that are captured for
 * sharing badges and finished puzzles. DoAskForVoteUpdate runs in two passes: with drawUpdate true
 * it only paints, and with false it only tests buttons. Both passes build the same rects from the
 * Screen size and the shared buttonScaleTimer entries, so each hit area sits over what was drawn.
 * The rating flow moves currentVoteState from WAITING_FOR_VOTE to VOTED, stores the outcome
 * through playerdata and QuizLoadSave, and logs each choice to Flurry. The share methods set the
 * shared DoingViralShare flag, lay out the share image, and either raise flags or start a
 * coroutine so the capture and posting steps can act.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using enumVars;

public partial class QuizScript : MonoBehaviour {

	/// <summary>
	/// Called once for painting and once for input, with currentVoteState and starsRated carried
	/// between the two calls. A starsRated of 0 means no star is picked yet. The buttonScaleTimer
	/// entries map as follows: 1 is the decline bar, 2 is the confirm bar, and 3 to 7 are stars one
	/// to five. A click calls DoButtonScaleSetup on the matching entry, and both passes scale that
	/// element's rect by the entry.
	/// </summary>
	void DoAskForVoteUpdate(bool drawUpdate){

		// All sizes come from the current screen. For example, at 1080x1920: wantedSizeY is 192,
		// wantedSizeX is 864, wantedSizeX2 is 540, wantedSizeY2 is 960 and starsSize is 129.6.
		float wantedSizeY = Screen.height * 0.1F;
		float wantedSizeX = Screen.width * 0.8F;
		float wantedSizeX2 = Screen.width*0.5f;
		float wantedSizeY2 = Screen.height*0.5f;
		float starsSize = Screen.width * 0.12F;


		if(drawUpdate){
			GUI.color = colourLevel4;
			// The header panel is centred at 20% of the height and the body panel at 47.5%, both
			// 80% of the width wide.
			GUI.Label(new Rect(Screen.width*0.5f - wantedSizeX/2, Screen.height*0.2f - wantedSizeY/2,wantedSizeX,wantedSizeY),string.Empty,menuQuestionbar11Style);
			GUI.color = colourLevel2;
			GUI.Label(new Rect(Screen.width*0.5f - wantedSizeX/2, Screen.height*0.475f - wantedSizeY2/2,wantedSizeX,wantedSizeY2),string.Empty,menuQuestionbar11Style);

			switch(currentVoteState){
			case voteState.WAITING_FOR_VOTE:
				//header
				GUI.color = colourNormal;
				questionButtonInvisStyle.fontSize = fontSize2;
				questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
				GUI.Label(new Rect(Screen.width*0.5f - wantedSizeX/2, Screen.height*0.2f - wantedSizeY/2,wantedSizeX,wantedSizeY),QuizLanguage.localisedTextArray[(int)LocalisedTextContents.APP_RATING_P1,(int)QuizLanguage.languageUsed],questionButtonInvisStyle);

				//body
				questionButtonInvisStyle.alignment = TextAnchor.UpperCenter;
				GUI.Label(new Rect(Screen.width*0.5f - wantedSizeX/2, Screen.height*0.505f - wantedSizeY2/2,wantedSizeX,wantedSizeY2),QuizLanguage.localisedTextArray[(int)LocalisedTextContents.APP_RATING_P2,(int)QuizLanguage.languageUsed],questionButtonInvisStyle);

				//grey stars
				GUI.color = colourNormal;
				// GUI.color is never set back between the stars, so once it turns grey, every
				// later star stays grey. With starsRated 3, stars one to three draw normally and
				// stars four and five draw grey. With 0 all five are grey, and with 5 none are.
				if(starsRated == 0){
					GUI.color = colourGreyButton;
				}

				GUI.DrawTexture(new Rect(Screen.width * 0.2f - starsSize * buttonScaleTimer[3]/2, Screen.height * 0.41f - starsSize*buttonScaleTimer[3]/2, starsSize*buttonScaleTimer[3], starsSize*buttonScaleTimer[3]), uiPics[37]);

				if(starsRated == 1){
					GUI.color = colourGreyButton;
				}
				GUI.DrawTexture(new Rect(Screen.width * 0.35f - starsSize * buttonScaleTimer[4]/2, Screen.height * 0.41f - starsSize*buttonScaleTimer[4]/2, starsSize*buttonScaleTimer[4], starsSize*buttonScaleTimer[4]), uiPics[37]);
				if(starsRated == 2){
					GUI.color = colourGreyButton;
				}
				GUI.DrawTexture(new Rect(Screen.width * 0.5f - starsSize * buttonScaleTimer[5]/2, Screen.height * 0.41f - starsSize*buttonScaleTimer[5]/2, starsSize*buttonScaleTimer[5], starsSize*buttonScaleTimer[5]), uiPics[37]);
				if(starsRated == 3){
					GUI.color = colourGreyButton;
				}
				GUI.DrawTexture(new Rect(Screen.width * 0.65f - starsSize * buttonScaleTimer[6]/2, Screen.height * 0.41f - starsSize*buttonScaleTimer[6]/2, starsSize*buttonScaleTimer[6], starsSize*buttonScaleTimer[6]), uiPics[37]);
				if(starsRated == 4){
					GUI.color = colourGreyButton;
				}
				GUI.DrawTexture(new Rect(Screen.width * 0.8f  - starsSize * buttonScaleTimer[7]/2, Screen.height * 0.41f - starsSize*buttonScaleTimer[7]/2, starsSize*buttonScaleTimer[7], starsSize*buttonScaleTimer[7]), uiPics[37]);

				// The confirm bar and its label appear only after a star is chosen. It is centred
				// at 52% of the height and scaled by entry 2, matching the button in the input
				// pass.
				if(starsRated != 0){
					GUI.color = colourNormal;
					GUI.Label(new Rect(Screen.width*0.5f - wantedSizeX2 * buttonScaleTimer[2]/2, Screen.height*0.52f - wantedSizeY * buttonScaleTimer[2]/2,wantedSizeX2 * buttonScaleTimer[2],wantedSizeY * buttonScaleTimer[2]),string.Empty,menuQuestionbar11Style);
					FadeText(1,true);
					questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
					GUI.Label(new Rect(Screen.width*0.5f - wantedSizeX2/2, Screen.height*0.52f - wantedSizeY/2,wantedSizeX2,wantedSizeY),QuizLanguage.localisedTextArray[(int)LocalisedTextContents.APP_RATING_YES,(int)QuizLanguage.languageUsed],questionButtonInvisStyle);
				}

				GUI.color = colourNormal;
				// The decline bar is always drawn, at 62% of the height and scaled by entry 1.
				GUI.Label(new Rect(Screen.width*0.5f - wantedSizeX2 * buttonScaleTimer[1]/2, Screen.height*0.62f - wantedSizeY * buttonScaleTimer[1]/2,wantedSizeX2 * buttonScaleTimer[1],wantedSizeY * buttonScaleTimer[1]),string.Empty,menuQuestionbar11Style);
				FadeText(1,true);
				questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
				GUI.Label(new Rect(Screen.width*0.5f - wantedSizeX2/2, Screen.height*0.62f - wantedSizeY/2,wantedSizeX2,wantedSizeY),QuizLanguage.localisedTextArray[(int)LocalisedTextContents.APP_RATING_NO,(int)QuizLanguage.languageUsed],questionButtonInvisStyle);

				break;
			case voteState.VOTED:
				//header
				GUI.color = colourNormal;
				questionButtonInvisStyle.fontSize = fontSize2;
				questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
				// After a vote below five stars, the header reuses the APP_RATING_YES text and the
				// body shows APP_RATING_P3. Icons uiPics 44 and 45 sit exactly where the input
				// pass places the yes and no buttons.
				GUI.Label(new Rect(Screen.width*0.5f - wantedSizeX/2, Screen.height*0.2f - wantedSizeY/2,wantedSizeX,wantedSizeY),QuizLanguage.localisedTextArray[(int)LocalisedTextContents.APP_RATING_YES,(int)QuizLanguage.languageUsed],questionButtonInvisStyle);

				//body
				questionButtonInvisStyle.alignment = TextAnchor.UpperCenter;
				GUI.Label(new Rect(Screen.width*0.5f - wantedSizeX/2, Screen.height*0.505f - wantedSizeY2/2,wantedSizeX,wantedSizeY2),QuizLanguage.localisedTextArray[(int)LocalisedTextContents.APP_RATING_P3,(int)QuizLanguage.languageUsed],questionButtonInvisStyle);

				//yes/no
				GUI.color = colourNormal;
				GUI.DrawTexture(new Rect(Screen.width*0.5f - wantedSizeY/2, Screen.height*0.52f - wantedSizeY/2, wantedSizeY, wantedSizeY), uiPics[44]);
				GUI.DrawTexture(new Rect(Screen.width*0.5f - wantedSizeY/2, Screen.height*0.62f - wantedSizeY/2, wantedSizeY, wantedSizeY), uiPics[45]);

				break;
			}

			// The font size and alignment of questionButtonInvisStyle were changed above.
			// Restoring them here keeps those changes from reaching the input pass or other
			// screens that use the same style.
			ResetButtonStyle(questionButtonInvisStyle,questionButtonInvisStyleInitial);
		}
		else{
			switch(currentVoteState){
			case voteState.WAITING_FOR_VOTE:
				// The confirm button uses the same rect and scale entry 2 as the bar drawn in the
				// draw pass, and like the bar it is there only once a star is picked.
				if( starsRated != 0 && GUI.Button(new Rect(Screen.width*0.5f - wantedSizeX2 * buttonScaleTimer[2]/2, Screen.height*0.52f - wantedSizeY * buttonScaleTimer[2]/2,wantedSizeX2 * buttonScaleTimer[2],wantedSizeY * buttonScaleTimer[2]),QuizLanguage.localisedTextArray[(int)LocalisedTextContents.APP_RATING_YES,(int)QuizLanguage.languageUsed],questionButtonInvisStyle)){
					PlayMenuClickSound();
					DoButtonScaleSetup(2,true);

					// voteVersion is stored on every confirm, whatever the star count, before the
					// branch below.
					playerdata.voteVersion = VERSION_ANDROID;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("voteVersion");

					// Five stars opens the store review page and marks the vote done, leaving
					// currentVoteState at WAITING_FOR_VOTE. One to four stars skip the store and
					// move to VOTED, which asks for feedback instead.
					if(starsRated == 5){
						Prime31.EtceteraAndroid.openReviewPageInPlayStore(false);
						doneAskForReview = true;//gone too far for this question!
						playerdata.haveDoneVote = true;
						QuizLoadSave.SaveIndividualUnityPlayerPrefs("vote");
						playerdata.voteVersion = VERSION_ANDROID;
						QuizLoadSave.SaveIndividualUnityPlayerPrefs("voteVersion");
						FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.VOTE_RateApp.ToString(), new Dictionary<string, string>{
							{"Type", "5 star"}
						});
					}
					else{//go back to question stage3
						switch(starsRated){
						case 1:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.VOTE_RateApp.ToString(), new Dictionary<string, string>{
								{"Type", "1 star"}
							});
							break;
						case 2:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.VOTE_RateApp.ToString(), new Dictionary<string, string>{
								{"Type", "2 star"}
							});
							break;
						case 3:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.VOTE_RateApp.ToString(), new Dictionary<string, string>{
								{"Type", "3 star"}
							});
							break;
						// Catches 4 stars.
						default:
							FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.VOTE_RateApp.ToString(), new Dictionary<string, string>{
								{"Type", "4 star"}
							});
							break;
						}

						// This leads to the feedback question drawn by the VOTED case on the next
						// passes.
						currentVoteState = voteState.VOTED;
					}
				}

				// Declining marks the vote done and saved, clears doneAskForReview, logs the
				// refusal and then shows the VOTED screen. This button is tested after the confirm
				// button in the same pass.
				if( GUI.Button(new Rect(Screen.width*0.5f - wantedSizeX2 * buttonScaleTimer[1]/2, Screen.height*0.62f - wantedSizeY * buttonScaleTimer[1]/2,wantedSizeX2 * buttonScaleTimer[1],wantedSizeY * buttonScaleTimer[1]),"No thanks",questionButtonInvisStyle)){
					playerdata.haveDoneVote = true;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("vote");
					playerdata.voteVersion = VERSION_ANDROID;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("voteVersion");
					doneAskForReview = false;

					PlayMenuClickSound();
					DoButtonScaleSetup(1,true);

					FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.VOTE_RateApp.ToString(), new Dictionary<string, string>{
						{"Type", "Vote refused"}
					});
					
					currentVoteState = voteState.VOTED;
				}

				//1 star
				if( GUI.Button(new Rect(Screen.width * 0.2f - starsSize * buttonScaleTimer[3]/2, Screen.height * 0.41f - starsSize*buttonScaleTimer[3]/2, starsSize*buttonScaleTimer[3], starsSize*buttonScaleTimer[3]),string.Empty,questionButtonInvisStyle)){
					// Star n sets starsRated to n and animates scale entry n+2, which is the same
					// entry the draw pass uses to size that star. Because the stars form an
					// else-if chain, at most one star can register per event.
					starsRated = 1;
					print("star 1 pressed");
					PlayMenuClickSound();
					DoButtonScaleSetup(3,true);
				}
				//2 star
				else if( GUI.Button(new Rect(Screen.width * 0.35f - starsSize * buttonScaleTimer[4]/2, Screen.height * 0.41f - starsSize*buttonScaleTimer[4]/2, starsSize*buttonScaleTimer[4], starsSize*buttonScaleTimer[4]),string.Empty,questionButtonInvisStyle)){
					starsRated = 2;
					PlayMenuClickSound();
					DoButtonScaleSetup(4,true);
				}
				//3 star
				else if( GUI.Button(new Rect(Screen.width * 0.5f - starsSize * buttonScaleTimer[5]/2, Screen.height * 0.41f - starsSize*buttonScaleTimer[5]/2, starsSize*buttonScaleTimer[5], starsSize*buttonScaleTimer[5]),string.Empty,questionButtonInvisStyle)){
					starsRated = 3;
					PlayMenuClickSound();
					DoButtonScaleSetup(5,true);
				}
				//4 star
				else if( GUI.Button(new Rect(Screen.width * 0.65f - starsSize * buttonScaleTimer[6]/2, Screen.height * 0.41f - starsSize*buttonScaleTimer[6]/2, starsSize*buttonScaleTimer[6], starsSize*buttonScaleTimer[6]),string.Empty,questionButtonInvisStyle)){
					starsRated = 4;
					PlayMenuClickSound();
					DoButtonScaleSetup(6,true);
				}
				//5 star
				else if( GUI.Button(new Rect(Screen.width * 0.8f  - starsSize * buttonScaleTimer[7]/2, Screen.height * 0.41f - starsSize*buttonScaleTimer[7]/2, starsSize*buttonScaleTimer[7], starsSize*buttonScaleTimer[7]),string.Empty,questionButtonInvisStyle)){
					starsRated = 5;
					PlayMenuClickSound();
					DoButtonScaleSetup(7,true);
				}
				break;
			case voteState.VOTED:
				// Both answers mark the vote done and save voteVersion. Only "YES" also opens the
				// email composer and logs "did feedback". Neither answer changes currentVoteState
				// in this method.
				if( GUI.Button(new Rect(Screen.width*0.5f - wantedSizeY/2, Screen.height*0.52f - wantedSizeY/2, wantedSizeY, wantedSizeY),"YES",questionButtonInvisStyle)){
					//add send e-mail
					Prime31.EtceteraAndroid.showEmailComposer("feedback@quizgame.example", "Feedback", string.Empty, false);
					playerdata.haveDoneVote = true;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("vote");
					playerdata.voteVersion = VERSION_ANDROID;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("voteVersion");
					
					FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.VOTE_RateApp.ToString(), new Dictionary<string, string>{
						{"Type", "did feedback"}
					});
				}
				else if( GUI.Button(new Rect(Screen.width*0.5f - wantedSizeY/2, Screen.height*0.62f - wantedSizeY/2, wantedSizeY, wantedSizeY),"NO",questionButtonInvisStyle)){
					playerdata.haveDoneVote = true;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("vote");
					playerdata.voteVersion = VERSION_ANDROID;
					QuizLoadSave.SaveIndividualUnityPlayerPrefs("voteVersion");
				}


				break;
			}
		}
	}


	/// <summary>
	/// DoingViralShare must be static, since this static accessor reads it. Each Show*ViralShare
	/// method sets it to true, and nothing in this file sets it back.
	/// </summary>
	public static bool isDoingViralShare(){
		return DoingViralShare;
	}

	
	/// <summary>
	/// Lays out the Twitter badge share image. The full-screen background is drawn at the screen
	/// size before SetResolution runs, while every later rect reads Screen after the call. The
	/// method stores xSize in wantedxSize and sets wantposttwitterimage only when no screenshot
	/// capture is already wanted.
	/// </summary>
	void ShowTwitterBadgeViralShare(int xSize, int ySize){
		wantedxSize = xSize;
		DoingViralShare = true;


		float tagsizeY = Screen.height * 0.08f;

		if(!QuizTwitter.wantCaptureScreenShot){
			wantposttwitterimage = true;
		}


		GUI.color = colourLevel1;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), uiPics[46]);

		// The windowed resolution is requested again on every call with the given size.
		Screen.SetResolution(xSize,ySize,false);
		
		float wantedSizeX2 = Screen.width*0.5f;
		float wantedSizeY2 = Screen.height*0.125f;

		float wantedSize3 = Screen.width*0.33f;
		GUI.color = colourLevel4;
		// The ring uiPics[3] at 33% of the width and the badge at 24% share one centre, so the
		// ring shows around the badge. Both are shifted by offsetsPosX[9]. For example, at a width
		// of 480 the ring is 158.4 and the badge 115.2, leaving 21.6 on each side.
		GUI.Label(new Rect(Screen.width*0.8f - wantedSize3/2 + offsetsPosX[9], Screen.height*0.45f - wantedSize3/2, wantedSize3, wantedSize3), uiPics[3]);
		SetBadgeColour(rewardbadge);
		float wantedSize5 = Screen.width*0.24f;
		// badgesToBadgePic turns the badge enum value into an index into badgePicsUsed, and
		// SetBadgeColour sets the tint just before this draw.
		GUI.Label(new Rect(Screen.width*0.8f - wantedSize5/2 + offsetsPosX[9], Screen.height*0.45f - wantedSize5/2, wantedSize5, wantedSize5), badgePicsUsed[badgesToBadgePic[(int)rewardbadge]]);
		GUI.color = colourNormal;

		float wantedSize2 = Screen.width*0.73f;
		GUI.Label(new Rect(Screen.width* 0.32f - wantedSize2/2,Screen.height*0.54f - wantedSize2/2 - tagsizeY, wantedSize2,wantedSize2), uiPics[39]);


		GUI.color = colourNormal;
		float wantedSize = Screen.width * 0.6f * 1.25f;
		float wantedSizeY = Screen.height * 0.21f * 1.25f;
		GUI.Label(new Rect(Screen.width* 0.37f - wantedSize/2,Screen.height*0.86f - wantedSizeY/2 - tagsizeY, wantedSize,wantedSizeY), uiPics[12]);


		float wantedSizeX = Screen.width*0.47f * 1.25f;
		float wantedSizeY3 = Screen.height*0.15f * 1.25f;
		GUI.Label(new Rect(Screen.width*0.83f - wantedSizeX/2, Screen.height*0.86f - wantedSizeY3/2 - tagsizeY, wantedSizeX, wantedSizeY3), uiPics[13]);
	}


	/// <summary>
	/// Lays out the native share image, but it never changes the resolution itself. It draws only
	/// on frames where Screen.width already equals xSize. Frames at any other width draw nothing,
	/// though they still set DoingViralShare.
	/// </summary>
	void ShowNativeShareBadgeViralShare(int xSize, int ySize){
		DoingViralShare = true;
		if(Screen.width == xSize){

			GUI.color = colourNormal;
			float wantedSizeX = Screen.width*0.5f;
			float wantedSizeY = Screen.height*0.125f;
			
			GUI.color = colourNormal;
			GUI.Label(new Rect(Screen.width*0.75f - wantedSizeX/2, Screen.height*0.25f - wantedSizeY/2, wantedSizeX, wantedSizeY), string.Empty, menuQuestionbar11Style);
			GUI.color = colourNormal;
			// The font size set here stays on the style after the method returns, because nothing
			// below resets it.
			questionButtonInvisStyle.fontSize = fontSize3;
			FadeText(1,true);
			GUI.Label(new Rect(Screen.width*0.75f - wantedSizeX/2, Screen.height*0.25f - wantedSizeY/2, wantedSizeX, wantedSizeY), QuizLanguage.localisedTextArray[(int)LocalisedTextContents.BADGE_SHARE_COMPLETED_LINE1,(int)QuizLanguage.languageUsed], questionButtonInvisStyle);

			float wantedSize3 = Screen.width*0.33f;
			GUI.color = colourLevel4;
			GUI.Label(new Rect(Screen.width*0.75f - wantedSize3/2 + offsetsPosX[9], Screen.height*0.55f - wantedSize3/2, wantedSize3, wantedSize3), uiPics[3]);
			SetBadgeColour(rewardbadge);
			float wantedSize5 = Screen.width*0.24f;
			GUI.Label(new Rect(Screen.width*0.75f - wantedSize5/2 + offsetsPosX[9], Screen.height*0.55f - wantedSize5/2, wantedSize5, wantedSize5), badgePicsUsed[badgesToBadgePic[(int)rewardbadge]]);
			GUI.color = colourNormal;
			
			GUI.color = colourLevel4;
			float wantedSize2 = Screen.width*0.5f;
			GUI.Label(new Rect(Screen.width* 0.22f - wantedSize2/2,Screen.height*0.35f - wantedSize2/2, wantedSize2,wantedSize2), uiPics[39]);
			
			
			GUI.color = colourNormal;
			float wantedSize = Screen.width*0.5f;
			float wantedSizeY2 = Screen.height*0.15f;
			GUI.color = colourNormal;
			GUI.Label(new Rect(Screen.width* 0.32f - wantedSize/2,Screen.height*0.6f - wantedSizeY2/2, wantedSize,wantedSizeY2), uiPics[12]);
			
			GUI.Label(new Rect(Screen.width* 0.32f - wantedSize/2,Screen.height*0.75f - wantedSizeY2/2, wantedSize,wantedSizeY2), uiPics[13]);
			
			
			// The postingFacebookImage guard lets the screenshot coroutine start only on the first
			// matching frame. Nothing here clears the flag, so later frames redraw the layout
			// without starting another save.
			if(!postingFacebookImage){
				postingFacebookImage = true;

				// ShareBadgeUnlocked passes the share text and the links to the native intent
				// together with the saved screenshot path.
				StartCoroutine(saveScreenshotToSDCard(ShareBadgeUnlocked));
			}
			
		}
	}


	/// <summary>
	/// Lays out the completed-puzzle share image at the given size. It then requests a single
	/// Twitter image post once this screen has been shown long enough.
	/// </summary>
	void ShowPuzzleCompletedViralShare(int xSize, int ySize, bool isMultiplayer){
		DoingViralShare = true;
		wantedxSize = xSize;
		float tagsizeY = Screen.height * 0.08f;

		// Frame time adds up across calls. The total is checked at the end as a delay before the
		// capture request. This method never resets it.
		initiateCaptureTimer += Time.deltaTime;




		Screen.SetResolution(xSize,ySize,false);



		float wantedSize2 = Screen.height*0.67f;

		float wantedSize3 = Screen.height*0.2f;
		float wantedSizeX3 = Screen.width*0.3f;
		GUI.color = colourLevel3;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), uiPics[46]);
		GUI.color = colourNormal;
		// The large picture uiPics[47] is sized from the height, not the width, and shifted by
		// offsetsPosX[1].
		GUI.DrawTexture(new Rect(Screen.width*0.8f - wantedSize2/2 + offsetsPosX[1], Screen.height*0.52f - wantedSize2/2 - tagsizeY, wantedSize2, wantedSize2), uiPics[47]);


		GUI.color = colourNormal;

		questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;

		GUI.color = colourNormal;

		int textPosition = 0;
		if(!doingDailyPuzzles)
			textPosition = (int)LocalisedTextContents.BADGE1_TWITTER_LINE1 + (int) currentCategory * QuizData.NUM_THEMES + (int) currentTheme;
		else
			textPosition = (int)LocalisedTextContents.DAILYPUZZLE1_TWITTER + activeDailyPuzzle * 20;

		
		float fontSizeMultiplier = xSize / 480f;//scale fonts with size
		
		questionButtonInvisStyle.fontSize = (int)(fontSize4_smallest * fontSizeMultiplier);
		questionButtonInvisStyle.fontSize = TwitterShareFontSize;
		GUI.color = colourNormal;

		float wantedSize = Screen.width*0.73f;
		GUI.Label(new Rect(Screen.width* 0.32f - wantedSize/2,Screen.height*0.54f - wantedSize/2 - tagsizeY, wantedSize,wantedSize), uiPics[39]);

		float wantedSizeX = Screen.width*1f;
		float wantedSizeY = Screen.height*1f;

		// On iPhone, the two stickers are centred at 86% of the height, lifted by tagsizeY and
		// made 1.25 times taller. Elsewhere they sit at 82% with no lift. For example, at a height
		// of 800, tagsizeY is 64, so the iPhone centre is 624 and the other centre is 656.
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			GUI.color = colourNormal;
			float wantedSizeX2 = Screen.width*0.5f;
			float wantedSizeY2 = Screen.height*0.21f * 1.25f;
			GUI.DrawTexture(new Rect(Screen.width*0.23f - wantedSizeX2/2, Screen.height*0.86f - wantedSizeY2/2 - tagsizeY, wantedSizeX2, wantedSizeY2), uiPics[12]);

			wantedSizeX = Screen.width*.44f;
			wantedSizeY = Screen.height*0.14f * 1.25f;
			GUI.DrawTexture(new Rect(Screen.width*0.77f - wantedSizeX/2, Screen.height*0.86f - wantedSizeY/2 - tagsizeY, wantedSizeX, wantedSizeY), uiPics[13]);
		}
		else{
			GUI.color = colourNormal;
			float wantedSizeX2 = Screen.width*0.51f;
			float wantedSizeY2 = Screen.height*0.205f;
			GUI.DrawTexture(new Rect(Screen.width*0.26f - wantedSizeX2/2, Screen.height*0.82f - wantedSizeY2/2, wantedSizeX2, wantedSizeY2), uiPics[12]);
			
			wantedSizeX = Screen.width*.42f;
			wantedSizeY = Screen.height*0.14f;
			GUI.DrawTexture(new Rect(Screen.width*0.75f - wantedSizeX/2, Screen.height*0.82f - wantedSizeY/2, wantedSizeX, wantedSizeY), uiPics[13]);

		}

		// This fires once, because it clears initiateSingleImageCapture. It also needs no
		// screenshot already wanted, no post already pending, and more than one second of
		// accumulated frame time, which is about 61 calls at 60 fps. It then sets the post flag
		// and stores loggedInWithTwitter under "twit".
		if( !QuizTwitter.wantCaptureScreenShot && !wantposttwitterimage && initiateSingleImageCapture && initiateCaptureTimer > 1.0f){
			DebugPrint("Initiate ShowPuzzleCompletedViralShare twitter image share",debugprintType.TWITTER);
			initiateSingleImageCapture = false;
			wantposttwitterimage = true;
			playerdata.loggedInWithTwitter = true;
			QuizLoadSave.SaveIndividualUnityPlayerPrefs("twit");
		}
	}

	/// <summary>
	/// Builds the same layout as ShowPuzzleCompletedViralShare, with the same platform branch for
	/// the stickers. It uses no capture timer.
	/// </summary>
	void ShowDailyPuzzleCompletedViralShare(int xSize, int ySize){
		DoingViralShare = true;
		wantedxSize = xSize;
		float tagsizeY = Screen.height * 0.08f;
		Screen.SetResolution(xSize,ySize,false);

		float wantedSize2 = Screen.height*0.67f;
		GUI.color = colourLevel3;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), uiPics[46]);
		GUI.color = colourNormal;
		GUI.DrawTexture(new Rect(Screen.width*0.8f - wantedSize2/2 + offsetsPosX[1], Screen.height*0.52f - wantedSize2/2 - tagsizeY, wantedSize2, wantedSize2), uiPics[47]);

		GUI.color = colourNormal;

		// The style's font size ends up as TwitterShareFontSize, since that is the last of the
		// three values assigned to it below.
		questionButtonInvisStyle.fontSize = fontSize3;
		questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;


		GUI.color = colourNormal;
		float wantedSize3 = Screen.width*0.3f;
		float wantedSizeY3 = Screen.height*0.35f;

		GUI.color = colourLevel3;


		GUI.color = colourNormal;
		
		
		questionButtonInvisStyle.fontSize = fontSize4_smallest;
		questionButtonInvisStyle.fontSize = TwitterShareFontSize;
		GUI.color = colourNormal;

		float wantedSize = Screen.width*0.73f;
		GUI.Label(new Rect(Screen.width* 0.32f - wantedSize/2,Screen.height*0.54f - wantedSize/2 - tagsizeY, wantedSize,wantedSize), uiPics[39]);

		float wantedSizeX = Screen.width*1f;
		float wantedSizeY = Screen.height*1f;
		

		if(Application.platform == RuntimePlatform.IPhonePlayer){
			GUI.color = colourNormal;
			float wantedSizeX2 = Screen.width*0.5f;
			float wantedSizeY2 = Screen.height*0.21f * 1.25f;
			GUI.DrawTexture(new Rect(Screen.width*0.23f - wantedSizeX2/2, Screen.height*0.86f - wantedSizeY2/2 - tagsizeY, wantedSizeX2, wantedSizeY2), uiPics[12]);

			wantedSizeX = Screen.width*.44f;
			wantedSizeY = Screen.height*0.14f * 1.25f;
			GUI.DrawTexture(new Rect(Screen.width*0.77f - wantedSizeX/2, Screen.height*0.86f - wantedSizeY/2 - tagsizeY, wantedSizeX, wantedSizeY), uiPics[13]);
		}
		else{
			GUI.color = colourNormal;
			float wantedSizeX2 = Screen.width*0.51f;
			float wantedSizeY2 = Screen.height*0.205f;
			GUI.DrawTexture(new Rect(Screen.width*0.26f - wantedSizeX2/2, Screen.height*0.82f - wantedSizeY2/2, wantedSizeX2, wantedSizeY2), uiPics[12]);
			
			wantedSizeX = Screen.width*.42f;
			wantedSizeY = Screen.height*0.14f;
			GUI.DrawTexture(new Rect(Screen.width*0.75f - wantedSizeX/2, Screen.height*0.82f - wantedSizeY/2, wantedSizeX, wantedSizeY), uiPics[13]);
		}

		// With no timer gate, the single image post is requested on the first call where both
		// flags are clear and initiateSingleImageCapture is set. It then records
		// loggedInWithTwitter just as the puzzle version does.
		if( !QuizTwitter.wantCaptureScreenShot && !wantposttwitterimage && initiateSingleImageCapture ){
			DebugPrint("Initiate ShowDailyPuzzleCompletedViralShare twitter image share",debugprintType.TWITTER);
			initiateSingleImageCapture = false;
			wantposttwitterimage = true;
			playerdata.loggedInWithTwitter = true;
			QuizLoadSave.SaveIndividualUnityPlayerPrefs("twit");
		}
	}
	
}
