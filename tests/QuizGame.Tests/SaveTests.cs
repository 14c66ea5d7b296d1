/*
 * Checks that a restart with the same prefs file keeps the coins, the first puzzle's completion
 * and answered words, the finished tutorial and a badge rolled from the machine.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests
{
	[Fact]
	public void ProgressMadeInOneRunIsThereAfterARestart()
	{
		// Uses a fresh temp file name, so no earlier run's save can be read.
		string prefs = Path.Combine(Path.GetTempPath(), "quiztest-save-" + Guid.NewGuid().ToString("N") + ".txt");
		PlayTests.StartPastTutorial(prefs);
		QuizScript.Badges badge = Game.RollTheBadgeMachine(1)[0];
		UnityHost.PressBack();
		Game.Frames(30);
		PlayTests.OpenPuzzleSelect();
		Game.Tap("I");
		Game.SolveOpenWords();
		Assert.True(QuizData.PuzzleCompleted[0][0][0][0]);
		int coins = QuizScript.PlayerData.coins;
		// The snapshot is copied, so later writes into the live array cannot change it.
		bool[] answered = (bool[])QuizData.PuzzleAnswerAnswered[0][0][0][0].Clone();

		Game.Start(prefs);
		// 300 frames let the second boot reach the front page before the checks.
		Game.Frames(300);

		Assert.Equal(coins, QuizScript.PlayerData.coins);
		Assert.True(QuizData.PuzzleCompleted[0][0][0][0]);
		Assert.Equal(answered, QuizData.PuzzleAnswerAnswered[0][0][0][0]);
		Assert.True((bool)Game.Call("HasTutorialBeenCompleted"));
		Assert.Contains(badge, QuizScript.badgesGained);
		Assert.Equal(QuizScript.NewQuizState.FRONT_PAGE, QuizScript.currentQuizState);
	}
}
