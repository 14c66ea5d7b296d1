/*
 * Declares the shared state of a Unity MonoBehaviour whose logic lives in other partial files.
 * That state is compile-time constants, a large set of static fields that every QuizScript
 * component and every partial part reads and writes, and public instance fields that Unity fills
 * from the inspector: textures, audio clips, GUIStyles and particle prefabs. Static fields are
 * never serialized and keep their values across scene loads, while inspector fields belong to one
 * component; many inspector members have a static counterpart with a related name. Static
 * initializers run in textual order on first use of the type, calling ColorFromHTML,
 * CategoryBadges and Puzzle.GetDailyThemeTitleandKey, so an exception from any of them fails the
 * whole type's initialization.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.IO;
using AssemblyCSharp;
using UnityEngine.Advertisements;

public partial class QuizScript : MonoBehaviour 
{
	/// <summary>
	/// These are public const, so any other assembly that reads them compiles the value in and must
	/// be rebuilt to see a change. 1.48f is not exactly representable in binary floating point, so
	/// an equality test only holds against a value produced from the same float literal.
	/// </summary>
	public const float VERSION_ANDROID = 1.48f;
	public const float VERSION_iOS = 1.48f;
	private const float LOGIN_TIMEOUT_TIME = 30f;
	/// <summary>
	/// The bool switches declared as const cannot be toggled at run time or from the inspector;
	/// changing one needs a rebuild, and a branch guarded by a false const is never taken.
	/// </summary>
	public const bool RELEASE_VERSION = true;
	public const bool RELEASE_HASHTAGS = true;
	private const bool ALWAYS_DO_MULTI_REWARD = false;
	private const bool WRITEVERSIONNUMBER = true;
	private const bool SHOW_ADS_DEBUG = false;
	private const bool GAME_SERVICES_LOGGING_ENABLED = false;
	private const bool TAPJOY_LOGGING_ENABLED = false;
	private const int TWEETBOT_MAX_TWEETS = 10;
	public const bool DEBUGON = true;
	/// <summary>
	/// MAX_TITLE_NEWS sets the length of TitleNews and MAX_BADGE_NEWS sets the length of BadgeNews
	/// further down, so raising either grows that array; valid indices run from 0 to the value
	/// minus one.
	/// </summary>
	public const int MAX_TITLE_NEWS = 10;
	public const int MAX_BADGE_NEWS = 10;
	private const int TUTORIAL_COIN_BONUS = 500;
	/// <summary>
	/// Sets the length of buttonScaleTimer, giving indices 0 to 29; buttonScaleToUse is a plain int
	/// with no bound of its own, so it must stay inside that range.
	/// </summary>
	private const int NUMOFFSETS = 30;
	private const int DO_REWARD_CHEST_NOAD_CHANCE = 50;
	public const bool MANUAL_LANGUAGE_ENABLED = true;
	private const float TRANSITIONSPEED = 5f;
	public const bool DOSTATSRESET = false;
	/// <summary>
	/// MINUIPOS is the more negative bound: -10 is below -0.05, so a value clamped between them
	/// lies in the range from -10 to -0.05, a span of 9.95. Swapping the two in a clamp call would
	/// invert that range.
	/// </summary>
	private const float MAXUIPOS = -0.05f;
	private const float MINUIPOS = -10f;
	private const float MUSIC_RESTART_TIME = 600f;
	private const int HINTCOST = 80;
	/// <summary>
	/// A 480 by 800 base has a width to height ratio of 0.6; a 1080 by 1800 screen has the same
	/// ratio and is 2.25 times larger on each axis, while other ratios scale the two axes by
	/// different factors.
	/// </summary>
	private const int baseXResolution = 480;
	private const int baseyResolution = 800;
	/// <summary>
	/// Negative, so it can never equal a valid zero-based index or a count.
	/// </summary>
	public const int SETUPNEWCHALLANGE = -1;
	/// <summary>
	/// These repeat the base resolution values as floats but are separate constants, so editing
	/// baseXResolution or baseyResolution does not change them.
	/// </summary>
	private const float PARTICLE_WIDTH = 480f;
	private const float PARTICLE_HEIGHT = 800f;
	/// <summary>
	/// Equal to the literal 30 used for the main news arrays below, but not tied to them; changing
	/// this constant leaves those array lengths as they are.
	/// </summary>
	private const int MAX_NOTIFICATIONS = 30;
	private const int PUSH_NOTIFICATION_TIME = 86400;
	/// <summary>
	/// MAX_SEED_ATTEMPTS is ten times NUMSEEDS_TO_FIND, so there are on average ten attempts for
	/// each seed to be found.
	/// </summary>
	private const int NUMSEEDS_TO_FIND = 30;
	private const int MAX_SEED_ATTEMPTS = 300;
	private const int STARTING_RANDOM_SEED = 1001;
	private const int APP_RATING_LEVEL = 10;

	/// <summary>
	/// Static, so one reference is shared by every QuizScript component in the session. If the
	/// component it points to is destroyed, the field still holds the object, but Unity's
	/// overloaded equality makes it compare equal to null.
	/// </summary>
	private static QuizScript instance = null;
	
	private static int currentThemePage;
	
	/// <summary>
	/// Unlike the consts above, these static switches can change at run time, but static fields are
	/// not serialized, so none of them appears in the inspector or survives a restart.
	/// </summary>
	private static bool LOADFROMEDITOR = false;
	
	private static bool ALWAYS_DO_THEME_COMPLETE = false; 

	private static bool FPS_TIMER_ON = true;
	
	private static bool PARTICLES_ON = true; 

	private static bool ENABLE_FLURRY = true;

	private static bool TWEET_AUTOBOT_ON = false;

	private static bool TWEET_AUTOBOT_IS_ACTIVE = false;

	private static bool DISABLE_IOS_PURCHASES = false;	
	
	private static bool DISABLE_TAPJOY_OFFERWALL = false;	
		
	private static bool FORCE_SIGN_IN = false;
		
	private static bool TWEET_FOR_UNLOCK_ENABLED = false; 
	
	private static bool TWEET_FOR_UNLOCK_ALWAYS_DO = false;
	
	private static bool PRINTSON = true;
	
	/// <summary>
	/// Both version-message flags start false; a message sequence that is running and one that has
	/// finished are tracked as separate flags.
	/// </summary>
	private static bool doneVersionMessage = false;
	
	private static bool doingVersionMessage = false;
	
	private static bool doShowVersionDebug = false;
 	
	/// <summary>
	/// Starts at zero and, being static, keeps whatever was last written to it across scene loads
	/// within the same run.
	/// </summary>
	private static float bootupTime = 0;
	
	private static int startLoopInteration = 0;
	
	/// <summary>
	/// A public instance field of a MonoBehaviour, so Unity serializes it and the inspector assigns
	/// it; it stays null if no texture is set.
	/// </summary>
	public Texture2D promorecruitimage;
	
	private static bool drawTempBackdrop = false;
	
	private static bool donecoinreward = false;
		
	/// <summary>
	/// Only declared, not allocated, so it is null until a length is assigned and indexing it
	/// before then throws NullReferenceException.
	/// </summary>
	private static string[] puzzleHeading;
		
	/// <summary>
	/// lettersSplits, lettersSelected, lettersSelectedTimer and lettersHintHighlight all have 20
	/// slots, so one index names the same letter slot in each; resizing one alone would leave the
	/// others out of step.
	/// </summary>
	private static string[] lettersSplits = new string[20];
		
	private static bool[] lettersSelected = new bool[20];
	
	private static float[] lettersSelectedTimer = new float[20];
	
	private static bool[] lettersHintHighlight = new bool[20];
	
	/// <summary>
	/// A private counter that starts at 0.
	/// </summary>
	private static int currentHintsInARow = 0;
	
	/// <summary>
	/// Public and static, so any class can read or reset this counter.
	/// </summary>
	public static int puzzleGenCounter = 0;
	
	private static NewsStruct tempnewsStruct;
	
	/// <summary>
	/// The temporary letter copies keep the same 20-slot length as the letter arrays above, so a
	/// slot-by-slot copy between them never goes out of range.
	/// </summary>
	private static string[] templettersSplits = new string[20];

	/// <summary>
	/// The answer and question arrays from here down to questions hold 10 slots each, one per
	/// question index 0 to 9.
	/// </summary>
	private static string[] wordAnswerWithSpaces = new string[10];

	private static string[] wordAnswerNoSpaces = new string[10];
	
	private static bool[] templettersSelected = new bool[20];
	
	private static string[] questionUsed = new string[10];

	private static int[] questions = new int[10];

	/// <summary>
	/// Null until assigned, as are lastVisibleAnswer and currentAnswerList below; string operations
	/// on them before then throw NullReferenceException.
	/// </summary>
	private static string currentAnswer;

	private static string lastVisibleAnswer;

	private static List<int> currentAnswerList;

	/// <summary>
	/// Float timers in this file start at 0 unless an initializer says otherwise.
	/// </summary>
	private static float correctAnswerTimer = 0.0f;

	private static float hintTutorialTime = 0.0f;

	private static int correctAnswerCurrent;

	private static bool puzzleCompleted;
	
	private static string tempAnswerCountString;
	
	private static bool doFriendsLevelLeaderboard;
	
	private static bool doFriendsDailyLeaderboard;
	
	/// <summary>
	/// Both sign-in flags are public static and start false, so any class can enable them at run
	/// time.
	/// </summary>
	public static bool TwitterCanSignIn = false;

	public static bool FacebookCanSignIn = false;

	private static bool paused;
	
	private static bool resumedFromPause;

	private static bool lastPause;
	
	/// <summary>
	/// The do flags and the done flags below them pair by suffix: Friend, Me and System. All six
	/// start false.
	/// </summary>
	private static bool doNewsFriend;
	private static bool doNewsMe;
	private static bool doNewsSystem;
	
	private static bool doneNewsFriend;
	private static bool doneNewsMe;
	private static bool doneNewsSystem;
	
	/// <summary>
	/// A DateTime field defaults to DateTime.MinValue, so until it is set, a duration measured from
	/// it is very large rather than zero.
	/// </summary>
	private static DateTime pausedTime;
	private static float timeSincePaused;
	
	private static float tutorialTimer;
	
	/// <summary>
	/// Both pairs of timer and direction fields start at 0. A timer advanced by its direction
	/// multiplied by elapsed time stays at 0 until a direction is given.
	/// </summary>
	private static float newsButtonTimer;
	private static float newsButtonDirection;
	
	private static float newsButtonTimer2;
	private static float newsButtonDirection2;
	
	private static float clearAllTimer;
	
	private static int progressBarCounter;
	
	/// <summary>
	/// Starts false; as a static it stays set for the rest of the session once set, including
	/// across scene loads.
	/// </summary>
	private static bool initMultiplayerPuzzleSeeds;
	
	// flags to do with navigating the quiz
	private static bool gamePaused;

	// file name variables
	private static string dir = "";

	// word editor
	private static bool wordEditorActivated = false;
	
	/// <summary>
	/// A private instance field, not static, so each QuizScript component has its own copy, unlike
	/// most of the state here.
	/// </summary>
	private bool renderParticleCamera;

		// calibration stuff

	private static bool particleCalibration = false;
	
	/// <summary>
	/// Starts at zero, like the particle cycle index below it.
	/// </summary>
	private static float particleCalibrationTimer = 0.0f;
	
	private static int particleCycle = 0;
	
	// local generation per cat
	
	// global flags for initalisation of puzzles
	private static bool doneAutoBotNormalPuzzles = false;
	/// <summary>
	/// The autobot completion flags all start false; AutoBot is public, so other classes can switch
	/// the autobot on.
	/// </summary>
	private static bool doneAutoBotDailyPuzzles = false;
	private static bool doneAutobotMultiplayerPuzzles = false;
	private static bool doneAutobotmultigeninit = false;
	public static bool AutoBot = false;
	/// <summary>
	/// C# is case sensitive, so this AutoBotTimer and autoBotTimer further down are two separate
	/// fields that differ only in the case of their first letter.
	/// </summary>
	private static float AutoBotTimer = 0.0f;

	// autobot full puzzle checker
	// -----------------------------
	public static autoBotState currentAutoBotState; 
	
	
	// for debug tracking..
	private static int AutoBotCat;
	/// <summary>
	/// The current and previous autobot category, theme and puzzle are plain ints that start at 0.
	/// </summary>
	private static int AutoBotTHeme;
	private static int AutoBotPuzzle;
	
	// for debug prints..
	private static bool dopuzzleprint = false;
	private static QuizLanguage.Language autobotlanguage;
	
	// previous values for printing
	private static int AutoBotPreCat;
	private static int AutoBotPreTheme;
	private static int AutoBotPrePuzzle;
	
	// for daily puzzles
	private static int AutoBotDailyPuzzle;
	
	// languages
	// English only: InitQuizLanguage sends every language past MAXLANGUAGE (English) back to English.
	private static QuizLanguage.Language[] AutoBotLanguages = new QuizLanguage.Language[1];
	/// <summary>
	/// AutoBotLanguages has a single slot, so 0 is the only index this counter can use against it
	/// without going out of range.
	/// </summary>
	private static int AutoBotLanguageCounter;

	// autobot badge checker
	// -----------------------------
	private static bool doAutoBotTImer = false;
	/// <summary>
	/// Distinct from AutoBotTimer above despite the near-identical name; autoBotSeed starts at 0.
	/// </summary>
	private static float autoBotTimer = 0.0f;
	private static int autoBotSeed = 0;

	// tweeting
	// -----------------------------
	private static int tweetAmount = 0;
	/// <summary>
	/// tweetAmount is an int counter, while both tweet timers are floats starting at 0.
	/// </summary>
	private static float tweetTimer = 0;
	private static float tweetUpdateTimer = 0;
	
	/// <summary>
	/// The tweet category and theme start at GEOGRAPHY_1 and TIER_1 rather than at the enums' zero
	/// values.
	/// </summary>
	private static QuizData.Category tweetCategory = QuizData.Category.GEOGRAPHY_1;
	private static QuizData.Theme tweetTheme = QuizData.Theme.TIER_1;
	
	private static bool TweetDoManualTweet;
	
	/// <summary>
	/// Both random lists have 20 slots, so an index shared between them must stay in the range 0 to
	/// 19; TWEETBOT_MAX_TWEETS is 10, which is below that length.
	/// </summary>
	private static QuizData.Category[] TweetRandomCategoryList = new QuizData.Category[20];
	private static QuizData.Theme[] TweetRandomThemeList = new QuizData.Theme[20];
	private static int TweetRandomCounter;
	
	// tweetbot states
	
	private static tweetBotState tweetState;

	/// <summary>
	/// The three button flags and donePostMessage all start false; twitterTextString starts as an
	/// empty string rather than null.
	/// </summary>
	private static bool Tweet_Button_1_Pressed = false;
	private static bool Tweet_Button_2_Pressed = false;
	private static bool Tweet_Button_3_Pressed = false; 

	private static string twitterTextString = "";
	private static bool donePostMessage = false;
		
	// badge machine 1
	
	private static badgeMachineSubState badgemachinestate  = badgeMachineSubState.NORMAL;
	/// <summary>
	/// The badge roll, pause and machine timers and the timer limit are floats that start at 0.
	/// </summary>
	private static float badgeRollTimer = 0;
	private static float badgePauseTimer = 0;
	
	private static float badgeMachineTimer = 0;
	private static float badgeMachineTimerLimit = 0;
	
	/// <summary>
	/// Both badge-machine done flags start false.
	/// </summary>
	private static bool doneGiveBadge = false;
	private static bool doneBadgeBing = false;

	// the five rollers UpdateBadgeMachineIcons shifts
	private static Badges[] badgeMachineRollers = new Badges[5];

	// adcolony

	private static float adcolonyTimer;
	
	// android stuff
	
	private static bool backButtonPressed = false;

	private static bool endingFlurrySession = false;

	// the games cash display

	private static string coinstring = "0";
	
	// Different game states
	// ------------------------
	public static NewQuizState currentQuizState;	
	/// <summary>
	/// Until assigned, these state fields hold the enum value 0, whether or not NewQuizState names
	/// a member with that value.
	/// </summary>
	public static NewQuizState wantedQuizState;
	private static NewQuizState overrideQuizState;	
	private static NewQuizState returnFromPurchaseQuizState;	
	
	// state checking for showing progress bar
	private static bool canIShowProgressBar;
	
	// state checking for authenticating
	private static authenticateSubstate currentAuthenticateState = authenticateSubstate.INIT;	
	/// <summary>
	/// The current and wanted authenticate states both start at INIT, so they compare equal at
	/// startup.
	/// </summary>
	private static authenticateSubstate wantedAuthenticateState = authenticateSubstate.INIT;	
	
	// various flags for playerdatastruct data
	private static bool showUnlockPuzzleDialog  = false;
	
	/// <summary>
	/// Starts at 0, which is also a valid puzzle index, so 0 alone cannot tell that no puzzle needs
	/// unlocking.
	/// </summary>
	private static int puzzleNeedingUnlock = 0;
	
	// various flags for TITLES
	// ----------------------------------
	
	// get titles to unlock
	private static List<QuizData.Titles> TitlesUnlocked;
	
	/// <summary>
	/// Starts at 0 and is not clamped here; its valid range depends on how many title pages exist.
	/// </summary>
	private static int currentTitlePage;
	
	// TITLES NEWS
	// ----------------------------------
	public static int mainNewsCounter = 0;
	
	/// <summary>
	/// The four main news arrays have 30 slots each and are indexed in parallel. mainnewsarraysort
	/// starts with every entry 0 and mainnewsarrayused with every entry false.
	/// </summary>
	public static NewsStruct[] mainnewsarray = new NewsStruct[30];
	public static NewsStruct[] tempmainnewsarray = new NewsStruct[30];
	public static int[] mainnewsarraysort = new int[30];
	public static bool[] mainnewsarrayused = new bool[30];
	
	/// <summary>
	/// Public and static, so other classes can read and change the current news position.
	/// </summary>
	public static int currentNewsCounter = 0;
	
	/// <summary>
	/// The friend news and other news arrays have 10 slots each, separate from the 30-slot main
	/// news arrays.
	/// </summary>
	public static NewsStruct[] friendsnewsarray = new NewsStruct[10];
	public static NewsStruct[] othernewsarray = new NewsStruct[10];
	
	/// <summary>
	/// One font size for each of the 10 question slots, with a flag that starts false.
	/// </summary>
	private static int[] questionFontSize = new int[10];
	private static bool doneQuestionFontSizeSetup;
	
	/// <summary>
	/// Both load markers are public static, so other classes can poll them; the counter starts at
	/// 0.
	/// </summary>
	public static bool doneLoadUnityPuzzleAndPlayerData = false;
	
	public static int doneLoadUnityPuzzleAndPlayerDataCounter = 0;
	
	private static float exitTimer;
	/// <summary>
	/// Sized by NUMOFFSETS, so indices run from 0 to 29; every element starts at 0.
	/// </summary>
	private static float[] buttonScaleTimer = new float[NUMOFFSETS];
	private static float buttonScaleTimerDirection;
	private static int buttonScaleToUse;
	private static float delayTime;
	private static float optionTimer;
	private static authenticateFailReason authenticateFailWhy;
	private static bool CompletedTutorialThisBootup;
	private static NewQuizState lastQuizState;
	private static bool themeCompleted;
	private static bool doneShareScreen;
	private static bool doMultiplayerAward;
	public static bool doingDailyPuzzles;
	private static bool doneRewardsGiven;
	private static bool doneRewardsGiven2;
	private static bool doneRewardsParticle1;
	private static bool doneRewardsParticle2;
	private static bool doneRewardsParticle3;
	private static bool doneRewardsParticleBadges;
	private static float dailyPuzzleTimer;
	private static bool wantSavePlayerData;
	private static float wantSavePlayerDateTimer;
	private static bool watchingvideoforbonusrewards;
	private static float rewardTimer;
	private static float rewardDisplayTimer;
	private static float fireworktime;
	private static float rewardChestTimer;
	private static float twitterWaitTimer;
	private static float xpGivenOut;
	private static float garbageCollectTimer;
	private static float frameRateTime;
	private static float stayIn30fpsTimer;
	private static float forceAFrameRateChange;
	private static int xpReward;
	private static int coinsReward;
	private static int badgeTokens;
	private static int watchvideocoinsreward;
	/// <summary>
	/// The current category, theme and puzzle are public static, so any class can change which
	/// puzzle is current; the two enums start at their zero values.
	/// </summary>
	public static QuizData.Category currentCategory;
	public static QuizData.Theme currentTheme;
	public static int currentPuzzle;
	public static bool multigeneratedpuzzle;
	private static bool doneLetterSelectedCheck;
	public static bool multistartgeneratingpuzzle;
	public static bool multisetuppuzzle;
	private static QuizData.Category multiLeaderboardCategory;
	private static float matchmakingDisplayTimer;
	private static int currentHintWanted;
	public static int currentWeek;
	public static int maxWeek;
	public static int todaysDailyPuzzle;
	private static int currentDailyRewardDay;
	public static int activeDailyPuzzle;
	public static int wantedLeaderboardUpdate;
	/// <summary>
	/// Unsigned 64-bit, so it cannot hold a negative score: an unchecked cast of the int -1 to
	/// ulong gives 18446744073709551615.
	/// </summary>
	public static ulong wantSingleLeaderboardValue;
	/// <summary>
	/// 64 slots, indices 0 to 63. currentTimedItem and timerpage start at 0.
	/// </summary>
	private static TimedItem[] timers = new TimedItem[64];
	private static int currentTimedItem;
	private static int timerpage;
	/// <summary>
	/// Public, starts false.
	/// </summary>
	public static bool ReadyToGetTodaysDate;
	
	/// <summary>
	/// Each news list is sized by its MAX constant, so the title list and the badge list can be
	/// resized independently.
	/// </summary>
	private static QuizData.Titles[] TitleNews = new QuizData.Titles[MAX_TITLE_NEWS];
	
	private static Badges[] BadgeNews = new Badges[MAX_BADGE_NEWS];

	// this is used to store friend puzzle completion - but only read when leaderboard shows
	// they have given a score > 0, which means it was completed
	public static int[][][][] CategoryPuzzleFriendCompletions = null;
	
	// timers for slowing down multiple clicks that go to webpages..
	private static float newTimer = 0.0f;
	
	// title for leaderboards
	private static string leaderboardTitleName = "";
	
	// restoring purchases
	private static float restorePurchaseTimer = 0.0f;

	// font size for the question text - biggest size
	
	private static int fontSize1_largestInit;
	/// <summary>
	/// Each font size comes as a pair of an init value and a working value; both start at 0 until
	/// assigned.
	/// </summary>
	private static int fontSize1_largest;
	
	// question fonts to use, as defined in InitFontStyles
	private static int fontSize2init;
	/// <summary>
	/// Same init and working pair for the question fonts.
	/// </summary>
	private static int fontSize2;
	
	// answer buttons
	private static int fontSizeAnswerbuttonsInit;
	/// <summary>
	/// Same pair for the answer buttons; both start at 0.
	/// </summary>
	private static int fontSizeAnswerbuttons;
	
	// font size for the anagram sprite text
	private static int fontSize3init;
	/// <summary>
	/// Same pair for the anagram sprite text.
	/// </summary>
	private static int fontSize3;
	
	// font size for the question text - anything smaller than the min we need to start cutting chacrachters off
	
	private static int fontSizeQuestionsinit;
	/// <summary>
	/// Same pair for question text; 0 until assigned.
	/// </summary>
	private static int fontSizeQuestions;
	
	// font size of achievements text
	private static int fontSizeAchievements;
	
	// font size of achievements text
	private static int fontSize4_achievements;
	
	private static int fontSize4init;
	/// <summary>
	/// fontSize4init and fontSize4_smallest start at 0, as does fontSizeAchievements above them.
	/// </summary>
	private static int fontSize4_smallest;
	
	// font size of multiplayer text
	private static int fontSize4multiplayerinit;
	/// <summary>
	/// Multiplayer text size pair, 0 until set.
	/// </summary>
	private static int fontSize4_multiplayer;
	
	// extra small font
	private static int fontSize5init;
	/// <summary>
	/// Extra small pair, 0 until set.
	/// </summary>
	private static int fontSize5_extrasmall;
	
	// font size for the puzzle text - smallest size
	private static int fontSize4puzzletextinit;
	/// <summary>
	/// Puzzle text pair, 0 until set.
	/// </summary>
	private static int fontSize4puzzletext; 
	
	// coins text on start screen
	private static int fontSizecoinsinit;
	/// <summary>
	/// Coins text pair, 0 until set.
	/// </summary>
	private static int fontSizecoins;
	
	// offsets for the hints
	
	
	
	// back button on android - exit app
	
	// should we post to twitter?
	
	private static bool doTwitterBrag;
	
	// should we post to facebook?
	
	private static bool doFacebookBrag;
	
	// currently posting a facebook image
	private static bool postingFacebookImage = false;
	
	// have we done the twitter stuff once?
	
	private static bool doneTwitterBrag;
	
	// have we done the facebook stuff once?
	
	private static bool doneFacebookBrag;
	
	// sort flag for adding points in multi
	
	private static bool addedMultiPoints;
	
	// flag for multiplayer levelling to sound on puzzle complete
	
	private static bool playerHasMultiLevelled;
	
	// flag for displaying faiing to multi level
	
	private static bool showHasFailedToMultiLevel;
	
	// done challenge count
	
	private static bool doneChallengeCheck;
	
	// rounds left temp holder
	
	private static int tempRoundsLeft;
	
	// current points
	private static int tempPoints;
	
	// reward offer
	// ----------------------
	private static bool canDoRewardChest = false;
	
	// firework sequence
	private static bool doneFireworkSFX;
	/// <summary>
	/// Starts false, like doneFireworkSFX above it.
	/// </summary>
	private static bool stopFireworkSFX;
	
	// countdown time
	private static float multiSoundCountdownTime;
	
	// multi difficulty timer
	private static float difficultyTimer;

	// for onguiloop loaded in data
	private static bool loadedMultiData1;
	/// <summary>
	/// Both multiplayer load flags start false.
	/// </summary>
	private static bool loadedMultiData2;
	
	/// <summary>
	/// 64 public static texture slots, indices 0 to 63, each null until assigned.
	/// </summary>
	public static Texture2D[] uiPics = new Texture2D[64]; 
	
	/// <summary>
	/// Starts at -1, a value no count of pictures can take.
	/// </summary>
	public static int MAXBADGEPICSUSED = -1; 	
	
	// percentage number display number
	private static float percentpictimer;
	/// <summary>
	/// The percent picture counter starts at 0, as does the timer above it.
	/// </summary>
	private static int percentpiccounter;
	
	// guest timer
	private static float guesttimer;
	
	// badges viewer timer
	private static float badgeFrontTimer;
	
	/// <summary>
	/// Starts on page 0.
	/// </summary>
	private static int currentBadgePage = 0;
	
	/// <summary>
	/// Starts at BADGE_INITITAL rather than at the enum's zero value.
	/// </summary>
	private static Badges rewardbadge = Badges.BADGE_INITITAL;

	// confirmation box for unlocking and starting puzzle to play
	private static int wantToUnlockPuzzle;
	
	/// <summary>
	/// Private instance field, so each component keeps its own unlock stage; it is not serialized
	/// and starts at the enum's zero value.
	/// </summary>
	private WantToUnlockState wantToUnlockStage;
	
	/// <summary>
	/// Starts at 0.
	/// </summary>
	private static float noButtonPressTimer; 

	// want to start puzzle
	private static bool wantToStartPuzzle = false;
	/// <summary>
	/// An int, not a bool, starting at 0.
	/// </summary>
	private static int wantToStartPuzzleUnlocked = 0;

	// want to start daily puzzle
	private static bool wantToStartDailyPuzzle = false;
	/// <summary>
	/// Same pattern as the normal-puzzle pair above, for daily puzzles.
	/// </summary>
	private static int wantToStartDailyPuzzleUnlocked = 0;

	// debug menu on loading screen
	// ----------------------
	public static bool showDebugMenu = false;
	
	// flags to stop updating textures
	// ----------------------	
	private static bool loadedTextures = false;
	
	// flags for moving quiz around in landscape
	// ----------------------	
	public static bool viewingQuiz = false; 
	
	/// <summary>
	/// Public instance texture, serialized by Unity and assigned in the inspector.
	/// </summary>
	public Texture2D transparentPage;

	// debug menu flags
	// ----------------------	

	public static bool showMultiDebug = false;

	/// <summary>
	/// These four textures are serialized instance fields and stay null if the inspector leaves
	/// them empty.
	/// </summary>
	public Texture2D quizTitle;
	public Texture2D leaderboardLogo;
	public Texture2D achievementLogo;
	public Texture2D questionButtontexture; 
		

	/// <summary>
	/// The image-size fields start at the enum's zero value.
	/// </summary>
	private static bool showImageSizes;
	
	private static ImageSizes currentImageSizeX;
	
	private static ImageSizes currentImageSizeY;

	/// <summary>
	/// Both debug switches start false.
	/// </summary>
	private static bool ResetAllTheStats = false;
	private static bool ShowTimingItems = false;
	
	/// <summary>
	/// The three alignment reset flags are public static and start false, so any class can raise
	/// them.
	/// </summary>
	private static bool showInfoBanner;
	private static bool connectedToTapjoy;
	public static bool resetFontAlignmentsLeft;
	public static bool resetFontAlignmentsRight;
	public static bool resetFontAligntmentsPadding;
	
	/// <summary>
	/// uiTextureLoad starts at 0; the texture flags below start false.
	/// </summary>
	private static int uiTextureLoad = 0;	
	private static bool replacedUITextures = false;
	private static bool initalisedBadgeTextures = false;
	private static bool doneStartReplaceUiTextures = false;
	
	/// <summary>
	/// Starts false.
	/// </summary>
	private static bool LoadedInUITextures = false;

	/// <summary>
	/// Starts at 0.
	/// </summary>
	private static float adsCalledLockedOutButtonTimer;
	
	// REWARDS

	private static float coinsRewardTimer;

	/// <summary>
	/// The reward banner timers start at 0.
	/// </summary>
	private static float achievementRewardTimer;

	// twitter banner
	
	private static bool showTwitterBanner = false;
	/// <summary>
	/// Starts at 0; the banner flag above starts false.
	/// </summary>
	private static float showTwitterBannerTimer;
	
	// number shown on banner
	
	private static int doCoinsRewardAmount;
	
	/// <summary>
	/// The reward amounts start at 0 and the reward strings start null.
	/// </summary>
	private static int doAchievementRewardAmount;
	
	/// <summary>
	/// Both reward flags start false.
	/// </summary>
	private static bool doCoinsReward;
	private static bool doAchievementReward;

	/// <summary>
	/// Null until assigned, so concatenation works but a method call on them throws.
	/// </summary>
	private static string doCoinsRewardString;
	private static string doAchievementRewardString;
	
	/// <summary>
	/// Starts at the Badges enum's zero value.
	/// </summary>
	private static Badges doAchiveementBadge;

	// extras banner

	private static bool doExtrasReward = false;
	/// <summary>
	/// Starts at 0.
	/// </summary>
	private static float extrasRewardTimer;

	// coins banner
	private static bool showCoinsBanner = false;
	/// <summary>
	/// The coins banner timer and offset start at 0; the state starts at the enum's zero value.
	/// </summary>
	private static float showCoinsBannerTimer = 0.0f;
	private static float showCoinsBannerOffset = 0.0f;
	private static ShowCoinsBannerState showCoinsBannerState;

	// tweet functionality for photo on end of puzzle.
	public static bool wantposttwitterimage = false;

	//set to true when a tweet image has been initiated
	public static bool PostedTwitterImage = false;

	// to capture normal end of puzzle cam
	public static bool initiateSingleImageCapture = false;

	//some flags to do with whether the twitter image posted sucessfully or not
	public static bool TwitterPostSuccessful = false;
	/// <summary>
	/// The success and failure flags are separate, so both can be false at once, before any result
	/// arrives.
	/// </summary>
	public static bool TwitterPostFailed = false;

	/// <summary>
	/// Public static float starting at 0.
	/// </summary>
	public static float initiateCaptureTimer = 0.0f;	

	// ui screen positions

	public static resUsed resolution;

	/// <summary>
	/// Starts at 0, which lies above MAXUIPOS (-0.05) and so outside the range between MINUIPOS and
	/// MAXUIPOS.
	/// </summary>
	private static float uiFrontPagePosition;	

	// flags to do passes of onguiloop

	private static bool doneStartLoopInit = false;
	/// <summary>
	/// The init and start-loop flags that follow all start false and, being static, stay true for
	/// the rest of the session once set, including across scene loads.
	/// </summary>
	private static bool doneAwakeInit = false;
	private static bool doneFirstGUITick = false;
	private static bool doneStartLoopComplete = false;
	private static bool doneStartLoopRestart = false;

	private static bool doneStartLoop1 = false;
	private static bool doneStartLoop2 = false;
	private static bool doneStartLoop3 = false;
	private static bool doneStartLoop4 = false;
	private static bool doneStartLoop5 = false;
	private static bool doneStartLoop6 = false;
	private static bool doneStartLoop7 = false;
	private static bool doneStartLoop8 = false;
	private static bool doneStartLoop9 = false;
	private static bool doneStartLoop10 = false;
	private static bool doneStartLoop11 = false;
	private static bool doneStartLoop12 = false;
	private static bool doneStartLoop13 = false;
	private static bool doneStartLoop14 = false;
	private static bool doneStartLoop15 = false;
	private static bool doneStartLoop16 = false;
	private static bool doneStartLoop17 = false;

	private static bool doneStartLoop19 = false;
	private static bool doneStartLoop20 = false;
	private static bool doneStartLoop21 = false;
	private static bool doneStartLoop22 = false;
	private static bool doneStartLoop23 = false;
	private static bool doneStartLoop24 = false;
	private static bool doneStartLoop25 = false;
	private static bool doneStartLoop26 = false;
	private static bool doneStartLoop27 = false;
	private static bool doneStartLoop28 = false;

	/// <summary>
	/// Starts false.
	/// </summary>
	private static bool doneRelaseCheck = false;

	// options bar toggeling

	//can't rely on currentstate for this, so track different states
	private static OptionsBarState optionsBarState;


	// Screenshot debugger

    private static int screenshotSaveCounter = 0;

    /// <summary>
    /// Both screenshot counters start at 0; the timer below starts at 0.0.
    /// </summary>
    private static int screenShotNameCounter = 0;

    /// <summary>
    /// Starts at the enum's zero value.
    /// </summary>
    private static ScreenshotSaveState screenshotState;

    //frequency of screenshots in seconds
    private static float screenshotTimer = 0.0f;

    // dev stuff - edit styles on the fly

	public GUIStyle editorButtonMasterStyle = null;
	/// <summary>
	/// Unity's serializer fills these public style fields when the component loads, so the null
	/// initializer is replaced by the style edited in the inspector.
	/// </summary>
	public GUIStyle editorButtonActiveMasterStyle = null;
	public GUIStyle editorButtonOddMasterStyle = null;

	public GUIStyle menuCategorySelectButtonMasterStyle = null;
	public GUIStyle menuCategorySelectButtonMasterInnerStyle = null;
	public GUIStyle menuCategorySelectButtonMasterOuterStyle = null;
	public GUIStyle menuQuestionbar1MasterStyle = null;
	public GUIStyle menuQuestionbar2MasterStyle = null;
	public GUIStyle menuQuestionbar3MasterStyle = null;
	public GUIStyle menuQuestionbar4MasterStyle = null;
	public GUIStyle menuQuestionbar5MasterStyle = null;
	public GUIStyle menuQuestionbar6MasterStyle = null;
	public GUIStyle menuQuestionbar7MasterStyle = null;
	public GUIStyle menuQuestionbar8MasterStyle = null;
	public GUIStyle menuQuestionbar9MasterStyle = null;
	public GUIStyle menuQuestionbar10MasterStyle = null;
	public GUIStyle menuQuestionbar11MasterStyle = null;
	public GUIStyle signInButtonMasterStyle = null;
	public GUIStyle signInButtoniOSMasterStyle = null;
	public GUIStyle scoreButtonInvisMasterStyle = null;
	public GUIStyle tipbuttonMasterStyle = null;
	public GUIStyle tipbuttonMasterStyleInitial = null;
	public GUIStyle tipbuttonInvisStyleMasterStyle = null;
	public GUIStyle menuButtonMasterStyle = null;
	public GUIStyle buttonNotVisitedStyleInvis = null;
	public GUIStyle questionButtonInvisMasterStyle = null;
	
	/// <summary>
	/// The static styles from here on are not serialized and stay null until code assigns them;
	/// each Style has an Initial partner of the same type.
	/// </summary>
	private static GUIStyle questionButtonInvisStyle = null;
	private static GUIStyle questionButtonInvisStyleInitial = null;
	
	public static GUIStyle editorButtonStyle = null;
	public static GUIStyle editorButtonStyleInitial = null;
	public static GUIStyle editorButtonActiveStyle = null;
	public static GUIStyle editorButtonActiveStyleInitial = null;
	public static GUIStyle editorButtonOddStyle = null;
	public static GUIStyle editorButtonOddStyleInitial = null;
	public static GUIStyle menuCategorySelectButtonStyle = null;
	public static GUIStyle menuCategorySelectButtonStyleInitial = null;
	public static GUIStyle menuCategorySelectButtonOuterStyle = null;
	public static GUIStyle menuCategorySelectButtonOuterStyleInitial = null;
	public static GUIStyle menuCategorySelectButtonInnerStyle = null;
	public static GUIStyle menuCategorySelectButtonInnerStyleInitial = null;
	public static GUIStyle menuQuestionbar1Style = null;
	public static GUIStyle menuQuestionbar1StyleInitial = null;
	public static GUIStyle menuQuestionbar3Style = null;
	public static GUIStyle menuQuestionbar3StyleInitial = null;
	public static GUIStyle menuQuestionbar4Style = null;
	public static GUIStyle menuQuestionbar4StyleInitial = null;
	public static GUIStyle menuQuestionbar5Style = null;
	public static GUIStyle menuQuestionbar5StyleInitial = null;
	public static GUIStyle menuQuestionbar6Style = null;
	public static GUIStyle menuQuestionbar6StyleInitial = null;
	public static GUIStyle menuQuestionbar7Style = null;
	public static GUIStyle menuQuestionbar7StyleInitial = null;
	public static GUIStyle menuQuestionbar8Style = null;
	public static GUIStyle menuQuestionbar8StyleInitial = null;
	public static GUIStyle menuQuestionbar9Style = null;
	public static GUIStyle menuQuestionbar9StyleInitial = null;
	public static GUIStyle menuQuestionbar10Style = null;
	public static GUIStyle menuQuestionbar10StyleInitial = null;
	public static GUIStyle menuQuestionbar11Style = null;
	public static GUIStyle menuQuestionbar11StyleInitial = null;
	private static GUIStyle signInButtonStyle = null;
	private static GUIStyle signInButtonStyleInitial = null;
	private static GUIStyle signInButtoniOSStyle = null;
	private static GUIStyle signInButtoniOSStyleInitial = null;
	
	// back button pressed timer and for including restore purchase button - this guide quits back and asks if you want to quit - 
	// simulator only!!
	
	private static bool wantQuitGuide;
	/// <summary>
	/// Starts at 0; wantQuitGuide starts false.
	/// </summary>
	private static float wantQuitTimer;

	// counter to show full screen ad
	private static float adTimer;

	// hack for the music playing 10 seconds later if its oringially set to come on to begin with..
	private static GameObject musicObject;
	/// <summary>
	/// Starts at 0 and is independent of MUSIC_RESTART_TIME, which is 600.
	/// </summary>
	private static float musicTimer;
	
	// language list override

	public static int[] languagearray = { 14, 15, 16, 17, 35, 36, 37, 38, 43, 44, 45, 46, 47, 48, 49, 50, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61 };

	// we read in an array of time and place data
	public static LastActionStruct[] lastActionArray = new LastActionStruct[10];

	// did we buy this puzzle?

	public static long[] dailyPuzzleUnlockedBitArray = new long[QuizLanguage.NUMDAILYPUZZLES / 64 + 1];
	/// <summary>
	/// One long per category index, 0 to Category.MAX minus one, gives 64 bits per category, as the
	/// daily array above holds 64 daily puzzles per long. If NUMDAILYPUZZLES were 128, that array
	/// would get 128 / 64 + 1 = 3 longs. Masks must be built from 1L: an int shift such as 1
	/// &lt;&lt; 40 wraps its count modulo 32 and yields 256, and bit 63 is the sign bit of a long.
	/// </summary>
	public static long[] normalPuzzleUnlockedBitArray = new long[(int)QuizData.Category.MAX];

	// did we complete this daily puzzle now
	
	public static int[] dailyTimerId = new int[7];
	/// <summary>
	/// The daily timer id and time arrays have 7 slots, indices 0 to 6.
	/// </summary>
	public static float[] dailyTimerTime = new float[7];
	
	/// <summary>
	/// The completed array and its temporary copy share the 7-slot length, so an element-by-element
	/// copy never goes out of range.
	/// </summary>
	public static int[] dailyCompleted = new int[7];
	public static int[] tempdailyCompleted = new int[7];
	
	 //which leaderboard to update today
	private static int dailyPuzzleLeaderboardToShow;
	
	 //position to use in the array
	 private static int dailyLeaderboardSlot;

	// do we give a random bonus?
	private static BonusType bonusGiven = BonusType.Nothing;
	
	/// <summary>
	/// Weights add to 3 + 15 + 15 + 25 + 42 = 100, so each weight reads directly as a percentage;
	/// Nothing, at 42, is the most likely outcome.
	/// </summary>
	private static bonusPercentage[] bonusNormalPercentageTable = new bonusPercentage[] 
	{
		 new bonusPercentage(BonusType.FreeBadge,                  3.0f),
		 new bonusPercentage(BonusType.Awesome,					   15.0f), 
		 new bonusPercentage(BonusType.Extras,  				   15.0f), 
		 new bonusPercentage(BonusType.RandomXP,  				   25.0f),		 
		 new bonusPercentage(BonusType.Nothing,                    42.0f),
	}; 
	
	/// <summary>
	/// Every entry is RandomXP, so whichever row is picked, the outcome is RandomXP.
	/// </summary>
	private static bonusPercentage[] bonusnoAdNormalPercentageTable = new bonusPercentage[] 
	{
		 new bonusPercentage(BonusType.RandomXP,                  20.0f),
		 new bonusPercentage(BonusType.RandomXP,				  20.0f), 
		 new bonusPercentage(BonusType.RandomXP,  				  20.0f), 
		 new bonusPercentage(BonusType.RandomXP,  				  20.0f),		 
		 new bonusPercentage(BonusType.RandomXP,                  20.0f),
	}; 
	
	/// <summary>
	/// Unlike the normal table, this one includes Block and Beast.
	/// </summary>
	private static bonusPercentage[] bonusDailyPercentageTable = new bonusPercentage[] 
	{
		 new bonusPercentage(BonusType.Block,                     20.0f),
		 new bonusPercentage(BonusType.Beast,					  10.0f), 		 
		 new bonusPercentage(BonusType.Awesome, 				  15.0f), 
		 new bonusPercentage(BonusType.Extras,  				  15.0f), 
		 new bonusPercentage(BonusType.FreeBadge,  				  15.0f), 
		 new bonusPercentage(BonusType.RandomXP,                  20.0f),
		 new bonusPercentage(BonusType.Nothing,                   15.0f),
	}; 

	/// <summary>
	/// Drops Extras, FreeBadge and Nothing from the daily table: four RandomXP rows give it 15 + 15
	/// + 15 + 10 = 55 of the total 100.
	/// </summary>
	private static bonusPercentage[] bonusDailynoAdPercentageTable = new bonusPercentage[] 
	{
		 new bonusPercentage(BonusType.Block,                     20.0f),
		 new bonusPercentage(BonusType.Beast,					  10.0f), 		 
		 new bonusPercentage(BonusType.Awesome, 				  15.0f), 
		 new bonusPercentage(BonusType.RandomXP,  				  15.0f), 
		 new bonusPercentage(BonusType.RandomXP,  				  15.0f), 
		 new bonusPercentage(BonusType.RandomXP,                  15.0f),
		 new bonusPercentage(BonusType.RandomXP,                  10.0f),
	}; 
	
	/// <summary>
	/// Nothing carries 75, far above any other row; the next largest is Extras at 8.
	/// </summary>
	private static bonusPercentage[] bonusPercentageMultiTable = new bonusPercentage[] 
	{
		new bonusPercentage(BonusType.Block,                      4.0f),
		new bonusPercentage(BonusType.Beast,                      1.0f),
		new bonusPercentage(BonusType.Awesome,                    3.0f),		
		new bonusPercentage(BonusType.Extras,                     8.0f),
		new bonusPercentage(BonusType.FreeBadge,                  2.0f),
		new bonusPercentage(BonusType.Nothing,                   75.0f),
	}; 
	
	/// <summary>
	/// As in the other no-ad tables, every row is RandomXP.
	/// </summary>
	private static bonusPercentage[] bonusnoAdPercentageMultiTable = new bonusPercentage[] 
	{
		new bonusPercentage(BonusType.RandomXP,                      20.0f),
		new bonusPercentage(BonusType.RandomXP,                      20.0f),
		new bonusPercentage(BonusType.RandomXP,                      20.0f),		
		new bonusPercentage(BonusType.RandomXP,                      20.0f),
		new bonusPercentage(BonusType.RandomXP,                      20.0f),
	}; 
	
	/// <summary>
	/// A single row, so the pick is always Block; the offline table below has the same single row.
	/// </summary>
	private static bonusPercentage[] bonusFirstUseTable = new bonusPercentage[] 
	{
		 new bonusPercentage(BonusType.Block,                     100.0f),
	}; 
	
	private static bonusPercentage[] bonusFirstUseTableOffline = new bonusPercentage[] 
	{
		 new bonusPercentage(BonusType.Block,                     100.0f),
	}; 
	
	/// <summary>
	/// Rows and weights match bonusDailyPercentageTable, but it is a separate array, so editing one
	/// leaves the other unchanged.
	/// </summary>
	private static bonusPercentage[] bonusTwitterGachaTable = new bonusPercentage[] 
	{
		 new bonusPercentage(BonusType.Block,                     20.0f),
		 new bonusPercentage(BonusType.Beast,					  10.0f), 		 
		 new bonusPercentage(BonusType.Awesome, 				  15.0f), 
		 new bonusPercentage(BonusType.Extras,  				  15.0f), 
		 new bonusPercentage(BonusType.FreeBadge,  				  15.0f), 
		 new bonusPercentage(BonusType.RandomXP,                  20.0f),
		 new bonusPercentage(BonusType.Nothing,                   15.0f),
	}; 

	/// <summary>
	/// Matches bonusDailynoAdPercentageTable row for row, again as a separate array.
	/// </summary>
	private static bonusPercentage[] bonusTwitterGachaNoBadgeTable = new bonusPercentage[] 
	{																 
		 new bonusPercentage(BonusType.Block,                     20.0f),
		 new bonusPercentage(BonusType.Beast,					  10.0f), 		 
		 new bonusPercentage(BonusType.Awesome, 				  15.0f), 
		 new bonusPercentage(BonusType.RandomXP,  				  15.0f), 
		 new bonusPercentage(BonusType.RandomXP,  				  15.0f), 
		 new bonusPercentage(BonusType.RandomXP,                  15.0f),
		 new bonusPercentage(BonusType.RandomXP,                  10.0f),
	}; 

	// the player's data file
	// ---------------------
	
	private static PlayerDataStruct playerdata; 

	// do language select tests 

	public static bool doneLanguageSelect = false;
	
	/// <summary>
	/// Starts on page 0.
	/// </summary>
	public static int languagePage = 0;

	/// <summary>
	/// Starts at 0.
	/// </summary>
	private static int wantedxSize;
	
	/// <summary>
	/// Public, so other classes can move the purchase screen state; it starts at SHOWING_ITEMS.
	/// </summary>
	public static purchaseState buyState = purchaseState.SHOWING_ITEMS;

	/// <summary>
	/// goalString starts as "GOAL" and answerText as an empty string, so neither is null at
	/// startup.
	/// </summary>
	private static string goalString = "GOAL"; 
	private static string answerText = "";
	
	// ad controller stuff

	public static float timeSinceLastRewardOffer;
	
	// startup timer
	private static float startupTimer = 0.0f;
	
	// back button wait timer
	private static float backButtonTimer;

	// log in and do newsfeeds timer
	private static float inactivityTimer;

	/// <summary>
	/// Starts at -1, so any played time of 0 or more differs from it.
	/// </summary>
	private static float lastSavedTotalTimePlayed = -1;

	//debug wanted level
	public static string wantedLevel;
 
	/// <summary>
	/// These GameObject references are private instance fields: not serialized, per component and
	/// null until assigned.
	/// </summary>
	private GameObject quizLanguageObject;
	private GameObject quizAdsObject;
	private GameObject quizProfileObject;
	private GameObject quizLeaderboardObject;
	private GameObject quizAchievementsObject;
	private GameObject QuizGeneralIAPObject;

	private GameObject AdColonyEventListenerObject;
	private GameObject ChartBoostEventListenerObject;	
	private GameObject ChartBoostManagerObject;
	private GameObject FlurryEventsObject;
	private GameObject GoogleIABCustomEventListenerObject;	
	private GameObject GPGSCustomEventListenerObject;
	private GameObject TapjoyPluginObject;
	private GameObject TapjoyCustomEventListenerObject;
	private GameObject SupersonicObject;
	private GameObject SupersonicCustomEventListenerObject;

	private GameObject QuizEditorObject;

	private GameObject quizTwitterObject;
	private GameObject TwitterCustomEventListenerObject;
	private GameObject EtceteraCustomAndroidEventListenerObject;
	
	private GameObject GPGSMultiplayerCustomEventListenerObject;

	// question button override sizes

	private float questionButtonWidthActive;
	/// <summary>
	/// Instance floats starting at 0.
	/// </summary>
	private float questionButtonHeightActive;
	
	/// <summary>
	/// The native resolution values are static ints starting at 0, separate from the 480 by 800
	/// base constants.
	/// </summary>
	private static int nativeResolutionx;
	private static int nativeResolutiony;
	
	/// <summary>
	/// Both particle timing values start at 0.
	/// </summary>
	private static float particleTimer;
	private static float nextRandomParticleTime;
	
	/// <summary>
	/// Inspector-assigned clips.
	/// </summary>
	public AudioClip audioMenuSelectClick_SFX;
	/// <summary>
	/// Public instance clips, serialized and assigned in the inspector; each is null if left empty.
	/// </summary>
	public AudioClip audioMenuBack_SFX;
	public AudioClip audioUnlockPuzzle_SFX;
	public AudioClip audioAnswerClick_SFX;
	public AudioClip audioCorrectAnswer_SFX;
	public AudioClip audioUndoGuess_SFX;
	public AudioClip audioGetAHint_SFX;
	public AudioClip audioXPTick_SFX;
	public AudioClip audioLevelUp_SFX;
	public AudioClip audioFirework_SFX;
	public AudioClip audioapplause_SFX;
	public AudioClip audioBonusUnveiled_SFX;
	public AudioClip audioBadgeMachineRatchet_SFX;
	public AudioClip audioBadgeReveal_SFX;
	public AudioClip audioStorePurchase_SFX;
	public AudioClip audioAchievementClaim_SFX;
	public AudioClip audioCoinGain_SFX;
	public AudioClip audioCoinSpend_SFX;
	public AudioClip audioMultiplayerLevelup_SFX;
	public AudioClip audioMultiOpponentScored_SFX;
	public AudioClip audioNewDailyPuzzle_SFX;
	public AudioClip audioNewPuzzleTier_SFX;
	public AudioClip audioFoundAMatch_SFX;
	public AudioClip audioCountdown_SFX;
	public AudioClip audioLostMultiplayer_SFX;
	public AudioClip audioCompletedLevel_SFX;

	/// <summary>
	/// Each inspector clip has a static field with the _local suffix. This first one is private,
	/// while the rest are public and reachable from other classes.
	/// </summary>
	private static AudioClip audioMenuSelectClick_SFX_local;
	public static AudioClip audioMenuBack_SFX_local;
	public static AudioClip audioUnlockPuzzle_SFX_local;
	public static AudioClip audioAnswerClick_SFX_local;
	public static AudioClip audioCorrectAnswer_SFX_local;
	public static AudioClip audioUndoGuess_SFX_local;
	public static AudioClip audioGetAHint_SFX_local;
	public static AudioClip audioXPTick_SFX_local;
	public static AudioClip audioLevelUp_SFX_local;
	public static AudioClip audioFirework_SFX_local;
	public static AudioClip audioapplause_SFX_local;
	public static AudioClip audioBonusUnveiled_SFX_local;
	public static AudioClip audioBadgeMachineRatchet_SFX_local;
	public static AudioClip audioBadgeReveal_SFX_local;
	public static AudioClip audioStorePurchase_SFX_local;
	public static AudioClip audioAchievementClaim_SFX_local;
	public static AudioClip audioCoinGain_SFX_local;
	public static AudioClip audioCoinSpend_SFX_local;
	public static AudioClip audioMultiplayerLevelup_SFX_local;
	public static AudioClip audioMultiOpponentScored_SFX_local;
	public static AudioClip audioNewDailyPuzzle_SFX_local;
	public static AudioClip audioNewPuzzleTier_SFX_local;
	public static AudioClip audioFoundAMatch_SFX_local;
	public static AudioClip audioCountdown_SFX_local;
	public static AudioClip audioLostMultiplayer_SFX_local;
	public static AudioClip audioCompletedLevel_SFX_local;

	//FIREWORK object
	private static AudioSource fireworkSound;
	/// <summary>
	/// Same rule as localTransform below: after the object is destroyed, this compares equal to null through Unity
	/// while the field itself still holds a reference.
	/// </summary>
	private static GameObject fireworkObject;
	/// <summary>
	/// Starts at 0.
	/// </summary>
	private static int soundCounter;
	
	/// <summary>
	/// After Destroy, `localTransform == null` is true through UnityEngine.Object's overloaded
	/// equality, but `?.`, `??` and `is null` skip that overload and still see a reference.
	/// </summary>
	private static Transform localTransform;

	/// <summary>
	/// Starts at the Badges enum's zero value.
	/// </summary>
	private static Badges twitterBadgeEarned;
	
	// Badge Array
	// --------------

	public static Badges[,] badgeArray = CategoryBadges();
	/// <summary>
	/// Null until allocated, unlike badgeArray on the line above, which CategoryBadges fills when
	/// the type initializes.
	/// </summary>
	public static int[] badgesToBadgePic;
	// badge lists
	public static List<Badges> badgesGained; 
	/// <summary>
	/// The common, rare and epic roll lists are null until constructed, so adding to one before
	/// then throws.
	/// </summary>
	public static List<Badges> commonBadgesRollList;
	public static List<Badges> rareBadgesRollList;
	public static List<Badges> epicBadgesRollList;

	
	/// <summary>
	/// Null until constructed, like badgesGained above.
	/// </summary>
	public static List<Badges> badgesGainedShow; 
	
	// use bit arrays - first 64 for puzzles unlocked, next end bit for badge name, next bit to stop blank data from saving
	public static int[] badgeUnlockedBitArray = new int[(int)Badges.MAX / 32 + 1];
	/// <summary>
	/// Each array holds Badges.MAX / 32 + 1 ints of 32 bits. If MAX were 100, that is 3 + 1 = 4
	/// ints, or 128 bits, so for any badge index b below MAX, word b / 32 exists. Bit 31 is an
	/// int's sign bit, so 1 &lt;&lt; 31 is int.MinValue.
	/// </summary>
	public static int[] badgeUnlockedBitArrayBronze = new int[(int)Badges.MAX / 32 + 1];
	public static int[] badgeUnlockedBitArraySilver = new int[(int)Badges.MAX / 32 + 1];
	public static int[] badgeUnlockedBitArrayGold = new int[(int)Badges.MAX / 32 + 1];

	// Badge forward and back viewer
	private static BadgeSelected badgeviewer;
	
	// challenge states
	private static ChallengeItem[] challengeChoices;
	
	/// <summary>
	/// challengeChoices above is null until allocated, and these start at default values.
	/// </summary>
	private static ChallengeItem currentChallenge;
	
	private static int multiChallengeIntroStage;
	
	private static bool challengesSetup;

	/// <summary>
	/// Starts at MAX rather than at the enum's zero value.
	/// </summary>
	private static debugprintType ignoreDebugType = debugprintType.MAX;

	// Initial Alpha
	private static float currentAlpha = 1.0f; 

	/// <summary>
	/// Each ColorFromHTML call runs once, when the type initializes; an exception thrown there
	/// surfaces as a TypeInitializationException on the first use of QuizScript.
	/// </summary>
	private static Color colourNormal = ColorFromHTML("FFA000");
	private static Color colourBlack = ColorFromHTML("000000");
	
	private static Color colourNormalHalfAlpha = ColorFromHTML("F2A23959");

	private static Color colourTransparentText =  ColorFromHTML("ffffff00");

	private static Color colourBronze = ColorFromHTML("cd7f32");
	private static Color colourSilver = ColorFromHTML("c0c0c0"); 
	private static Color colourGold = ColorFromHTML("ffd700");
	
	private static Color colourAuthenticateSignInButton = ColorFromHTML("03a9f4ff");
	private static Color colourPlayButton = ColorFromHTML("f0640f");
	private static Color colourNewsButton = ColorFromHTML("c333444a");
	private static Color colourDailyButton = ColorFromHTML("333444ff");
	private static Color colourBadgesButton = ColorFromHTML("ff9800");	
 	private static Color colourShopButton = ColorFromHTML("c333444a");
	private static Color colourOptionsButton = ColorFromHTML("333444");
	
	private static Color colourGreenButton = ColorFromHTML("00cc22");
	private static Color colourRedButton = ColorFromHTML("840A12");
	private static Color colourGreyButton = ColorFromHTML("cccccc");
	private static Color colourHighlighted = ColorFromHTML("FF0000");
	
	private static Color colourQuestionButton = ColorFromHTML("000000");
	private static Color colourAnswerButtons = ColorFromHTML("22CC00ff");
	
	private static Color colourCompletedPuzzle = ColorFromHTML("cccccc55");
	
	private static Color colourPuzzleNotGenerated = ColorFromHTML("4dd0ec"); 
	
	/// <summary>
	/// These four colours have no initializer, so each starts as default(Color), with all four
	/// components 0, until code assigns it.
	/// </summary>
	private static Color colourPuzzleLocked;
	private static Color questionButtonColour;
	private static Color colourGreyAlphaButton;
	private static Color colourTransparent;

	// Headers
	
	// normal greens and blues as base colours
	private static Color colourTier1a = ColorFromHTML("70ad46");
	/// <summary>
	/// The tier colours must stay above catcolours: static initializers run in textual order, so an
	/// entry read before its field was set would copy default(Color).
	/// </summary>
	private static Color colourTier1b = ColorFromHTML("5189e8");
	private static Color colourTier1c = ColorFromHTML("0faaff");
	
	private static Color colourTier2 = ColorFromHTML("5F73D7");
	
	// yellows
	private static Color colourTier3 = ColorFromHTML("eec832");
	
	// oranges
	private static Color colourTier4 = ColorFromHTML("e37939");
	
	// pinks
	private static Color colourTier5 = ColorFromHTML("e63e62");
	
	// reds
	private static Color colourTier6 = ColorFromHTML("db2f2a");
	
	// purples
	private static Color colourTier7 = ColorFromHTML("9544ba");

	// brighter blue
	private static Color colourTier8 = ColorFromHTML("16b2e5");
	
	/// <summary>
	/// Entries are read by position, so reordering them changes which colour each position gets;
	/// the array holds 18 entries, indices 0 to 17.
	/// </summary>
	private static Color[] catcolours = new Color[]{
	colourTier1a, // springs
	colourTier1a, // plane
	colourTier1b, // jungle
	colourTier1a, // mythaearth
	colourTier3, // firesoul
	colourTier1c, // mindmountain
	colourTier2, // bedtimebooky
	colourTier4, // ocean
	colourTier5, // underground
	colourTier6, // nuns
	colourTier2, // tropical
	colourTier1b, // arctic
	colourTier7, // merlins
	colourTier1a, // space
	colourTier1b, // african
	colourTier1a, // animals
	colourTier4, // christmas
	colourTier8, // chickenrun
	};
	
	// using flat design for the new colour scheme
	private static bool useNewColourScheme = true;
	
	/* 500 default val for accent colours
	50
	100  ( for secondary background colours)
	200
	300  ( for text )
	400
	500 (colour for headings if background is white)
	600
	700
	800
	900  ( for border around primary background colours)
	*/
	private static Color cblue100 = ColorFromHTML("bbdefb");
	/// <summary>
	/// Every palette colour is an independent static computed once; none is derived from another,
	/// so editing one shade leaves the rest unchanged.
	/// </summary>
	private static Color cblue300 = ColorFromHTML("64b5f6");
	private static Color cblue500 = ColorFromHTML("2196f3");
	private static Color cblue700 = ColorFromHTML("1976d2");
	private static Color cblue900 = ColorFromHTML("0d47a1");
	private static Color cblueaccent200 = ColorFromHTML("82b1ff");

	private static Color cbluenews = ColorFromHTML("a9c0ee");

 	private static Color cred100 = ColorFromHTML("ffcdd2");
	private static Color cred300 = ColorFromHTML("e57373");
	private static Color cred500 = ColorFromHTML("f44336");
	private static Color cred700 = ColorFromHTML("d32f2f");
	private static Color cred900 = ColorFromHTML("b71c1c");
	private static Color credaccent200 = ColorFromHTML("ff8a80");

    private static Color crednews = ColorFromHTML("fed2d0");
    
	private static Color cpink100 = ColorFromHTML("f8bbd0");
	private static Color cpink300 = ColorFromHTML("f06292");
	private static Color cpink500 = ColorFromHTML("e91e63");
	private static Color cpink700 = ColorFromHTML("c2185b");
	private static Color cpink900 = ColorFromHTML("880e4f");
	private static Color cpinkaccent200 = ColorFromHTML("ff80ab");

	private static Color cpinknews = ColorFromHTML("f0c6dd");
	
	private static Color cpurple100 = ColorFromHTML("e1bee7");
	private static Color cpurple300 = ColorFromHTML("ba68c8");
	private static Color cpurple500 = ColorFromHTML("9c27b0");
	private static Color cpurple700 = ColorFromHTML("7b1fa2");
	private static Color cpurple900 = ColorFromHTML("4a148c");
	private static Color cpurpleaccent200 = ColorFromHTML("ea80fc");

	private static Color cpurplenews = ColorFromHTML("e7d2e4");
	
	private static Color cdeeppurple100 = ColorFromHTML("d1c4e9");
	private static Color cdeeppurple300 = ColorFromHTML("9575cd");
	private static Color cdeeppurple500 = ColorFromHTML("673ab7");
	private static Color cdeeppurple700 = ColorFromHTML("512da8");
	private static Color cdeeppurple900 = ColorFromHTML("311b92");
	private static Color cdeeppurpleaccent200 = ColorFromHTML("b388ff");

	private static Color cdeeppurplenews = ColorFromHTML("d1c7e5");
	
	private static Color cindigo100 = ColorFromHTML("c5cae9");
	private static Color cindigo300 = ColorFromHTML("7986cb");
	private static Color cindigo500 = ColorFromHTML("3f51b5");
	private static Color cindigo700 = ColorFromHTML("303f9f");
	private static Color cindigo900 = ColorFromHTML("1a237e");
	private static Color cindigoaccent200 = ColorFromHTML("8c9eff");

	private static Color cindigonews = ColorFromHTML("c1c6e5");
	
	private static Color clightblue100 = ColorFromHTML("b3e5fc");
	private static Color clightblue300 = ColorFromHTML("4fc3f7");
	private static Color clightblue500 = ColorFromHTML("03a9f4");
	private static Color clightblue700 = ColorFromHTML("0288d1");
	private static Color clightblue900 = ColorFromHTML("01579b");
	private static Color clightblueaccent200 = ColorFromHTML("80d8ff");

	private static Color clightbluenews = ColorFromHTML("acc8dd");
	
	private static Color cgreen100 = ColorFromHTML("c8e6c9");
	private static Color cgreen300 = ColorFromHTML("81c784");
	private static Color cgreen500 = ColorFromHTML("4caf50");
	private static Color cgreen700 = ColorFromHTML("388e3c");
	private static Color cgreen900 = ColorFromHTML("1b5e20");
	private static Color cgreenaccent200 = ColorFromHTML("b9f6ca");

	private static Color cgreennews = ColorFromHTML("c9d5cb");
	
	private static Color cyellow100 = ColorFromHTML("fff9c4");
	private static Color cyellow300 = ColorFromHTML("fff176");
	private static Color cyellow500 = ColorFromHTML("ffeb3b");
	private static Color cyellow700 = ColorFromHTML("fbc02d");
	private static Color cyellow900 = ColorFromHTML("f57f17");
	private static Color cyellowaccent200 = ColorFromHTML("ffff8d");

	private static Color cyellownews = ColorFromHTML("fdfacc");
	
	private static Color corange100 = ColorFromHTML("ffe0b2");
	private static Color corange300 = ColorFromHTML("ffb74d");
	private static Color corange500 = ColorFromHTML("ff9800");
	private static Color corange700 = ColorFromHTML("f57c00");
	private static Color corange900 = ColorFromHTML("e65100");
	private static Color corangeaccent200 = ColorFromHTML("ffd180");

	private static Color corangenews = ColorFromHTML("fae0b2");
	
	private static Color clime100 = ColorFromHTML("f0f4c3");
	private static Color clime300 = ColorFromHTML("dce775");
	private static Color clime500 = ColorFromHTML("cddc39");
	private static Color clime700 = ColorFromHTML("afb42b");
	private static Color clime900 = ColorFromHTML("827717");
	private static Color climeaccent200 = ColorFromHTML("eeff41");

	private static Color climenews = ColorFromHTML("e3eaad");
	
 	private static Color cdeeporange100 = ColorFromHTML("ffccbc");
	private static Color cdeeporange300 = ColorFromHTML("ff8a65");
	private static Color cdeeporange500 = ColorFromHTML("ff5722");
	private static Color cdeeporange700 = ColorFromHTML("e64a19");
	private static Color cdeeporange900 = ColorFromHTML("bf360c");
	private static Color cdeeporangeaccent200 = ColorFromHTML("ff9e80");

	private static Color cdeeporangenews = ColorFromHTML("edcdc1");
	
	private static Color cgrey100 = ColorFromHTML("f5f5f5");
	private static Color cgrey300 = ColorFromHTML("e0e0e0");
	private static Color cgrey500 = ColorFromHTML("9e9e9e");
	private static Color cgrey700 = ColorFromHTML("616161");
	private static Color cgrey900 = ColorFromHTML("212121");
	private static Color cgreyaccent200 = ColorFromHTML("d5d5d5");

	private static Color cgreynews = ColorFromHTML("e3e3e3");
	
	private static Color cteal100 = ColorFromHTML("b2dfdb");
	private static Color cteal300 = ColorFromHTML("4db6ac");
	private static Color cteal500 = ColorFromHTML("009688");
	private static Color cteal700 = ColorFromHTML("00796b");
	private static Color cteal900 = ColorFromHTML("004d40");
	private static Color ctealaccent200 = ColorFromHTML("a7ffeb");

	private static Color ctealnews = ColorFromHTML("acd3cf");
	
	private static Color clightgreen100 = ColorFromHTML("dcedc8");
	private static Color clightgreen300 = ColorFromHTML("aed581");
	private static Color clightgreen500 = ColorFromHTML("8bc34a");
	private static Color clightgreen700 = ColorFromHTML("689f38");
	private static Color clightgreen900 = ColorFromHTML("33691e");
	private static Color clightgreenaccent200 = ColorFromHTML("ccff90");

	private static Color clightgreennews = ColorFromHTML("c8e0ba");
	
	private static Color camber100 = ColorFromHTML("ffecb3");
	private static Color camber300 = ColorFromHTML("ffd54f");
	private static Color camber500 = ColorFromHTML("ffc107");
	private static Color camber700 = ColorFromHTML("ffa000");
	private static Color camber900 = ColorFromHTML("ff6f00");
	private static Color camberaccent200 = ColorFromHTML("ffe57f");

	private static Color cambernews = ColorFromHTML("f9eab2");
	
	private static Color cbrown100 = ColorFromHTML("d7ccc8");
	private static Color cbrown300 = ColorFromHTML("a1887f");
	private static Color cbrown500 = ColorFromHTML("795548");
	private static Color cbrown700 = ColorFromHTML("5d4037");
	private static Color cbrown900 = ColorFromHTML("3e2723");
	private static Color cbrownaccent200 = ColorFromHTML("d7ccc8");

	private static Color cbrownnews = ColorFromHTML("ded0ca");
	
	private static Color cbluegrey100 = ColorFromHTML("cfd8dc");
	private static Color cbluegrey300 = ColorFromHTML("90a4ae");
	private static Color cbluegrey500 = ColorFromHTML("607d8b");
	private static Color cbluegrey700 = ColorFromHTML("455a64");
	private static Color cbluegrey900 = ColorFromHTML("263238");
	private static Color cbluegreyaccent200 = ColorFromHTML("cfd8dc");

	private static Color cbluegreynews = ColorFromHTML("c4ccd0");
	
	// level colours
	internal static Color colourLevel1 = ColorFromHTML("f7c815");
	/// <summary>
	/// Internal, so any class in the same assembly can read or overwrite the level colours.
	/// </summary>
	internal static Color colourLevel2 = ColorFromHTML("4b9b23");
	internal static Color colourLevel3 = ColorFromHTML("363e9f");
	internal static Color colourLevel4 = ColorFromHTML("d90a15"); 	
	internal static Color colourLevel5 = ColorFromHTML("751e97"); 

	internal static Color colourLevelHighlight = ColorFromHTML("ba760a"); 
	/// <summary>
	/// Internal and static like the level colours, and set once, when the type initializes.
	/// </summary>
	internal static Color colourNewsHighlight = ColorFromHTML("08655e"); 		

	/// <summary>
	/// Declared without allocation, so it is null until code creates the two-dimensional array.
	/// </summary>
	internal static Color[,] colourArray;
	
	/// <summary>
	/// Public, starts at -1, outside any zero-based index.
	/// </summary>
	public static int currentColour = -1;

	/// <summary>
	/// Starts at the enum's zero value.
	/// </summary>
	private static RewardState rewardState;

	private static float adrewardTimer;

	/// <summary>
	/// Both reward flags start false.
	/// </summary>
	private static bool hasRewardBeenGiven;
	private static bool hasEarnedBadgeToken;
	
	// save the training data
	private static bool tempTrainingModeOn;
	
	// and a safety flag for the DOM
	private static bool givenOutRewardSafetyFlag;

	// particle system prefabs - so we are not using resources our our game
	public GameObject particleCiclelightwall;
	/// <summary>
	/// The particle prefabs are serialized instance fields assigned in the inspector, each null if
	/// left empty.
	/// </summary>
	public GameObject particleElectricityball;
	public GameObject particleFlash;
	public GameObject particleGroundAura;
	public GameObject particleFirework;
	public GameObject particleSmokeexplosion;
	public GameObject particlePickupstar;
	public GameObject particleRain;
	public GameObject particleLeaves;
	public GameObject particleSnow;
	public GameObject particleFireworknew;
	public GameObject particleMagicRing;
	
	public GameObject particleShieldleaves;
	public GameObject particleShieldleavesRaw;
	
	public GameObject particleDoubleFirewall;
	public GameObject particleHitPow;
	public GameObject particleHitAirLight;
	public GameObject particleShieldRaysIntense;
	
	public GameObject particleVortexAirBlue;
	
	public GameObject particleFireworkB;
	
	public GameObject particleResurrectionLightOval;
	public GameObject particleResurrectionLightCircle;
	public GameObject particleMagicAuraA;
	public GameObject particlePowerAura;

	// particle stuff
	private static bool doneSetupBootParticles = false;
	
	// leaves

	private static GameObject leavesObject;
	
	// ring

	private static GameObject ringObject;

	// load in and out

	private static int particleNameCounter;
	
	/// <summary>
	/// Allocated when the type initializes, so unlike most lists here it is never null; being
	/// static, its entries outlive scene loads.
	/// </summary>
	private static List<ParticleObjects> Particlelist = new List<ParticleObjects>();
			
	/// <summary>
	/// tempparticle and particleinstance start at their default values.
	/// </summary>
	private static ParticleObjects tempparticle;
	
	private static GameObject particleinstance;

	// hack for google notifications

	private static int[] dailyReminderNotificationIds = new int[7];
	
	// immediate puzzle
	
	public static string[] immediatePuzzleQuestion = new string[10];
	/// <summary>
	/// Each immediate puzzle array has 10 slots, one per question index, so all of them can be read
	/// with one shared index.
	/// </summary>
	public static string[] immediatePuzzleAnswer = new string[10];
	public static string[] immediatePuzzleAnswerSorted = new string[10];
			
	public static bool[] immediatePuzzleAnswerIncluded = new bool[10];
	
	public static bool[] immediatePuzzleAnswerUsed = new bool[10];
	
	public static bool[] immediatePuzzleAnswerAnswered = new bool[10];
	
	/// <summary>
	/// Ten rows of 20 columns, matching the 10 question slots and the 20 letter slots.
	/// </summary>
	public static int[,] immediatePuzzleAnswerSplit = new int[10,20];
	
	// copu of splits to use, in order of placement
	
	public static int[] immediateSplitsToUse = new int[10];

 	// seed array
	
	public static int[,,][] PuzzleSeeds;
	       
	/// <summary>
	/// Starts false.
	/// </summary>
	private static bool generatingmultipuzzle = false;
	
	/// <summary>
	/// StreamWriter buffers its output, so text reaches the file only after Flush or Dispose.
	/// </summary>
	private static StreamWriter seedFileWriter;

	/// <summary>
	/// The generating category, theme and language start at their enum zero values.
	/// </summary>
	private static QuizData.Category generatingCategory;
	
	/// <summary>
	/// Starts at the enum's zero value.
	/// </summary>
	private static QuizData.Theme generatingTheme;
	
	/// <summary>
	/// Starts at the enum's zero value.
	/// </summary>
	private static QuizLanguage.Language generatingLanguage;
	
	/// <summary>
	/// Starts at MAX rather than at the enum's zero value.
	/// </summary>
	public static GenerateMultiPuzzleState genmultipuzzlestate = GenerateMultiPuzzleState.MAX;

	// ask for a new review, ask for achievements bound to multiplayer levelling - because it is last game event for user, apart from badges/daily puzzles
	
	private static voteState currentVoteState = voteState.WAITING_FOR_VOTE;
	
	/// <summary>
	/// Starts false.
	/// </summary>
	private static bool doneAskForReview;
	
	/// <summary>
	/// Starts at 0.
	/// </summary>
	private static int starsRated;
	
	/// <summary>
	/// Starts false.
	/// </summary>
	private static bool isRewardSequenceOver = false;
	
	/// <summary>
	/// One slot per Badges value, from 0 to MAX minus one, each null until filled.
	/// </summary>
	public static string[] BadgeTwitterHashtag = new string[(int)Badges.MAX];

	/// <summary>
	/// 201 slots, indices 0 to 200, each null until filled.
	/// </summary>
	public static string[] DailyPuzzleTwitterHashtag = new string[201];
	
	/// <summary>
	/// Ten rows of 11 columns, each null until filled.
	/// </summary>
	public static string [,] NormalPuzzleTwitterHashtag = new string[10, 11];

	/// <summary>
	/// Starts false; the string fields that follow are null until assigned.
	/// </summary>
	private static bool DoingViralShare;
	
	private static string ViralAddress_Invite_Friend;
	
	private static string ViralAddress_AskForHelp_Text_NS;
	
	private static string ViralAddress_AskForHelp_Link_NS;
	
	private static string ViralAddress_AskForHelp_TwitteriOS;

	private static string ViralAddress_AskForHelp_TwitterAndroid;

	private static string ViralAddress_BadgeBrag_Link_NS;
	
	private static string ViralText_BadgeBrag_Text_NS;
	
	private static string ViralAddress_BadgeBrag_Link_TwitteriOS;

	private static string ViralAddress_BadgeBrag_Link_TwitterAndroid;
	
	// Finished puzzle
			
	private static string ViralAddress_Finishpuzzle_Link_NSiOS;

 	private static string ViralAddress_Finishpuzzle_Link_NSAndroid;
	
	private static string ViralText_Finishpuzzle_Text_NS;
	
	private static string ViralAddress_Finishpuzzle_Link_TwitteriOS;	
	
	private static string ViralAddress_Finishpuzzle_Link_TwitterAndroid;

	private static string ViralAddress_Finishdailypuzzle_Link_NS;

	private static string ViralText_Finishdailypuzzle_Text_NS;
	
	private static string ViralAddress_Finishdailypuzzle_Link_TwitteriOS;

	private static string ViralAddress_Finishdailypuzzle_Link_TwitterAndroid;


	/// <summary>
	/// Starts as an empty string; the two fields below start with the same literal but are separate
	/// fields.
	/// </summary>
	public static string BadgeHashtag = "";
	
	public static string ThisGamesHashtag = "eldavex";
	public static string ThisGamesHashtagRelease = "eldavex";
	
	// tweet stuff

	public static string[] LocalTweetSequence = new string[] 
	{
					Puzzle.GetDailyThemeTitleandKey("visit",QuizLanguage.Language.English,true),
					"choose a category and try to complete a theme",
					"as you get to know the mind you will unlock more categories with more themes."
	};
}
