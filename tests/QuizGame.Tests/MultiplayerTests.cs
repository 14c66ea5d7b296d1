using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Prime31;
using UnityEngine;
using Xunit;

public class MultiplayerTests
{
	internal static void FramesUntil(Func<bool> done, int limit)
	{
		for (int i = 0; i < limit && !done(); i++)
		{
			Game.Frames(1);
		}
		Assert.True(done());
	}

	/// <summary>
	/// From the front page (past its question about reminders), or back from a match or its
	/// results to the multiplayer page, a match of the kind given on the first theme of the first
	/// category.
	/// </summary>
	internal static void ChooseTheFirstTheme(string kind)
	{
		for (int page = 0; page < 12 && QuizScript.currentQuizState != QuizScript.NewQuizState.MULTIPLAY_MATCH_SELECT && QuizScript.currentQuizState != QuizScript.NewQuizState.FRONT_PAGE; page++)
		{
			UnityHost.PressBack();
			Game.Frames(30);
		}
		if (QuizScript.currentQuizState == QuizScript.NewQuizState.FRONT_PAGE)
			Game.Tap("MULTIPLAYER");
		Game.Tap(kind);
		Game.Tap("Category 1");
		Assert.True(Example.Tap("1-01"));
		Game.Frames(1);
	}

	[Fact]
	public void APracticeMatchIsPlayedToItsResult()
	{
		PlayTests.StartPastTutorial();
		ChooseTheFirstTheme("PRACTICE MATCH");
		FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE, 300);

		// the first practice bot finds a word at 50, 30 and 10 seconds left
		int word1 = QuizScript.GetScoreForAnswer(0);
		int word2 = QuizScript.GetScoreForAnswer(1);
		int word3 = QuizScript.GetScoreForAnswer(2);
		FramesUntil(() => QuizScriptNetworking.GetMultiRoundScore().multitime < 49.5f, 400);
		Assert.Equal(word1, QuizScriptNetworking.GetMultiRoundScore().scoreP2);
		FramesUntil(() => QuizScriptNetworking.GetMultiRoundScore().multitime < 29.5f, 700);
		Assert.Equal(word1 + word2, QuizScriptNetworking.GetMultiRoundScore().scoreP2);

