/*
 * Holds the shared, static sizing constants, text tables and font references for localised quiz
 * text, with every member static so other code reaches them without an instance. The question
 * tables are sized from products of the per-puzzle, per-theme, tier and category counts. The
 * constructor publishes the object through Instance.
 */
using UnityEngine;

public partial class QuizLanguage : MonoBehaviour {

	public const int numQuestionsPerPuzzle = 10;
	public const int qamultiplier = 2;
	public const int numPuzzlesPerTheme = 5;
	public const int numTiers = 20;
	public const int numCategories = 10;
	/// <summary>
	/// Traced: 20 tiers × 10 categories × 5 puzzles × 2 × 10 questions gives 20000 rows.
	/// </summary>
	public const int NUMQA = numTiers * numCategories * numPuzzlesPerTheme * qamultiplier * numQuestionsPerPuzzle;//20000;	

	//Regular
	public const int maxStrings = NUMQA;

	public const int NUMDAILYPUZZLES = 1278;
	/// <summary>
	/// Traced: 1278 puzzles × 2 × 10 questions gives 25560 rows.
	/// </summary>
	public const int NUMDAILYQA = NUMDAILYPUZZLES * qamultiplier * numQuestionsPerPuzzle; // 25560

	public const int maxStringsDaily = NUMDAILYQA;

	private const int STANDARD_SCREEN_HEIGHT = 800;
	public const int maxStringsGeneral = 2000;


	public const int fontSetupWidth = 480;

	/// <summary>
	/// Each row has six columns, and the row count equals NUMQA, so a question index must stay
	/// below 20000.
	/// </summary>
	public static string[,] normalQuestionlocalisedTextArray = new string[NUMQA, 6];

	public static string[,] dailyQuestionlocalisedTextArray = new string[NUMDAILYQA, 6];

	public static QuizLanguage.Language languageUsed = QuizLanguage.Language.English;

	public static QuizLanguage.Language recommendedLanguage = QuizLanguage.Language.English;


	public static int textArrayIndex = 0;

	/// <summary>
	/// Starts at 1900, which lies inside the 2000 rows of localisedTextArray.
	/// </summary>
	public static int textarraysaveableindex = 1900;

	public static string[,] localisedTextArray = new string[maxStringsGeneral, 6];

	/// <summary>
	/// Holds one tier-1 theme-name id per category, so its ten entries match numCategories.
	/// </summary>
	public static QuizLanguage.textId[] ThemeStartIds =
	{
		textId.TEXTID_THEME_NAME_CAT1_TIER1, 
		textId.TEXTID_THEME_NAME_CAT2_TIER1,
		textId.TEXTID_THEME_NAME_CAT3_TIER1,
		textId.TEXTID_THEME_NAME_CAT4_TIER1,
		textId.TEXTID_THEME_NAME_CAT5_TIER1,
		textId.TEXTID_THEME_NAME_CAT6_TIER1,
		textId.TEXTID_THEME_NAME_CAT7_TIER1,
		textId.TEXTID_THEME_NAME_CAT8_TIER1,
		textId.TEXTID_THEME_NAME_CAT9_TIER1,
		textId.TEXTID_THEME_NAME_CAT10_TIER1
	};

	public static QuizLanguage.textId[] TitleTextIds = new QuizLanguage.textId[201];

	public static QuizLanguage.textId[] ThemeTextIds = new QuizLanguage.textId[numTiers];   // 20, because a given category can have up to 20 themes


	public static QuizLanguage.FontSizes fontSizeUsed = QuizLanguage.FontSizes.Small;

	/// <summary>
	/// Starts at MAX rather than Small, so it differs from fontSizeUsed's starting value.
	/// </summary>
	public static QuizLanguage.FontSizes lastfontSizeUsed = QuizLanguage.FontSizes.MAX;

	/******************************************************************************/
	/* Globals defined Here                                                       */
	/******************************************************************************/
	
	private static Font usedFont = null;

	public static Font fontSmallComic;
	public static Font fontMedComic;
	public static Font fontLargeComic;

	public static Font fontSmallJapan;
	public static Font fontMedJapan;
	public static Font fontLargeJapan;

	public static Font fontSmallKorea;
	public static Font fontMedKorea;
	public static Font fontLargeKorea;

	public static Font fontSmallChina;
	public static Font fontMedChina;
	public static Font fontLargeChina;

	public static Font fontSmallRestOfWorld;
	public static Font fontMedRestOfWorld;
	public static Font fontLargeRestOfWorld;

	public static Font fontSmallArial;
	public static Font fontMedArial;
	public static Font fontLargeArial;

	public static Font fontOpenSans;
	
	public static Font fontBariol;
	public static Font fontBariolBold;

	public static Font[,] fontSmallMedLargeTable = new Font[6, 3];

	private static QuizLanguage instance = null;

	/// <summary>
	/// Returns null until a QuizLanguage has been constructed.
	/// </summary>
	public static QuizLanguage Instance {
		get { return instance; }
	}


	public QuizLanguage()
	{
		// Each construction overwrites the shared reference, so the most recently created object
		// is the one Instance returns.
		instance = this;
	}


	/// <summary>
	/// Has no initializer, so it holds the enum's default value until assigned.
	/// </summary>
	public static QuizLanguage.Language MAXLANGUAGE;


}
