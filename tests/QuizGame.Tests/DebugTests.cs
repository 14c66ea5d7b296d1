using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class DebugTests
{
	/// <summary>
	/// A player past the tutorial on the options page (the front page's bottom bar), with the
	/// debug menu open.
	/// </summary>
	internal static void OpenDebugMenu()
	{
		PlayTests.StartPastTutorial();
		Game.Tap("settings-work-tool_64");
		Assert.Equal(QuizScript.NewQuizState.OPTIONS_PAGE, QuizScript.currentQuizState);
		Game.Tap("DEBUG");
	}

	static bool Drawn(string text)
	{
		return UnityHost.Drawn.Any(d => d.text == text);
	}

	[Fact]
	public void TheMenuShowsTheToolsAndTheTimingListComesAndGoes()
	{
		OpenDebugMenu();
		Assert.True(Drawn("AUTO BOT OFF"));

		Game.Tap("TIMING OFF");
		Assert.True(Drawn("NEXT"));
		Game.Tap("TIMING ON");
		Assert.False(Drawn("NEXT"));

		Game.Tap("DEBUG");
		Assert.False(Drawn("TIMING OFF"));
	}

	[Fact]
	public void TheParticleTestSpawnsOneStarEveryTwoSecondsUntilSwitchedOff()
	{
		OpenDebugMenu();
		int spawned = CFX_SpawnSystem.spawnCount;
		Game.Tap("PARTICLES OFF");
		Game.Frames(40);
		// one effect for the one star, named and placed as the star
		Assert.Equal(spawned + 1, CFX_SpawnSystem.spawnCount);
		Assert.NotNull(GameObject.Find("particleinstance0").GetComponent<ParticleSystem>());

		Game.Tap("PARTICLES ON");
		Game.Frames(120);
		Assert.Equal(spawned + 1, CFX_SpawnSystem.spawnCount);
	}

	[Fact]
	public void TheAutoBotWalksEveryPuzzleAndEndsWhereItStarted()
	{
		OpenDebugMenu();
		Game.Tap("AUTO BOT OFF");
		StringWriter printed = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(printed);
		try
		{
			// one frame a puzzle, a daily or a seed step
			Game.Frames(22000);
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.True(Game.Get<bool>("doneAutoBotNormalPuzzles"));
		Assert.True(Game.Get<bool>("doneAutoBotDailyPuzzles"));
		Assert.True(Game.Get<bool>("doneAutobotMultiplayerPuzzles"));
		// no match was left running to end in a disconnect
		Assert.Equal(QuizScript.NewQuizState.OPTIONS_PAGE, QuizScript.currentQuizState);
		Assert.Equal(DateTime.Now.DayOfYear - 1, QuizScript.todaysDailyPuzzle);
		// each generated daily was built before its check, so none misses every hint
		foreach (var daily in Regex.Matches(printed.ToString(), @"NOT FOUND A HINT FOR \w+  (\d+)   Question").GroupBy(m => m.Groups[1].Value))
		{
			Assert.True(daily.Count() < 7, "daily " + daily.Key);
		}
	}

	[Fact]
	public void TheSeedGeneratorWritesSeedsThatEachRebuildAPuzzle()
	{
		// a checkout with no SaveData folder: the generator makes it
		string folder = Path.Combine(Path.GetTempPath(), "quizseeds-" + Guid.NewGuid().ToString("N"));
		string dataPath = Application.dataPath;
		Application.dataPath = Path.Combine(folder, "Assets");
		try
		{
			OpenDebugMenu();
			Game.Tap("GENERATE SEEDS");
			// one theme a frame, then the file is closed and the menu hidden
			Game.Frames(700);
			Assert.False(QuizScript.showDebugMenu);

			string[] lines = File.ReadAllLines(Path.Combine(folder, "SaveData", "multipuzzles.txt"), Encoding.UTF32);
			Assert.Equal(6 * 10 * 11, lines.Length);
			int seeds = 0;
			foreach (string line in lines)
			{
				Match m = Regex.Match(line, @"Language\.(\w+), \(int\)QuizData\.Category\.(\w+), \(int\)QuizData\.Theme\.(\w+)\] = new int\[\]\{([^}]*)\};");
				Assert.True(m.Success, line);
				foreach (string seed in m.Groups[4].Value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
				{
					QuizEditor.ResetGeneratePuzzleVariables();
					Assert.True((bool)Game.Call("GeneratePuzzleFromRandomSeed", int.Parse(seed), Enum.Parse<QuizData.Category>(m.Groups[2].Value), Enum.Parse<QuizData.Theme>(m.Groups[3].Value), false, 0, Enum.Parse<QuizLanguage.Language>(m.Groups[1].Value), 0), line);
					seeds++;
				}
			}
			Assert.True(seeds > 0);
		}
		finally
		{
			Application.dataPath = dataPath;
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}
	}
}
