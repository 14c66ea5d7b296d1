using System.Collections.Generic;
using UnityEngine;
using Prime31;

/// <summary>
/// The game's achievements. Each increment goes to the PlayGameServices plugin as achievement
/// steps; the running totals are kept here, and each achievement level (a total of 1, 10, 50,
/// 100, 500, 1000) is unlocked on the plugin once.
/// </summary>
public class QuizAchivements : MonoBehaviour
{
	public enum achivementType
	{
		Puzzles_Completed,
		Daily_Puzzles_Completed,
		Level,
		Coins_Earned,
		Hints_Used
	}

	public static readonly int[] levelThresholds = new int[] { 1, 10, 50, 100, 500, 1000 };

	public static readonly Dictionary<achivementType, int> totals = new Dictionary<achivementType, int>();
	// How many levels of each achievement have been unlocked.
	public static readonly Dictionary<achivementType, int> levelsDone = new Dictionary<achivementType, int>();

	public static string AchievementId(achivementType type)
	{
		return "achievement_" + type.ToString().ToLowerInvariant();
	}

	public static void IncrementAchivements(achivementType type, int amount)
	{
		if (amount <= 0)
		{
			return;
		}
		int total;
		totals.TryGetValue(type, out total);
		total += amount;
		totals[type] = total;
		PlayGameServices.incrementAchievement(AchievementId(type), amount);

		int done;
		levelsDone.TryGetValue(type, out done);
		while (done < levelThresholds.Length && total >= levelThresholds[done])
		{
			PlayGameServices.unlockAchievement(AchievementId(type) + "_" + levelThresholds[done]);
			done++;
		}
		levelsDone[type] = done;
	}

	public static void ResetAchievementLevelsDone()
	{
		totals.Clear();
		levelsDone.Clear();
	}
}
