using Xunit;

public class CoinsTests
{
	[Fact]
	public void GivePlayerCoinsRaisesTheCoinCount()
	{
		int before = QuizScript.PlayerData.coins;
		QuizScript.GivePlayerCoins(100);
		Assert.Equal(before + 100, QuizScript.PlayerData.coins);
	}
}
