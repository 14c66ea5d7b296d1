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
_4_PORTUGUESE,
_5_ITALIAN,
_6_FRENCH,
_3_ARABIC,

		MAX,
		/// <summary>
		/// MAX_TEMP shares the value 6 with _3_ARABIC, so it counts only the six languages before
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
