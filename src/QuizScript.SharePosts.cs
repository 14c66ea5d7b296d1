/*
 * Builds and sends the social shares for the quiz screens, drawing a share card and posting it to
 * Twitter or the device's native share sheet. ShowPuzzleUnlockViralShare draws the card and, once
 * its capture conditions hold, raises wantposttwitterimage; PostCurrentScreenUsingTwitter clears
 * that flag and captures at the width the card stored in wantedxSize. The two native share methods
 * force a resolution, save a screenshot through the saveScreenshotToSDCard coroutine, and pass its
 * path to EtceteraAndroid together with a localised puzzle name.
 */
using UnityEngine;
using Prime31;

public partial class QuizScript : MonoBehaviour {

	private void ShowPuzzleUnlockViralShare (int xSize, int ySize, bool isMultiplayer){
    
    	DebugPrint("Show twitter image",debugprintType.TWITTER);
		twitterTextString = "I'm playing - "+ThisGamesHashtagRelease+" Download and join me!   iPhone "+ViralAddress_Finishpuzzle_Link_TwitteriOS+" Android "+ViralAddress_Finishpuzzle_Link_TwitterAndroid;
		QuizTwitter.SetTwitterTextItems(twitterTextString, string.Empty);
		DoingViralShare = true;

		// Stored for PostCurrentScreenUsingTwitter, which captures the screenshot at this width.
		wantedxSize = xSize;
		float spacingpixels = UnityEngine.Screen.height * 0.08f;
		float particlespacing = 0f;

		// Adds the frame time on every call, so the capture check below waits until the card has
		// been drawn for just over one second in total.
		initiateCaptureTimer += Time.deltaTime;

		Screen.SetResolution(xSize, ySize, false);									//For device independent designers.
		float uibottombuttonsize = UnityEngine.Screen.height * 0.67f;		//relatively!
		float uipixels = UnityEngine.Screen.height * 0.2f;					//relatively!
		float uiwidthadjust = UnityEngine.Screen.width * 0.3f;				//relatively!

		
		
		
		GUI.color = colourLevel3;													
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), uiPics[46]);//big white background
		GUI.color = colourNormal;
		
		questionButtonInvisStyle.alignment = TextAnchor.MiddleCenter;
		GUI.color = colourNormal;
		int articleNum = 0;
		if(!doingDailyPuzzles){																						//Grabbing appropriate text
			// Non-daily text sits at 11 + category * NUM_THEMES + theme; with 20 themes per
			// category, category 2 theme 3 gives 54.
			articleNum = 11 + ((int) currentCategory * QuizData.NUM_THEMES + (int) currentTheme);
		}else{
			articleNum = 0 + (activeDailyPuzzle * 20);
		}
		
		
		float textScale = xSize / 480f;													//Again, for device independence.
		questionButtonInvisStyle.fontSize = (int) (fontSize4_smallest * textScale);



		questionButtonInvisStyle.fontSize = TwitterShareFontSize;

		
		GUI.color = colourNormal;



		float tempsize =  UnityEngine.Screen.width*0.8f;
		// The icon is a square 80% of the screen width, centred horizontally and raised by
		// spacingpixels; on a 480x800 screen that is 384 px wide, x = 240 - 192 = 48, y = 432 -
		// 192 - 64 = 176.
		GUI.DrawTexture(new Rect( UnityEngine.Screen.width*0.5f-tempsize/2f,  UnityEngine.Screen.height*0.54f-tempsize/2-spacingpixels,tempsize,tempsize),uiPics[39]);	//Draw our ragged icon image...don't move it unless you can update it in the editor too. =(

		//Instructions
		float pixelsizewidth = UnityEngine.Screen.width * 1f;
		float pixelsizeheight = UnityEngine.Screen.height * 1f;
		// iPhone places the two instruction images lower (centred at 86% of height) and lifts them
		// by spacingpixels; other platforms centre them at 82% with no lift.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			GUI.color = colourNormal;
			float tempwidth = UnityEngine.Screen.width * 0.5f;
			float tempheight = UnityEngine.Screen.height * 0.21f * 1.25f;
			GUI.DrawTexture (new Rect (UnityEngine.Screen.width * 0.23f - tempwidth / 2, UnityEngine.Screen.height * 0.86f - tempheight / 2 - spacingpixels, tempwidth, tempheight), uiPics [12]);
		
			pixelsizewidth = UnityEngine.Screen.width * 0.44f;
			pixelsizeheight = UnityEngine.Screen.height * 0.14f * 1.25f;
			GUI.DrawTexture (new Rect (UnityEngine.Screen.width * 0.77f - pixelsizewidth / 2, UnityEngine.Screen.height * 0.86f - pixelsizeheight / 2 - spacingpixels, pixelsizewidth, pixelsizeheight), uiPics [13]);
		
		} else {
			GUI.color = colourNormal;
			float tempwidth = UnityEngine.Screen.width * 0.51f;
			float tempheight = UnityEngine.Screen.height * 0.205f;
			GUI.DrawTexture (new Rect (UnityEngine.Screen.width * 0.26f - tempwidth / 2, UnityEngine.Screen.height * 0.82f - tempheight / 2, tempwidth, tempheight), uiPics [12]);
		
			pixelsizewidth = UnityEngine.Screen.width * 0.42f;
			pixelsizeheight = UnityEngine.Screen.height * 0.14f;
			GUI.DrawTexture (new Rect (UnityEngine.Screen.width * 0.75f - pixelsizewidth / 2, UnityEngine.Screen.height * 0.82f - pixelsizeheight / 2, pixelsizewidth, pixelsizeheight), uiPics [13]);
		
		}

		// Fires only once per request: clearing initiateSingleImageCapture and setting
		// wantposttwitterimage both make this condition false on later calls until something
		// resets them.
		if((!QuizTwitter.wantCaptureScreenShot)&&(!wantposttwitterimage)&&(initiateSingleImageCapture)&&(initiateCaptureTimer >1)){		//Check we are standing by to take a new screeny...things happen after you click the 'post to twitter' button.
			
			DebugPrint("Initiate ShowPuzzleCompletedViralShare twitter image share",debugprintType.TWITTER);
			initiateSingleImageCapture = false;
			wantposttwitterimage = true;
			playerdata.loggedInWithTwitter = true;
			// Persists the Twitter login flag just set on playerdata, under the "twit" key.
			QuizLoadSave.SaveIndividualUnityPlayerPrefs("twit");
		}
	}

	private void PostCurrentScreenUsingTwitter () {								//Posts screen to Twitter.

		DoingViralShare = true;
		// Outcome flags are reset before capturing so a result from an earlier post is not read as
		// the result of this one.
		PostedTwitterImage = false;
		TwitterPostSuccessful = false;
		TwitterPostFailed = false;
    	wantposttwitterimage = false;		
    	// On the Windows editor and player no capture is made; the flags stay in their reset
    	// state.
    	if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.WindowsPlayer) {  
    		QuizTwitter.CaptureScreenshotThenPostToTwitter (wantedxSize);
    	} 
    }
    
	private void PostNativeShareHint (int xSize, int ySize) {

    	DoingViralShare = true;
		Screen.SetResolution(xSize, ySize, false);
		
		print("Trying to do postnativesharehint");
		// If the new width has not taken effect and the platform is neither Android nor the
		// Windows editor, the call draws and shares nothing and donePostMessage stays unchanged.
		if ((Screen.width == xSize)||(Application.platform == RuntimePlatform.Android)||(Application.platform == RuntimePlatform.WindowsEditor)) {  //else not working on android atm...	

			donePostMessage = true;
			GUI.color = colourNormal;
		
			// The delegate runs when the coroutine has saved the screenshot, receiving the saved
			// file's path, which is passed as the share's image.
			StartCoroutine (saveScreenshotToSDCard (delegate(string path) {
			
				if(doingDailyPuzzles){
					// Daily puzzle names are read from their daily text.
					int baseTextId = GetDailyTextId(activeDailyPuzzle);
					// The puzzle name is looked up in localisedTextArray by text id and the
					// current language, then wrapped in a request for help with the word.
					EtceteraAndroid.shareWithNativeShareIntent ("iPhone "+ViralAddress_AskForHelp_TwitteriOS+"\nAndroid "+ViralAddress_AskForHelp_TwitterAndroid, "Know "+QuizLanguage.localisedTextArray[baseTextId,(int) QuizLanguage.languageUsed]+" ? - Help me figure out this word!", "Sharing a screenshot and text...", path);
				} else {
					// Same text index as used for the themed puzzle share: 11 plus category times
					// NUM_THEMES plus theme.
					int baseTextId = (11 + ((int) currentCategory * QuizData.NUM_THEMES + (int) currentTheme));
					EtceteraAndroid.shareWithNativeShareIntent ("iPhone "+ViralAddress_AskForHelp_TwitteriOS+"\nAndroid "+ViralAddress_AskForHelp_TwitterAndroid, "Know "+QuizLanguage.localisedTextArray[baseTextId,(int) QuizLanguage.languageUsed]+" ? - Help me figure out this word!", "Sharing a screenshot and text...", path);
		
				}
			}));
			
		}
	}
	
	void PostNativeShareFinishPuzzle (int xSize, int ySize)
	{
		DoingViralShare = true;
		Screen.SetResolution(xSize, ySize, false);
		
		
		DebugPrint("Trying PostNativeShareFinishPuzzle - screen width = "+Screen.width+" wanted = "+xSize,debugprintType.ETCETERA);
		
		// Unlike the hint share, this bypasses the width check on the Windows editor and player
		// rather than on Android.
		if ((Screen.width == xSize) || (Application.platform == RuntimePlatform.WindowsEditor) || (Application.platform == RuntimePlatform.WindowsPlayer)) {  
			donePostMessage = true;
            DebugPrint("Trying etcetera native share",debugprintType.TWITTER);
            
            GUI.color = colourNormal;
			
			
			
			if(doingDailyPuzzles){																//Grabbing math stuffs
				int baseTextId = GetDailyTextId(activeDailyPuzzle);

				int roundedtimer = (int) (dailyPuzzleTimer);
				// Whole minutes come from the truncated timer and seconds from the timer modulo 60
				// rounded to two places: 135.456 gives "- 2m 15.46s", while 42.3 gives "- 42.3s"
				// because 42 / 60 is 0.
				double remainderseconds = System.Math.Round(dailyPuzzleTimer%60,2);

				string timeString = string.Empty;

				if (roundedtimer / 60 == 0){
					timeString = "- "+remainderseconds+"s";
				} else {
					timeString = "- "+((roundedtimer / 60))+"m "+remainderseconds+"s";
				}


				// timeString and baseTextId are computed before the coroutine starts, so the
				// shared time is the timer value when this method ran, not when the screenshot
				// finished saving.
				StartCoroutine (saveScreenshotToSDCard (delegate(string path) {

					EtceteraAndroid.shareWithNativeShareIntent ("TriviaCraft - download and play\niOS "+ViralAddress_Finishpuzzle_Link_TwitteriOS+"\nAndroid "+ViralAddress_Finishpuzzle_Link_TwitterAndroid, "I just completed "+QuizLanguage.localisedTextArray[baseTextId,(int) QuizLanguage.languageUsed]+" - can you beat my time "+timeString,  "Sharing a screenshot and text...", path);
		  
				}));

			}else{
				// Themed puzzles use the same text id formula as the hint share, so the name
				// matches the category and theme being played.
				int baseTextId = (11 + ((int) currentCategory * QuizData.NUM_THEMES + (int) currentTheme));

				StartCoroutine (saveScreenshotToSDCard (delegate(string path) {
					EtceteraAndroid.shareWithNativeShareIntent ("TriviaCraft - download and play\niOS "+ViralAddress_Finishpuzzle_Link_TwitteriOS+"\nAndroid "+ViralAddress_Finishpuzzle_Link_TwitterAndroid, "I'm an expert on "+QuizLanguage.localisedTextArray[baseTextId,(int) QuizLanguage.languageUsed]+" - are you?", "Sharing a screenshot and text...", path);
		  
				}));
			}

		} 
	}
}
