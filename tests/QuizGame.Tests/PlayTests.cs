using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// A returning player on the front page, past its question about reminders.
	/// </summary>
	internal static void StartPastTutorial()
	{
		Game.StartPastTutorial();
		// the front page first asks about reminders
		TapAndSettle("NO");
	}

	internal static void TapAndSettle(string text)
	{
		Assert.True(Example.Tap(text), "nothing drawn as " + text);
		Game.Frames(30);
	}

	static bool Answered(int answer)
	{
		return (bool)Game.Call("IsAnswerAnswered", answer);
	}

	/// <summary>
	/// The free fragments that spell the word, front first.
	/// </summary>
	static List<string> FragmentsOf(string word)
	{
		string[] splits = Game.Get<string[]>("lettersSplits");
		bool[] selected = (bool[])Game.Get<bool[]>("lettersSelected").Clone();
		List<string> fragments = new List<string>();
		while (word.Length > 0)
		{
			int j;
			for (j = 0; j < splits.Length; j++)
			{
				if (!selected[j] && !string.IsNullOrEmpty(splits[j]) && word.StartsWith(splits[j]))
					break;
			}
			Assert.True(j < splits.Length, "no fragment starts " + word);
			selected[j] = true;
			fragments.Add(splits[j]);
			word = word.Substring(splits[j].Length);
		}
		return fragments;
	}

	/// <summary>
	/// Taps the fragments of every word the puzzle still has open.
	/// </summary>
	internal static void SolveTheOpenWords()
	{
		string[] answers = Game.Get<string[]>("wordAnswerNoSpaces");
		for (int i = 0; i < 10; i++)
		{
			if (!(bool)Game.Call("IsAnswerUsed", i) || Answered(i))
				continue;
			foreach (string fragment in FragmentsOf(answers[i]))
			{
				TapAndSettle(fragment);
			}
			Assert.True(Answered(i));
		}
	}

	/// <summary>
	/// The clue text of the first word still open.
	/// </summary>
	static string FirstOpenClue()
	{
		int[] questions = Game.Get<int[]>("questions");
		for (int k = 0; k < questions.Length; k++)
		{
			if ((bool)Game.Call("IsAnswerUsed", questions[k]) && !Answered(questions[k]))
				return Game.Get<string[]>("questionUsed")[k];
		}
		return null;
	}

	internal static void OpenPuzzleSelect()
	{
		TapAndSettle("PLAY");
		TapAndSettle("Category 1");
		TapAndSettle("1-01");
		Assert.Equal(QuizScript.NewQuizState.PLAY_PUZZLE_SELECT, QuizScript.currentQuizState);
	}

	[Fact]
	public void ThePuzzlePlayedToItsEndGivesXpAndCoinsAndShowsComplete()
	{
		StartPastTutorial();
		OpenPuzzleSelect();
		TapAndSettle("I");
		int xp = QuizScript.PlayerData.XP;
		int coins = QuizScript.PlayerData.coins;

		SolveTheOpenWords();
		Game.Frames(30);

		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		Assert.Equal(xp + 200, QuizScript.PlayerData.XP);
		Assert.Equal(coins + 10, QuizScript.PlayerData.coins);
		Assert.True(QuizData.PuzzleCompleted[0][0][0][0]);

		UnityHost.PressBack();
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.PLAY_PUZZLE_SELECT, QuizScript.currentQuizState);
		// a finished puzzle shows its tick in place of its numeral
		Assert.False(Example.Tap("I"));
		Assert.True(Example.Tap("checked_64"));
	}

	[Fact]
	public void AWrongSequenceAnswersNothingAndUndoTakesItBack()
	{
		StartPastTutorial();
		OpenPuzzleSelect();
		TapAndSettle("I");
		string[] answers = Game.Get<string[]>("wordAnswerNoSpaces");
		List<string> word = FragmentsOf(answers[0]);

		// the word's fragments back to front
		TapAndSettle(word[word.Count - 1]);
		TapAndSettle(word[0]);
		Assert.Equal(2, Game.Get<List<int>>("currentAnswerList").Count);
		for (int i = 0; i < 10; i++)
		{
			Assert.False(Answered(i));
		}

		TapAndSettle(Game.Get<string>("currentAnswer"));
		TapAndSettle(Game.Get<string>("currentAnswer"));
		Assert.Empty(Game.Get<List<int>>("currentAnswerList"));
		Assert.DoesNotContain(true, Game.Get<bool[]>("lettersSelected"));
	}

	[Fact]
	public void AHintLightsItsWordForItsCoinsAndIsRefusedWithTooFew()
	{
		StartPastTutorial();
		OpenPuzzleSelect();
		TapAndSettle("I");
		int coins = QuizScript.PlayerData.coins;

		TapAndSettle(FirstOpenClue());
		TapAndSettle("80");
		TapAndSettle("YES");
		Assert.Equal(coins - 80, QuizScript.PlayerData.coins);
		string word = Game.Get<string[]>("wordAnswerNoSpaces")[Game.Get<int>("currentHintWanted")];
		string[] splits = Game.Get<string[]>("lettersSplits");
		bool[] lit = Game.Get<bool[]>("lettersHintHighlight");
		int length = 0;
		for (int j = 0; j < lit.Length; j++)
		{
			if (lit[j])
			{
				Assert.Contains(splits[j], word);
				length += splits[j].Length;
			}
		}
		Assert.Equal(word.Length, length);

		QuizScript.GivePlayerCoins(79 - QuizScript.PlayerData.coins);
		TapAndSettle(FirstOpenClue());
		TapAndSettle("80");
		TapAndSettle("YES");
		Assert.Equal(79, QuizScript.PlayerData.coins);
		Assert.Equal("HINT", Game.Get<object>("dopuzzlestate").ToString());
	}

	[Fact]
	public void TheTutorialEndsAtTheFrontPageAndTheNextStartRunsEveryStartStep()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "quiztest-" + System.Guid.NewGuid().ToString("N") + ".txt");
		Game.Start(prefs);
		Game.Frames(300);
		TapAndSettle("NEXT");
		TapAndSettle("NEXT");
		SolveTheOpenWords();
		// well done, now a hint
		TapAndSettle("NEXT");
		TapAndSettle(FirstOpenClue());
		TapAndSettle("80");
		TapAndSettle("YES");
		SolveTheOpenWords();
		TapAndSettle("NEXT");
		Assert.Equal(QuizScript.NewQuizState.PLAY_CATEGORY_SELECT, QuizScript.currentQuizState);

		// stage 3: a puzzle of the player's choosing
		TapAndSettle("Category 1");
		TapAndSettle("1-01");
		TapAndSettle("I");
		SolveTheOpenWords();
		Game.Frames(30);
		for (int i = 0; i < 4; i++)
		{
			UnityHost.PressBack();
			Game.Frames(30);
		}
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Assert.True((bool)Game.Call("HasTutorialBeenCompleted"));

		PlayerPrefs.Save();
		Game.Start(prefs);
		Game.Frames(300);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
		Assert.True(Game.Get<bool>("doneStartLoopComplete"));
	}

	[Fact]
	public void ALockedPuzzleOpensForItsCoinsAndNotWithout()
	{
		StartPastTutorial();
		OpenPuzzleSelect();
		QuizScript.GivePlayerCoins(10 - QuizScript.PlayerData.coins);

		TapAndSettle("II");
		TapAndSettle("50");
		TapAndSettle("YES");
		Assert.Equal(10, QuizScript.PlayerData.coins);
		Assert.True((bool)Game.Call("IsNormalPuzzleLocked", 1));

		QuizScript.GivePlayerCoins(90);
		TapAndSettle("NO");
		TapAndSettle("50");
		TapAndSettle("YES");
		Assert.Equal(50, QuizScript.PlayerData.coins);
		Assert.False((bool)Game.Call("IsNormalPuzzleLocked", 1));
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		Assert.Equal(1, QuizScript.currentPuzzle);
	}

	[Fact]
	public void ALockedDailyOpensByVideoAndPlays()
	{
		StartPastTutorial();
		// day 10 is in the second week; the first week's dailies are locked
		QuizScript.todaysDailyPuzzle = 10;
		TapAndSettle("Daily Puzzle");
		TapAndSettle("Left_arrow_button_64");
		Assert.True((bool)Game.Call("IsDailyPuzzleClosed", 2));

		TapAndSettle("Daily 2");
		Assert.Equal(QuizScript.NewQuizState.UNLOCK_DAILY_PUZZLE, QuizScript.currentQuizState);
		TapAndSettle("videoad");
		Game.Frames(60);
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		Assert.True(QuizScript.doingDailyPuzzles);
		Assert.Equal(2, QuizScript.activeDailyPuzzle);

		SolveTheOpenWords();
		Game.Frames(30);
		Assert.True(QuizData.DailyPuzzleCompleted[0, 2]);
		Assert.Equal("FINISH_PUZZLE", Game.Get<object>("dopuzzlestate").ToString());
	}

	[Fact]
	public void AFailedVideoLeavesTheDailyLocked()
	{
		StartPastTutorial();
		QuizScript.todaysDailyPuzzle = 10;
		VideoAdNetwork.videoFinishes = false;
		TapAndSettle("Daily Puzzle");
		TapAndSettle("Left_arrow_button_64");
		TapAndSettle("Daily 2");
		TapAndSettle("videoad");
		Game.Frames(60);
		Assert.Equal(QuizScript.NewQuizState.UNLOCK_DAILY_PUZZLE, QuizScript.currentQuizState);
		Assert.True((bool)Game.Call("IsDailyPuzzleClosed", 2));
	}
}
