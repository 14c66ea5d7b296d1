/*
 * Startup and setup for the quiz's main MonoBehaviour. AwakeInit sizes the Windows player window,
 * checks that the unlock bit arrays can hold every puzzle, loads saved player data and creates the
 * helper objects. Screen width drives several choices: GetGameResolution picks a texture folder
 * and resolution tier, SetupFontSizes scales base font sizes by width/480, and
 * SetFontSizeBasedOffScreenWidth picks a language font size band. LoadInTextures uses that folder
 * to swap each master GUI style's background, then clones the masters into working and Initial
 * styles. Static helpers grant one-time coin rewards and save each reward flag through
 * QuizLoadSave.
 */
using UnityEngine;
using System.Collections;

public partial class QuizScript : MonoBehaviour {

//sneak achievement 
public static void GiveBragCoins()
{
	// One-time reward of 100 coins: the flag is checked first, then set and saved, so a second
	// call adds nothing. The flag is saved under the key "freeCoinTwitter" rather than under the
	// field's own name.
	if ( !playerdata.freeAchievementBrag)
	{
		GivePlayerCoins(100, QuizLanguage.localisedTextArray[(int)Text.FREECOINSOCIAL, (int)QuizLanguage.languageUsed]);
		playerdata.freeAchievementBrag = true;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("freeCoinTwitter");
	}
}

/// <summary>
/// True once startLoopInteration has reached 5, and for any count above it; false for 0 through 4.
/// </summary>
public static bool hasLoadedTwitterFlags()
{
	if ( startLoopInteration >= 5)
		return true;
	return false;
}

/// <summary>
/// Runs both one-time steps independently: authenticateSuccess is set and saved at most once, and
/// the 100 sign-in coins are granted at most once under their own flag. A player who already
/// authenticated but never got the coins still receives them here.
/// </summary>
public static void GPGSLoggedin()
{
	if (!playerdata.authenticateSuccess)
	{
		playerdata.authenticateSuccess = true;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("authenticateSuccess");
	}
	if ( !playerdata.freeCoinGamecenter)
	{
		GivePlayerCoins(100, QuizLanguage.localisedTextArray[(int)Text.SIGNEDIN, (int)QuizLanguage.languageUsed]);
		playerdata.freeCoinGamecenter = true;
		QuizLoadSave.SaveIndividualUnityPlayerPrefs("freeCoinGamecenter");
	}
	// Runs on every call, including repeat sign-ins, not only the first one.
	ReplaceLocalPlayerNames();
}

/// <summary>
/// GameObject.Find returns null if no active object has this name, so musicObject can be null
/// afterwards.
/// </summary>
void Start () {	
	// Music object
	musicObject = GameObject.Find("AudioSFXListener");
}

/// <summary>
/// Scales a value by nativeResolutionx / 480 and truncates toward zero. For example,
/// 960 / 480 gives a scale of 2, so 10 returns 20. SetupFontSizes assigns nativeResolutionx from
/// Screen.width.
/// </summary>
private static int GetPaddingScalex(int amount)
{
	float paddingscale = nativeResolutionx / 480f;
	return (int)(amount * paddingscale);
}

/// <summary>
/// Same scheme as GetPaddingScalex but against an 800-pixel height: a 1600-pixel nativeResolutiony
/// gives scale 2, so 15 returns 30; 1000 gives 1.25, so 15 returns 18 after truncating 18.75.
/// </summary>
private static int GetPaddingScaley(int amount)
{
	float paddingscale = nativeResolutiony / 800f;
	return (int)(amount * paddingscale);
}

public void playerConnected (string playerId) 
{

}

private void playerDisconnected (string playerId)
{

}

/// <summary>
/// Thresholds on Screen.width: 580 and above is HIGH, 480 to 579 is MED, below 480 is LOW; a width
/// of 540 gives MED and "UIpics/Med/". The LOW branch does not assign dir, so dir keeps whatever
/// value it already held.
/// </summary>
private void GetGameResolution()
{
	SetTimedItem("Quizscript Start\nSet resolution sizes");
	if ( Screen.width >= 580)
	{
		dir = "UIpics/High/";
		QuizScript.resolution = resUsed.HIGH;
	}
	else if (Screen.width >= 480 )
	{
		dir = "UIpics/Med/";
		QuizScript.resolution = resUsed.MED;
	}
	else
	{
		QuizScript.resolution = resUsed.LOW;	
	}
}

