/*
 * Single-player play tests: puzzles, hints, locked puzzles, dailies and the end of the tutorial.
 * StartPastTutorial here adds the answer to the reminder question on top of
 * Game.StartPastTutorial, and the other test classes use it too. The helpers read the puzzle's
 * private state through Game.Get and Game.Call; questions maps each clue slot k to the index of
 * its answer.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// A returning player on the front page, past its question about reminders.
	/// </summary>
	internal static void StartPastTutorial(string prefsFile = null)
	{
		Game.StartPastTutorial(prefsFile);
		// the front page first asks about reminders
		Game.Tap("NO");
	}

	static bool Answered(int answer)
	{
		// IsAnswerAnswered is not public on QuizScript, so it is reached by reflection.
		return (bool)Game.Call("IsAnswerAnswered", answer);
	}

	/// <summary>
	/// The clue text of the first word still open.
	/// </summary>
	static string FirstOpenClue()
	{
		// questions[k] is the answer index behind clue slot k, while questionUsed is indexed by
		// slot. So the clue returned belongs to the first used answer that is not yet answered, in
		// slot order.
		int[] questions = Game.Get<int[]>("questions");
		for (int k = 0; k < questions.Length; k++)
		{
			if ((bool)Game.Call("IsAnswerUsed", questions[k]) && !Answered(questions[k]))
				return Game.Get<string[]>("questionUsed")[k];
		}
		// null once no used word is left open.
		return null;
	}

	internal static void OpenPuzzleSelect()
	{
		Game.Tap("PLAY");
		Game.Tap("Category 1");
		Game.Tap("1-01");
		Assert.Equal(QuizScript.NewQuizState.PLAY_PUZZLE_SELECT, QuizScript.currentQuizState);
	}

	[Fact]
	public void ThePuzzlePlayedToItsEndGivesXpAndCoinsAndShowsComplete()
	{
		StartPastTutorial();
		OpenPuzzleSelect();
		Game.Tap("I");
		int xp = QuizScript.PlayerData.XP;
		int coins = QuizScript.PlayerData.coins;

		Game.SolveOpenWords();
		Game.Frames(30);

		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		// Solving every open word finishes the puzzle: 200 XP and 10 coins are added, and the
		// state stays PLAY_DOPUZZLE until back is pressed.
		Assert.Equal(xp + 200, QuizScript.PlayerData.XP);
		Assert.Equal(coins + 10, QuizScript.PlayerData.coins);
		Assert.True(QuizData.PuzzleCompleted[0][0][0][0]);
		// the rewards come with the firework
		Assert.Single(AudioSource.played, clip => clip == "Firework");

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
		Game.Tap("I");
		string[] answers = Game.Get<string[]>("wordAnswerNoSpaces");
		List<string> word = Game.FragmentsOf(answers[0]);

		// the word's fragments back to front
		Game.Tap(word[word.Count - 1]);
		Game.Tap(word[0]);
		// Both fragments are held, yet no answer counts.
		Assert.Equal(2, Game.Get<List<int>>("currentAnswerList").Count);
		for (int i = 0; i < 10; i++)
		{
			Assert.False(Answered(i));
		}

		// Each tap on the answer built so far takes a fragment back; two taps empty the list and
		// free every letter.
		Game.Tap(Game.Get<string>("currentAnswer"));
		Game.Tap(Game.Get<string>("currentAnswer"));
		Assert.Empty(Game.Get<List<int>>("currentAnswerList"));
		Assert.DoesNotContain(true, Game.Get<bool[]>("lettersSelected"));
	}

	[Fact]
	public void AHintLightsItsWordForItsCoinsAndIsRefusedWithTooFew()
	{
		StartPastTutorial();
		OpenPuzzleSelect();
		Game.Tap("I");
		int coins = QuizScript.PlayerData.coins;

		Game.Tap(FirstOpenClue());
		Game.Tap("80");
		Game.Tap("YES");
		Assert.Equal(coins - 80, QuizScript.PlayerData.coins);
		// currentHintWanted is the answer index of the hinted word, which is read back from
		// wordAnswerNoSpaces.
		string word = Game.Get<string[]>("wordAnswerNoSpaces")[Game.Get<int>("currentHintWanted")];
		string[] splits = Game.Get<string[]>("lettersSplits");
		bool[] lit = Game.Get<bool[]>("lettersHintHighlight");
		// Each lit fragment lies in the word, and the lengths add up to the word's length; for
		// example, lit fragments of 3 and 4 letters match a 7-letter word.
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

		// GivePlayerCoins adds a difference, so this sets the coins to exactly 79, one short of
		// the hint.
		QuizScript.GivePlayerCoins(79 - QuizScript.PlayerData.coins);
		Game.Tap(FirstOpenClue());
		Game.Tap("80");
		Game.Tap("YES");
		Assert.Equal(79, QuizScript.PlayerData.coins);
		// Refused, the page stays in the hint choice and no coins are taken.
		Assert.Equal("HINT", Game.Get<object>("dopuzzlestate").ToString());
	}

	[Fact]
	public void TheTutorialEndsAtTheFrontPageAndTheNextStartRunsEveryStartStep()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "quiztest-" + System.Guid.NewGuid().ToString("N") + ".txt");
		TutorialTests.PlayTheTutorial(prefs);
		// TutorialTests.PlayTheTutorial plays the tutorial on this prefs file; after the save, a
		// restart on the same file must run every start step and land on the front page.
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
		// 10 coins, too few for the 50-coin unlock.
		QuizScript.GivePlayerCoins(10 - QuizScript.PlayerData.coins);

		Game.Tap("II");
		Game.Tap("50");
		Game.Tap("YES");
		Assert.Equal(10, QuizScript.PlayerData.coins);
		// Refused: the coins are unchanged and puzzle index 1 stays locked.
		Assert.True((bool)Game.Call("IsNormalPuzzleLocked", 1));

		// Up to 100 coins; NO is tapped before the unlock is tried again.
		QuizScript.GivePlayerCoins(90);
		Game.Tap("NO");
		Game.Tap("50");
		Game.Tap("YES");
		// 50 of the 100 coins are spent, and the unlocked puzzle opens at once as the current
		// puzzle.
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
		Game.Tap("Daily Puzzle");
		// The left arrow shows the first week, where daily 2 is closed.
		Game.Tap("Left_arrow_button_64");
		Assert.True((bool)Game.Call("IsDailyPuzzleClosed", 2));

		Game.Tap("Daily 2");
		Assert.Equal(QuizScript.NewQuizState.UNLOCK_DAILY_PUZZLE, QuizScript.currentQuizState);
		Game.Tap("videoad");
		Game.Frames(60);
		// A finished video unlocks daily 2 and starts it as a daily puzzle.
		Assert.Equal(QuizScript.NewQuizState.PLAY_DOPUZZLE, QuizScript.currentQuizState);
		Assert.True(QuizScript.doingDailyPuzzles);
		Assert.Equal(2, QuizScript.activeDailyPuzzle);

		Game.SolveOpenWords();
		Game.Frames(30);
		Assert.True(QuizData.DailyPuzzleCompleted[0, 2]);
		Assert.Equal("FINISH_PUZZLE", Game.Get<object>("dopuzzlestate").ToString());
	}

	[Fact]
	public void AFailedVideoLeavesTheDailyLocked()
	{
		StartPastTutorial();
		QuizScript.todaysDailyPuzzle = 10;
		// The video does not finish, so the daily must stay locked and the unlock page stays open.
		VideoAdNetwork.videoFinishes = false;
		Game.Tap("Daily Puzzle");
		Game.Tap("Left_arrow_button_64");
		Game.Tap("Daily 2");
		Game.Tap("videoad");
		Game.Frames(60);
		Assert.Equal(QuizScript.NewQuizState.UNLOCK_DAILY_PUZZLE, QuizScript.currentQuizState);
		Assert.True((bool)Game.Call("IsDailyPuzzleClosed", 2));
	}
}
