using UnityEngine;
using Prime31;

/// <summary>
/// The game's achievements. Each increment goes to the PlayGameServices plugin as steps of the
/// achievement named after its achivementType; the plugin keeps the totals.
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

	public static void IncrementAchivements(achivementType type, int amount)
	{
		PlayGameServices.incrementAchievement("achievement_" + type.ToString().ToLowerInvariant(), amount);
	}

	/// <summary>
	/// The steps of this achievement the signed-in account has, as the plugin keeps them.
	/// </summary>
	public static int GetAchivementSteps(achivementType type)
	{
		int steps;
		PlayGameServices.achievementSteps.TryGetValue("achievement_" + type.ToString().ToLowerInvariant(), out steps);
		return steps;
	}

	/// <summary>
	/// Called when a new profile is set up. Nothing is kept here (the plugin keeps the steps of
	/// the signed-in account), so there is nothing to reset.
	/// </summary>
	public static void ResetAchievementLevelsDone()
	{
	}
}
