using System;
using System.Linq;
using System.Diagnostics;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class DebugTests
{
	readonly ITestOutputHelper o;
	public DebugTests(ITestOutputHelper o) { this.o = o; }

	[Fact]
	public void Explore()
	{
		Game.Start();
		Game.Frames(1);
		foreach (int flag in new[] { 3, 10, 11, 16 }) Game.Call("SetTutorialFlag", flag);
		Game.Frames(300);
		Game.Set("TWEET_AUTOBOT_IS_ACTIVE", true);
		string last = "";
		for (int f = 0; f < 20000; f++)
		{
			Game.Frames(1);
			string s = Game.Get<object>("tweetState") + " " + Game.Get<object>("rewardState") + " " + Game.Get<object>("dopuzzlestate") + " " + QuizScript.currentQuizState + " amt " + Game.Get<int>("tweetAmount") + " " + Game.Get<object>("tweetCategory") + "/" + Game.Get<object>("tweetTheme");
			if (s != last) o.WriteLine(f + ": " + s);
			last = s;
		}
	}
}