		// the player finishes first, with about 28 seconds left; the bot is then given its last
		// word and its own finishing time
		Game.SolveOpenWords(10, 1);
		FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_RESULTS, 100);
		Game.Frames(2);
		QuizScriptNetworking.multiplayerRound round = QuizScriptNetworking.GetMultiRoundScore();
		Assert.Equal(word1 + word2 + word3, round.scoreP2);
		Assert.Equal(10, round.finishtimeLeftP2);
		Assert.Equal(word1 + word2 + word3, round.scoreP1);
		Assert.InRange(round.finishtimeLeftP1, 25, 29);
		Assert.Contains(UnityHost.Drawn, item => item.text == "YOU WIN");
		Assert.Equal(1, QuizScript.PlayerData.multi1Points);
	}

	/// <summary>
	/// The other player, played by the test: it waits on the room's port, as a first process
	/// would, and speaks the room's frames (a 4-byte big-endian length, then the message).
	/// </summary>
	internal sealed class Opponent
	{
		TcpClient peer;

		public static Opponent Meet(bool restart = true)
		{
			if (restart)
				PlayTests.StartPastTutorial();
			TcpListener waiting = new TcpListener(IPAddress.Loopback, 0);
			waiting.Start();
			GPGMultiplayer.port = ((IPEndPoint)waiting.LocalEndpoint).Port;
			ChooseTheFirstTheme("ONLINE MATCH");
			Opponent opponent = new Opponent();
			opponent.peer = waiting.AcceptTcpClient();
			waiting.Stop();
			return opponent;
		}

		public List<string> Received()
		{
			List<string> messages = new List<string>();
			NetworkStream stream = peer.GetStream();
			while (stream.DataAvailable)
			{
				byte[] header = ReadBytes(stream, 4);
				messages.Add(Encoding.UTF8.GetString(ReadBytes(stream, (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3])));
			}
			return messages;
		}

		static byte[] ReadBytes(NetworkStream stream, int count)
		{
			byte[] data = new byte[count];
			for (int done = 0; done < count; )
			{
				done += stream.Read(data, done, count - done);
			}
			return data;
		}

		public void Send(string message)
		{
			byte[] data = Encoding.UTF8.GetBytes(message);
			byte[] frame = new byte[4 + data.Length];
			frame[0] = (byte)(data.Length >> 24);
			frame[1] = (byte)(data.Length >> 16);
			frame[2] = (byte)(data.Length >> 8);
			frame[3] = (byte)data.Length;
			Array.Copy(data, 0, frame, 4, data.Length);
			peer.GetStream().Write(frame, 0, frame.Length);
			// the room's reader thread queues it for the next frame
			Thread.Sleep(100);
		}

		public void Close()
		{
			peer.Close();
		}
	}

	const string OpponentIntro = "Intro[Sep]Other[Sep]1[Sep]0[Sep]0[Sep]0[Sep]0[Sep]0[Sep]0[Sep]0[Sep]0[Sep]0[Sep]1[Sep]";

	[Fact]
	public void AReliableMessageIsResentUntilConfirmed()
	{
		Opponent opponent = Opponent.Meet();
		// the game joined a waiting player, so it is the client; unconfirmed, its intro goes
		// again every second
		List<string> received = new List<string>();
		FramesUntil(() => { received.AddRange(opponent.Received()); return received.Count > 0; }, 300);
		Game.Frames(75);
		received.AddRange(opponent.Received());
		List<string> intros = received.Where(m => m.StartsWith("Intro[Sep]")).ToList();
		Assert.Equal(3, intros.Count);
		string id = intros[0].Split(new[] { "[Sep]" }, StringSplitOptions.None)[12];

		opponent.Send("Confirm[Sep]" + id + "[Sep]");
		opponent.Send(OpponentIntro);
		Game.Frames(90);
		List<string> after = opponent.Received();
		Assert.DoesNotContain(after, m => m.StartsWith("Intro[Sep]"));
		Assert.Contains("Confirm[Sep]1[Sep]", after);
		opponent.Close();
	}

	[Fact]
	public void EachScoreMessageCarriesTheRunningTotalAndALeavingOpponentEndsInTheRewards()
	{
		Opponent opponent = Opponent.Meet();
		// the opponent answers with the game's own intro, so both build the same scored puzzle
		List<string> received = new List<string>();
		FramesUntil(() => { received.AddRange(opponent.Received()); return received.Any(m => m.StartsWith("Intro[Sep]")); }, 300);
		opponent.Send(received.First(m => m.StartsWith("Intro[Sep]")).Replace("Intro[Sep]Noname[Sep]", "Intro[Sep]Other[Sep]"));
		FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE, 300);

		Game.SolveOpenWords(10, 1);
		Game.Frames(2);
		List<int> scores = opponent.Received().Where(m => m.StartsWith("Score[Sep]"))
			.Select(m => int.Parse(m.Split(new[] { "[Sep]" }, StringSplitOptions.None)[1])).Distinct().ToList();
		Assert.True(scores.Count > 1);
		for (int i = 1; i < scores.Count; i++)
		{
			Assert.True(scores[i] > scores[i - 1]);
		}

		// the player waits for the opponent's finish; the opponent leaves instead: the results
		// page says so and goes on to the rewards
		FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_RESULTS, 100);
		opponent.Close();
		Game.Frames(240);
		Assert.Equal(QuizScript.NewQuizState.MULTIPLAY_RESULTS_DISCONNECT_OPPONENT, QuizScript.currentQuizState);
		Assert.Contains(UnityHost.Drawn, item => item.text == "Other HAS DISCONNECTED");
		Game.Tap("RESULTS");
		Assert.Equal(QuizScript.NewQuizState.MULTIPLAY_REWARDS, QuizScript.currentQuizState);
	}

	[Fact]
	public void SilencePastTheLimitIsADisconnect()
	{
		Opponent opponent = Opponent.Meet();
		Game.Frames(2);
		opponent.Send(OpponentIntro);
		FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE, 300);

		// after one more message the opponent says nothing: 7 seconds of silence is a disconnect
		opponent.Send("Ticker[Sep]");
		Game.Frames(195);
		Assert.Equal(QuizScript.NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE, QuizScript.currentQuizState);
		Game.Frames(30);
		Assert.Equal(QuizScript.NewQuizState.MULTIPLAY_DISCONNECT_OPPONENT, QuizScript.wantedQuizState);
		opponent.Close();
	}

	[Fact]
	public void PracticeMatchesInARowKeepToTheConfirmQueue()
	{
		// each practice match queues its score and finish messages (3 here) in the 50-slot queue,
		// so 18 matches would run past its end if a match did not start the queue again
		PlayTests.StartPastTutorial();
		for (int match = 1; match <= 18; match++)
		{
			ChooseTheFirstTheme("PRACTICE MATCH");
			FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.PLAY_MULTIPLAYER_DOPUZZLE, 300);
			Game.Frames(15);
			Game.SolveOpenWords(10, 1);
			FramesUntil(() => QuizScript.currentQuizState == QuizScript.NewQuizState.MULTIPLAY_RESULTS, 100);
			Game.Frames(2);
			// each match won reaches its result and is counted
			Assert.Contains(UnityHost.Drawn, item => item.text == "YOU WIN");
			Assert.Equal(match, QuizScript.PlayerData.multi1Points);
		}
	}
}
