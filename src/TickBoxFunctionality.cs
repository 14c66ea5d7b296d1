using UnityEngine;

/// <summary>
/// Tutorial-flag indexes for player-facing tick-box features. GivePlayerCoins plays the coin
/// sound, shows the award and counts the Coins_Earned achievement only while the
/// DailyCoinBonus flag is set.
/// </summary>
public class TickBoxFunctionality : MonoBehaviour
{
	// Bit 30 of playerdata.tutorialflags: no other code reads or sets it (the tutorial uses
	// 0-18, 24, 25 and 28).
	public const int DailyCoinBonus = 30;
}
