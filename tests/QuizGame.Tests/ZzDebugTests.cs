using System;
using System.IO;
using System.Reflection;
using Xunit;
using Xunit.Abstractions;
using UnityEngine;
public class ZzDebugTests
{
	readonly ITestOutputHelper o;
	public ZzDebugTests(ITestOutputHelper o) { this.o = o; }
	[Fact]
	public void Dbg()
	{
		Game.Start();
		Game.Frames(1);
		foreach (int flag in new[] { 3, 10, 11, 16 }) Game.Call("SetTutorialFlag", flag);
		Game.Frames(300);
		QuizScript.currentCategory = QuizData.Category.GEOGRAPHY_1;
		QuizScript.currentTheme = QuizData.Theme.TIER_2;
		QuizScript.doingDailyPuzzles = false;
		Game.Call("SetupAndStartPuzzle", 0);
		Game.Set("dopuzzlestate", Enum.Parse(typeof(QuizScript).GetNestedType("dopuzzleSubtstate", BindingFlags.NonPublic), "FINISH_PUZZLE"));
		Game.Frames(30);
		Game.Set("bonusGiven", QuizScript.BonusType.COINS_VIDEO_100);
		Game.Set("rewardState", QuizScript.RewardState.REWARD_BEFORE_GIVEN_OUT);
		Game.Frames(1);
		foreach (var d in UnityHost.Drawn) o.WriteLine(d.text + " | " + d.texture + " " + d.rect);
		UnityHost.QueueTap(Screen.width * 0.625f, Screen.height * 0.74f);
		for (int i = 0; i < 10; i++) { Game.Frames(1); o.WriteLine(Game.Get<QuizScript.RewardState>("rewardState") + " " + QuizScript.PlayerData.coins + " " + QuizAds.DidVCAdSucceed() + " " + Game.Get<object>("dopuzzlestate")+ " " + Game.Get<QuizScript.BonusType>("bonusGiven")); }
	}
}
