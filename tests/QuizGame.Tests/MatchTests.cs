using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests
{
	static string NewPrefsFile()
	{
		return Path.Combine(Path.GetTempPath(), "quiztest-" + Guid.NewGuid().ToString("N") + ".txt");
	}

	static string[] Fields(string message)
	{
		return message.Split(new[] { "[Sep]" }, StringSplitOptions.None);
	}

	/// <summary>
	/// What the game sends the opponent up to its first intro.
	/// </summary>
	static List<string> UpToTheIntro(MultiplayerTests.Opponent opponent)
	{
		List<string> received = new List<string>();
		MultiplayerTests.FramesUntil(() => { received.AddRange(opponent.Received()); return received.Any(m => m.StartsWith("Intro[Sep]")); }, 300);
		return received;
	}

	static string IntroFrom(MultiplayerTests.Opponent opponent)
	{
		return UpToTheIntro(opponent).First(m => m.StartsWith("Intro[Sep]"));
	}

	/// <summary>
	/// The clues of the match puzzle still open, as drawn.
	/// </summary>
	static List<string> OpenClues()
	{
		int[] questions = Game.Get<int[]>("questions");
		List<string> clues = new List<string>();
		for (int k = 0; k < questions.Length; k++)
		{
			if (QuizScript.immediatePuzzleAnswerUsed[questions[k]] && !QuizScript.immediatePuzzleAnswerAnswered[questions[k]])
				clues.Add(Game.Get<string[]>("questionUsed")[k]);
		}
		return clues;
	}

	static void StartThePracticeMatch()
	{
		MultiplayerTests.ChooseTheFirstTheme("PRACTICE MATCH");
		MultiplayerTests.FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE, 300);
		Game.Frames(15);
	}

	[Fact]
	public void ANewMatchSendsNoMessageOfTheMatchBefore()
	{
		// a match whose opponent confirms nothing and leaves: its intro, scores and finish stay
		// unconfirmed, each resent every second from its own moment
		MultiplayerTests.Opponent first = MultiplayerTests.Opponent.Meet();
		first.Send(IntroFrom(first).Replace("Intro[Sep]Noname[Sep]", "Intro[Sep]Other[Sep]"));
		MultiplayerTests.FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE, 300);
		for (int word = 0; word < 3; word++)
		{
			Game.SolveOpenWords(1, 1);
			Game.Frames(8);
		}
		MultiplayerTests.FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_RESULTS, 100);
		first.Close();

		MultiplayerTests.Opponent next = MultiplayerTests.Opponent.Meet(false);
		List<string> received = UpToTheIntro(next);
		Game.Frames(60);
		received.AddRange(next.Received());
		Assert.DoesNotContain(received, m => m.StartsWith("Score[Sep]") || m.StartsWith("FinishEarly[Sep]"));
		next.Close();
	}

	[Fact]
	public void TheClientCountsAWordAsTheHostDoes()
	{
		// the game's intros tell the easy maximum of the seed it drew; the host's seed is one
		// whose maximum is below that of the client's own first puzzle
		string hostIntro = null;
		MultiplayerTests.Opponent opponent = null;
		for (int tries = 0; tries < 20; tries++)
		{
			opponent = MultiplayerTests.Opponent.Meet();
			string intro = IntroFrom(opponent);
			if (hostIntro != null && int.Parse(Fields(intro)[8]) > int.Parse(Fields(hostIntro)[8]))
				break;
			if (hostIntro == null || int.Parse(Fields(intro)[8]) < int.Parse(Fields(hostIntro)[8]))
				hostIntro = intro;
			opponent.Close();
			opponent = null;
		}
		Assert.NotNull(opponent);

		// the game is the client: it rebuilds its puzzle from the host's seed
		opponent.Send(hostIntro.Replace("Intro[Sep]Noname[Sep]", "Intro[Sep]Host[Sep]"));
		MultiplayerTests.FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE, 300);
		Assert.True(QuizScriptNetworking.AmITheClient());
		opponent.Received();

		string word = Game.SolveOpenWords(1, 1);
		Game.Frames(2);
		string score = opponent.Received().First(m => m.StartsWith("Score[Sep]"));
		Assert.Equal(word.Length.ToString(), Fields(score)[1]);
		opponent.Close();
	}

	[Fact]
	public void HintsInAMatchStopAtTheMatchLimit()
	{
		PlayTests.StartPastTutorial();
		Assert.Equal(1, QuizScript.GetMultiHintLimit());
		StartThePracticeMatch();
		int coins = QuizScript.PlayerData.coins;
		Game.Tap(OpenClues()[0]);
		Game.Tap("80");
		Game.Tap("YES");
		Assert.Equal(coins - 80, QuizScript.PlayerData.coins);

		// the limit is reached: a clue no longer opens the hint choice
		Game.Tap(OpenClues()[1]);
		Assert.Equal("PLAY", Game.Get<object>("dopuzzlestate").ToString());

		// the next match counts afresh
		StartThePracticeMatch();
		Game.Tap(OpenClues()[0]);
		Assert.Equal("HINT", Game.Get<object>("dopuzzlestate").ToString());
	}

	[Fact]
	public void ALockedMultiplayerThemeIsUnlockedForItsCoins()
	{
		string prefs = NewPrefsFile();
		Game.StartPastTutorial(prefs);
		QuizScript.GivePlayerCoins(150 - QuizScript.PlayerData.coins);
		// the notification ask first
		Game.Tap("NO");
		Game.Tap("MULTIPLAYER");
		Game.Tap("ONLINE MATCH");
		Game.Tap("Category 1");

		// four locked puzzles at 50 coins each: too few coins are refused
		Game.Tap("1-02");
		Assert.Contains(UnityHost.Drawn, item => item.text == "200 / 150");
		Game.Tap("YES");
		Assert.Equal(150, QuizScript.PlayerData.coins);
		Assert.Contains(UnityHost.Drawn, item => item.text == "200 / 150");
		Game.Tap("NO");
		Assert.DoesNotContain(UnityHost.Drawn, item => item.text == "200 / 150");

		QuizScript.GivePlayerCoins(100);
		Game.Tap("1-02");
		Game.Tap("YES");
		Assert.Equal(50, QuizScript.PlayerData.coins);
		Assert.Equal(QuizScript.NewQuizState.MULTIPLAY_THEME_SELECT, QuizScript.currentQuizState);

		// unlocked for good
		PlayerPrefs.Save();
		Game.StartPastTutorial(prefs);
		Assert.True((bool)Game.Call("IsPuzzleUnlockedForMulti", QuizData.Category.GEOGRAPHY_1, 1));
	}

	[Fact]
	public void AfterASaveTheOpponentIsToldNoname()
	{
		string prefs = NewPrefsFile();
		PlayTests.StartPastTutorial(prefs);
		// a practice match won saves the profile
		StartThePracticeMatch();
		Game.SolveOpenWords(10, 1);
		MultiplayerTests.FramesUntil(() => QuizScript.PlayerData.multi1Points == 1, 100);
		PlayerPrefs.Save();
		Game.StartPastTutorial(prefs);
		MultiplayerTests.Opponent opponent = MultiplayerTests.Opponent.Meet(false);
		Assert.Equal("Noname", Fields(IntroFrom(opponent))[1]);
		opponent.Close();
	}
}
