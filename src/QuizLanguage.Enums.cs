public partial class QuizLanguage :
	UnityEngine.MonoBehaviour
{
	public enum FontSizes
	{
		Small,
		Med,
		Large,
		MAX
	}

	public enum FontStylesUsed
	{
		Comic,
		Japan,
		Korea,
		China,
		RestOfWorld,
		Arial,
		MAX
	}          

	public enum Language
	{
		English,
		Espanol,
		Deutsche,
		Portugues,
		Italiano,
		Francais,
		Arabic,

		MAX,
		/// <summary>
		/// MAX_TEMP shares the value 6 with Arabic, so it counts only the six languages before
		/// it, while MAX is 7.
		/// </summary>
		MAX_TEMP = 6,
	}

	#region dailyQuestiontextId
	public enum dailyQuestiontextId
	{
		TEXTID_DAILY_PUZZLE_QUESTION_START,			//0
		/// <summary>
		/// 213 * 120 = 25560 ids after the start, so MAX lands at 25561.
		/// </summary>
		TEXTID_DAILY_PUZZLE_MAX = TEXTID_DAILY_PUZZLE_QUESTION_START + (213*120),
		MAX
	}
	#endregion dailyQuestiontextId

	#region normalQuestiontextId
	public enum normalQuestiontextId
	{
		GEOGRAPHY_TIER_1_P1_Q1,
		TEXTID_QA_MAX = 20000, // This value needs updating if we add more quiz questions whilst not adding new categories	
		MAX 
	}
	#endregion normalQuestiontextId
}

public partial class QuizLanguage
{
	/// <summary>
	/// Rows of localisedTextArray. Theme t (0-10) of category c (0-9) is named at
	/// TEXTID_THEME_NAME_CAT(c+1)_TIER1 + t = 11 + 20c + t; titles start at TEXTID_TITLE_INITIAL_TITLE
	/// (row 414 + QuizData.Titles value).
	/// </summary>
	public enum textId
	{
		TEXTID_CATEGORY_1 = 0,
		TEXTID_THEME_NAME_CAT1_TIER1 = 11,
		TEXTID_THEME_NAME_CAT2_TIER1 = 31,
		TEXTID_THEME_NAME_CAT3_TIER1 = 51,
		TEXTID_THEME_NAME_CAT4_TIER1 = 71,
		TEXTID_THEME_NAME_CAT5_TIER1 = 91,
		TEXTID_THEME_NAME_CAT6_TIER1 = 111,
		TEXTID_THEME_NAME_CAT7_TIER1 = 131,
		TEXTID_THEME_NAME_CAT8_TIER1 = 151,
		TEXTID_THEME_NAME_CAT9_TIER1 = 171,
		TEXTID_THEME_NAME_CAT10_TIER1 = 191,
		TEXTID_DAILY_PUZZLE = 212,
		TEXTID_DAILY_PUZZLE_0_THEME = 213,
		TEXTID_TITLE_INITIAL_TITLE = 414,
		MAX = maxStringsGeneral
	}
}
