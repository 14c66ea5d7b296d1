/// <summary>
/// Which badge set the badge viewer shows and which news badges are counted or cleared.
/// </summary>
public enum BadgeSelected
{
	NORMAL,
	BRONZE,
	SILVER,
	GOLD
}