 private void DisablePrintsInReleaseVersion()
 {
	// Set unconditionally, so prints are turned off in every build that runs AwakeInit.
	PRINTSON = false;
 }
 
 /// <summary>
 /// Coroutine, so it must be run through StartCoroutine. The LoadedInUITextures flag makes the
 /// loading body run at most once, but the one-second wait at the end happens on every run.
 /// </summary>
 private IEnumerator LoadInTextures()
 {
 	if (LoadedInUITextures == false)
	{
		SetTimedItem("Quizscript Start\nLOAD IN TEXTURES");
		useGUILayout = false;
		
		// Each master's background is replaced by the texture at dir plus its current texture's
		// name, so dir must already hold the folder chosen by GetGameResolution. Resources.Load
		// returns null for a missing path and the cast gives null for a non-texture, which would
		// leave the style without a background. Styles with no background are skipped. Hover
		// reuses the same texture so the button does not change on mouse-over.
		if ( menuCategorySelectButtonMasterStyle.normal.background != null )
		{
			menuCategorySelectButtonMasterStyle.normal.background = Resources.Load(dir+ menuCategorySelectButtonMasterStyle.normal.background.name) as Texture2D;
			menuCategorySelectButtonMasterStyle.hover.background = menuCategorySelectButtonMasterStyle.normal.background;
		}
		if (menuCategorySelectButtonMasterInnerStyle.normal.background != null)
		{
			menuCategorySelectButtonMasterInnerStyle.normal.background = Resources.Load(dir+ menuCategorySelectButtonMasterInnerStyle.normal.background.name) as Texture2D;
			menuCategorySelectButtonMasterInnerStyle.hover.background = menuCategorySelectButtonMasterInnerStyle.normal.background;
		}
		
		if (menuCategorySelectButtonMasterOuterStyle.normal.background != null)
		{
			menuCategorySelectButtonMasterOuterStyle.normal.background = Resources.Load(dir+ menuCategorySelectButtonMasterOuterStyle.normal.background.name) as Texture2D;
			menuCategorySelectButtonMasterOuterStyle.hover.background = menuCategorySelectButtonMasterOuterStyle.normal.background;
		}
		if ( menuQuestionbar1MasterStyle.normal.background != null)
		{
			menuQuestionbar1MasterStyle.normal.background = Resources.Load(dir+ menuQuestionbar1MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar1MasterStyle.hover.background = menuQuestionbar1MasterStyle.normal.background;
		}
		if ( menuQuestionbar2MasterStyle.normal.background != null )
		{
			menuQuestionbar2MasterStyle.normal.background = Resources.Load(dir+ menuQuestionbar2MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar2MasterStyle.hover.background = menuQuestionbar2MasterStyle.normal.background;
		}
		if ( menuQuestionbar3MasterStyle.normal.background != null)
		{
			menuQuestionbar3MasterStyle.normal.background = Resources.Load(dir+ menuQuestionbar3MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar3MasterStyle.hover.background = menuQuestionbar3MasterStyle.normal.background;
		}
		if ( menuQuestionbar4MasterStyle.normal.background != null )
		{
			menuQuestionbar4MasterStyle.normal.background = Resources.Load(dir+ menuQuestionbar4MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar4MasterStyle.hover.background = menuQuestionbar4MasterStyle.normal.background;
		}
		if ( menuQuestionbar5MasterStyle.normal.background != null )
		{
			menuQuestionbar5MasterStyle.normal.background = Resources.Load(dir + menuQuestionbar5MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar5MasterStyle.hover.background = menuQuestionbar5MasterStyle.normal.background;
		}
		if ( menuQuestionbar6MasterStyle.normal.background != null )
		{
			menuQuestionbar6MasterStyle.normal.background = Resources.Load(dir + menuQuestionbar6MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar6MasterStyle.hover.background = menuQuestionbar6MasterStyle.normal.background;
		}
		if ( menuQuestionbar7MasterStyle.normal.background != null )
		{
			menuQuestionbar7MasterStyle.normal.background = Resources.Load(dir + menuQuestionbar7MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar7MasterStyle.hover.background = menuQuestionbar7MasterStyle.normal.background;
		}
		if (menuQuestionbar8MasterStyle.normal.background != null )
		{
			menuQuestionbar8MasterStyle.normal.background = Resources.Load(dir + menuQuestionbar8MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar8MasterStyle.hover.background = menuQuestionbar8MasterStyle.normal.background;
		}
		if ( menuQuestionbar9MasterStyle.normal.background != null )
		{
			menuQuestionbar9MasterStyle.normal.background = Resources.Load(dir + menuQuestionbar9MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar9MasterStyle.hover.background = menuQuestionbar9MasterStyle.normal.background;
		}
		if ( menuQuestionbar10MasterStyle.normal.background != null )
		{
			menuQuestionbar10MasterStyle.normal.background = Resources.Load(dir + menuQuestionbar10MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar10MasterStyle.hover.background = menuQuestionbar10MasterStyle.normal.background;
		}
		if ( menuQuestionbar11MasterStyle.normal.background != null )
		{
			menuQuestionbar11MasterStyle.normal.background = Resources.Load(dir + menuQuestionbar11MasterStyle.normal.background.name) as Texture2D;
			menuQuestionbar11MasterStyle.hover.background = 	menuQuestionbar11MasterStyle.normal.background;
		}
		if ( signInButtonMasterStyle.normal.background != null)
		{
			signInButtonMasterStyle.normal.background = Resources.Load(dir + signInButtonMasterStyle.normal.background.name) as Texture2D;
			signInButtonMasterStyle.hover.background = signInButtonMasterStyle.normal.background;
		}
		if (signInButtoniOSMasterStyle.normal.background != null )
		{
			signInButtoniOSMasterStyle.normal.background = Resources.Load(dir + signInButtoniOSMasterStyle.normal.background.name) as Texture2D;
			signInButtoniOSMasterStyle.hover.background = signInButtoniOSMasterStyle.normal.background;
		}
		
		// clone masters into styles
		editorButtonStyle = new GUIStyle(editorButtonMasterStyle);
		editorButtonStyleInitial = new GUIStyle(editorButtonMasterStyle);
		editorButtonActiveStyle = new GUIStyle(editorButtonActiveMasterStyle);	
		editorButtonActiveStyleInitial = new GUIStyle(editorButtonActiveMasterStyle);	
		editorButtonOddStyle = new GUIStyle(editorButtonOddMasterStyle);
		editorButtonOddStyleInitial = new GUIStyle(editorButtonOddMasterStyle);
		menuCategorySelectButtonStyle = new GUIStyle(menuCategorySelectButtonMasterStyle);
		menuCategorySelectButtonStyleInitial = new GUIStyle(menuCategorySelectButtonMasterStyle);
		menuCategorySelectButtonInnerStyle = new GUIStyle(menuCategorySelectButtonMasterInnerStyle);
		menuCategorySelectButtonInnerStyleInitial = new GUIStyle(menuCategorySelectButtonMasterInnerStyle);
		menuCategorySelectButtonOuterStyle = new GUIStyle(menuCategorySelectButtonMasterOuterStyle);
		menuCategorySelectButtonOuterStyleInitial = new GUIStyle(menuCategorySelectButtonMasterOuterStyle);
		
		menuQuestionbar1Style = new GUIStyle(menuQuestionbar1MasterStyle);
		menuQuestionbar1StyleInitial = new GUIStyle(menuQuestionbar1MasterStyle);
		menuQuestionbar11StyleInitial = new GUIStyle(menuQuestionbar2MasterStyle);
		menuQuestionbar3Style = new GUIStyle(menuQuestionbar3MasterStyle);
		menuQuestionbar3StyleInitial = new GUIStyle(menuQuestionbar3MasterStyle);
		menuQuestionbar4Style = new GUIStyle(menuQuestionbar4MasterStyle);
		menuQuestionbar4StyleInitial =  new GUIStyle(menuQuestionbar4MasterStyle);
		menuQuestionbar5Style = new GUIStyle(menuQuestionbar5MasterStyle);
		menuQuestionbar5StyleInitial = new GUIStyle(menuQuestionbar5MasterStyle);
		menuQuestionbar6Style = new GUIStyle(menuQuestionbar6MasterStyle);
		menuQuestionbar6StyleInitial = new GUIStyle(menuQuestionbar6MasterStyle);
		menuQuestionbar7Style = new GUIStyle(menuQuestionbar7MasterStyle);
		menuQuestionbar7StyleInitial = new GUIStyle(menuQuestionbar7MasterStyle);
		menuQuestionbar8Style = new GUIStyle(menuQuestionbar8MasterStyle);
		menuQuestionbar8StyleInitial = new GUIStyle(menuQuestionbar8MasterStyle);
		menuQuestionbar9Style = new GUIStyle(menuQuestionbar9MasterStyle);
		menuQuestionbar9StyleInitial = new GUIStyle(menuQuestionbar9MasterStyle); 
		menuQuestionbar10Style = new GUIStyle(menuQuestionbar10MasterStyle);
		menuQuestionbar10StyleInitial = new GUIStyle(menuQuestionbar10MasterStyle);
		menuQuestionbar11Style = new GUIStyle(menuQuestionbar11MasterStyle);
		menuQuestionbar11StyleInitial = new GUIStyle(menuQuestionbar11MasterStyle);
		
		signInButtonStyle = new GUIStyle(signInButtonMasterStyle);
		signInButtonStyleInitial = new GUIStyle(signInButtonMasterStyle);
		signInButtoniOSStyle = new GUIStyle(signInButtoniOSMasterStyle);
		signInButtoniOSStyleInitial = new GUIStyle(signInButtoniOSMasterStyle);
		questionButtonInvisStyle = new GUIStyle(questionButtonInvisMasterStyle);
		questionButtonInvisStyleInitial = new GUIStyle(questionButtonInvisMasterStyle);
		// Set only after every style is cloned; a later run then skips straight to the wait.
		LoadedInUITextures = true;
	}
	yield return new WaitForSeconds(1);
 }	

 private void SetupFriendPuzzleCompletionsArray()
 {
	SetTimedItem("Awake\nSetup4D array");
	// The dimensions 10, QuizData.NUM_THEMES, 5 and 3 must match the loop bounds in
	// ResetPuzzlesCompletedByFriends, or its indexing goes out of range.
	Setup4DArray(ref CategoryPuzzleFriendCompletions, 10,QuizData.NUM_THEMES,5,3);
 }

/// <summary>
/// Parents the new object under the object named "MainCamera"; Find returns null when that object
/// is missing, and reading .transform then throws.
/// </summary>
private void CreateQuizEditorObject()
{
	SetTimedItem("Awake\nCreate objects QuizEditor");
	QuizEditorObject = new GameObject();
	QuizEditorObject.transform.parent = GameObject.Find("MainCamera").transform;
	QuizEditorObject.name = "QuizEditorObject";
	QuizEditorObject.AddComponent<QuizEditor>();
}

/// <summary>
/// Built the same way as the QuizEditor object: an empty GameObject parented under "MainCamera",
/// renamed and given its component.
/// </summary>
private void CreateQuizLeaderboardsObject()
{
	SetTimedItem("Awake\nCreate objects QuizLeaderboards");
	
	quizLeaderboardObject = new GameObject();
	quizLeaderboardObject.transform.parent = GameObject.Find("MainCamera").transform;
	quizLeaderboardObject.name = "quizLeaderboardObject";
	quizLeaderboardObject.AddComponent<QuizLeaderboards>();
}

/// <summary>
/// Stores the screen size used by GetPaddingScalex and GetPaddingScaley, then scales each Init font
/// size in place and copies it into the live field. Because the Init fields are overwritten, a
/// second call would scale them again. Example: at width 720 the scale is 1.5, so an Init value of
/// 20 becomes 30.
/// </summary>
private void SetupFontSizes()
{
	nativeResolutionx = Screen.width;
	nativeResolutiony = Screen.height;
	float paddingscaleX = nativeResolutionx/ 480f;
	fontSize1_largestInit = (int)(fontSize1_largestInit * paddingscaleX);
	fontSize1_largest = fontSize1_largestInit;
	fontSize2init = (int)(fontSize2init * paddingscaleX);
	fontSize2 = fontSize2init;
	fontSizeAnswerbuttonsInit  = (int)(fontSizeAnswerbuttonsInit  * paddingscaleX);
	fontSizeAnswerbuttons = fontSizeAnswerbuttonsInit;
	fontSize3init = (int)(fontSize3init * paddingscaleX);
	fontSize3 = fontSize3init;
	fontSizeQuestionsinit = (int)(fontSizeQuestionsinit * paddingscaleX);
	fontSizeQuestions = fontSizeQuestionsinit;
	fontSize4init = (int)(fontSize4init * paddingscaleX);
	fontSize4_smallest = fontSize4init;
	fontSize4multiplayerinit =  (int)(fontSize4multiplayerinit * paddingscaleX);
	fontSize4_multiplayer = fontSize4multiplayerinit;
	fontSize5init = (int)(fontSize5init * paddingscaleX);
	fontSize5_extrasmall  = fontSize5init;
	fontSize4puzzletextinit =  (int) (fontSize4puzzletextinit * paddingscaleX);
	fontSize4puzzletext = fontSize4puzzletextinit;
	fontSizecoinsinit =  (int) (fontSizecoinsinit * paddingscaleX);
	fontSizecoins = fontSizecoinsinit;
	DebugPrint("Setting font size 5 extra small to be " + fontSize5_extrasmall, QuizScript.debugprintType.ETCETERA);
}

/// <summary>
/// Every slot is cleared first so entries from an earlier fill cannot remain between the replayed
/// actions.
/// </summary>
private void InitialiseNewsArray()
{
	for ( int count = 0; count < QuizScript.friendsnewsarray.Length; count++)
	{
		QuizScript.friendsnewsarray[count].name = string.Empty;
		QuizScript.friendsnewsarray[count].lastAction = QuizScript.LastActionType.NONE;
		QuizScript.friendsnewsarray[count].lastActionData = 0;
		QuizScript.friendsnewsarray[count].timestamp = 0;
	}
	// the player's saved actions go back into the news, oldest first so the newest ends on top,
	// with the text they were saved with; the name is set at sign-in
	for (int count = QuizScript.lastActionArray.Length - 1; count >= 0; count--)
	{
		// Slots holding NONE are empty and are not added to the news.
		if (QuizScript.lastActionArray[count].lastAction != QuizScript.LastActionType.NONE)
		{
			QuizScript.AddActionToNews("LOCALPLAYER", QuizScript.lastActionArray[count].lastAction, QuizScript.lastActionArray[count].lastActionData, QuizScript.lastActionArray[count].timeStamp,
				QuizScript.lastActionArray[count].lastActionDesc, playerdata.badge, 0);
		}
	}
}

/// <summary>
/// Writes -1 into every cell of the 10 by NUM_THEMES by 5 by 3 array built in
/// SetupFriendPuzzleCompletionsArray. With NUM_THEMES of 12 that is 10*12*5*3 = 1800 cells. The
/// array must be set up before this runs.
/// </summary>
private void ResetPuzzlesCompletedByFriends()
{
	for(int category = 0; category < 10; category ++)
	{
		for( int tweetorcomp = 0; tweetorcomp < QuizData.NUM_THEMES; tweetorcomp ++)
		{
			for ( int levelpacount = 0; levelpacount < 5; levelpacount++)
			{
				for ( int themecount = 0; themecount < 3; themecount ++)
				{
					QuizScript.CategoryPuzzleFriendCompletions[category][tweetorcomp][levelpacount][themecount] = -1;
				}
			}
		}
	}
}

/// <summary>
/// Only records a timing label; no data is loaded in this method.
/// </summary>
private void TimeLoadPuzzleAndPlayerData()
{
	SetTimedItem("Quizscript Start\nLoadUnityPuzzleAndPlayerData");
}

/// <summary>
/// Order matters here: the capacity checks throw before any profile or save data is touched, the
/// profile is initialised before saved data is loaded, and wordEditorActivated is read only after
/// that load. Both Find calls need objects with those exact names.
/// </summary>
private void AwakeInit()
{
	SetTimedItem("Awake\nInit");
	// A value of -1 leaves the frame rate at the platform's default.
	Application.targetFrameRate = -1;
	particleinstance = new GameObject();
	particleinstance.name = "particleinstance";
	particlecamera = GameObject.Find("3DGUICamera").GetComponent<Camera>();

	DisablePrintsInReleaseVersion();
		
	// Fixed at 9, so on the Windows player only the last case of the switch runs.
	int screenRes = 9;
	
	if ( Application.platform == RuntimePlatform.WindowsPlayer)
	{
		switch ( screenRes)
		{
			case 0:
				Screen.SetResolution(480,800, false);
				break;
			case 1:
				Screen.SetResolution(320,480, false);
				break;
			case 2:
				Screen.SetResolution(640,960, false);
				break;
			case 3:
				Screen.SetResolution(640,1136, false);
				break;
			case 4:
				Screen.SetResolution(750,1334, false);
				break;
			case 5:
				Screen.SetResolution(1080,1920, false);
				break;
			
			case 6:
				Screen.SetResolution(768,1024, false);
				break;
			case 7:
				Screen.SetResolution (1536, 2048,false);
				break;
			case 8:
				Screen.SetResolution(1242,2208,true);
				break;
			case 9:
				Screen.SetResolution(1800,2532, true);
				break;
		}
	}
	// Capacity in bits is Length * 8 bytes * 8 bits; an array of 4 longs holds 256. Startup stops
	// with an exception when the daily puzzle count exceeds that.
	if (QuizLanguage.NUMDAILYPUZZLES > (dailyPuzzleUnlockedBitArray.Length*sizeof(long)*8) )
	{
		print ("QuizLanguage.NUMDAILYPUZZLES = " + QuizLanguage.NUMDAILYPUZZLES + " unlocked size = " + (dailyPuzzleUnlockedBitArray.Length*sizeof(long)*8));
		throw new System.Exception();
	}
	
	int normalPuzzleCount = 800;
	// This check counts twice the bit total: an array of 7 longs gives 7*64*2 = 896, which covers
	// the 800 puzzles, while 6 longs give 768 and throw.
	if (normalPuzzleCount > (normalPuzzleUnlockedBitArray.Length*sizeof(long)*8 *2 ))
	{
		print ("NORMALPUZZLES = " + normalPuzzleCount + " unlocked size = " + (normalPuzzleUnlockedBitArray.Length*sizeof(long)*8 *2));
		throw new System.Exception();
	}
	InitialisePlayerProfile();
	
	QuizLoadSave.LoadInitialUnityPlayerData();
	if ( wordEditorActivated == true)
	{
		Screen.SetResolution(1024,800,false);
	}
	if (Application.platform == RuntimePlatform.Android ||  
			Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.WindowsPlayer)
	{
		LOADFROMEDITOR = false;
	}
	// The helper objects are created only after the saved data has been loaded.
	CreateQuizLanguageObject();
	CreateStorekitCustomEventListenerObject();
	CreateGeneralIAPObject();
	CreateQuizProfileObject();
	CreateGameCenterGPGSObject();
	SetMenuStyles();
	
	CreateGoogleIABCustomEventListener();
	SetTimedItem("Awake\nEnd");
}
private void StartInit()
{

}

/// <summary>
/// Both branches add the same "NEW TIER" news item; they differ only in the timestamp. When
/// newsLastTierChecked equals TIER_11 it carries the current time, otherwise it carries the fixed
/// value 1.
/// </summary>
private void NewsAddNewTierReleased()
{
	double result = GetCurrentTimeAsTimeStamp();
	if ( PlayerData.newsLastTierChecked == QuizData.Theme.TIER_11 )
	{
		AddActionSystem(LastActionType.Special, 0, result,"NEW TIER", QuizData.Theme.TIER_11 + " has been released", 1);
	}
	else
	{
		AddActionSystem(LastActionType.Special, 0, 1, "NEW TIER", QuizData.Theme.TIER_11 + " has been released", 1);
		
	}
}

/// <summary>
/// Traced through the branches: widths up to 340 get Small, and widths from 341 to 600 always get
/// Med. Above 600 the result is Med when the width is at most baseXResolution, and Large otherwise.
/// For example, 320 gives Small, 500 gives Med and 1200 gives Large (assuming baseXResolution is
/// below 1200).
/// </summary>
private void SetFontSizeBasedOffScreenWidth()
{
	if ( Screen.width <= 340 )
	{
		QuizLanguage.fontSizeUsed = QuizLanguage.FontSizes.Small;
	}
	else if ( Screen.width <= baseXResolution)
	{
		QuizLanguage.fontSizeUsed =  QuizLanguage.FontSizes.Med;
	}
	else if ( Screen.width <= 600)
	{
		QuizLanguage.fontSizeUsed =  QuizLanguage.FontSizes.Med;
	}
	else if ( Screen.width <= baseyResolution)
	{
		QuizLanguage.fontSizeUsed =  QuizLanguage.FontSizes.Large;
	}
	else if ( Screen.width <= 1000)
	{
		QuizLanguage.fontSizeUsed =  QuizLanguage.FontSizes.Large;
	}
	else
	{
		QuizLanguage.fontSizeUsed =  QuizLanguage.FontSizes.Large;
	}
}

}
