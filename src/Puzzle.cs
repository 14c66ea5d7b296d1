/// <summary>Text helpers for puzzles that are safe to call before any text table is filled.</summary>
public class Puzzle
{
	/// <summary>localisedTextArray row of the "Daily Puzzle" heading.</summary>
	public const int DAILY_PUZZLE_TITLE_ROW = 212;

	/// <summary>
	/// The key, followed (when withTitle is set) by the daily puzzle title in the language, e.g. "visit
	/// Daily Puzzle". Without the text (tables not yet filled, or no column for the language) it returns
	/// the key alone; it never throws.
	/// </summary>
	public static string GetDailyThemeTitleandKey(string key, QuizLanguage.Language language, bool withTitle)
	{
		string result = key ?? string.Empty;
		string[,] table = QuizLanguage.localisedTextArray;
		int column = (int)language;
		if (withTitle && table != null && DAILY_PUZZLE_TITLE_ROW < table.GetLength(0) && column >= 0 && column < table.GetLength(1))
		{
			string title = table[DAILY_PUZZLE_TITLE_ROW, column];
			if (!string.IsNullOrEmpty(title))
			{
				result = result.Length > 0 ? result + " " + title : title;
			}
		}
		return result;
	}
}
