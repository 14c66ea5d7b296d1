using UnityEngine;

/// <summary>
/// Tutorial-flag indexes for player-facing tick-box features. GivePlayerCoins plays the coin
/// sound, shows the award and counts the Coins_Earned achievement only while the
/// DailyCoinBonus flag is set.
/// </summary>
public class TickBoxFunctionality : MonoBehaviour
{
	// Tutorial flag 12, "complete puzzles earns coins" (FlurryEvents
	// TUTORIAL_FLAG_13_CompletePuzzlesEarnsCoins): set once the finish-puzzle tutorial has told
	// the player about coins (isFinishFirstPuzzleTutorialOn shows it while the flag is clear).
	public const int DailyCoinBonus = 12;
}
