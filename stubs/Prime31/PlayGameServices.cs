// Stand-in for the Prime31 Play Game Services plugin (sign-in, leaderboard scores,
// achievements). Nothing leaves the machine: the stand-in records what the game asks for.
// authenticate() answers at once through authenticationSucceededEvent or
// authenticationFailedEvent; the static setting authenticationSucceeds decides which
// (default: success, since a sign-in is not a licence check).
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class PlayGameServices
	{
		public class SubmittedScore
		{
			public string leaderboardId;
			public long score;
			public string scoreTag;
		}

		// Settings.
		public static bool authenticationSucceeds = true;
		public static string signedInPlayerName = "Player";
		public static string signedInPlayerId = "player-1";
		public static string failureReason = "Sign-in failed";

		// Events the game's listener subscribes to.
		public static event Action<string> authenticationSucceededEvent;	// player name
		public static event Action<string> authenticationFailedEvent;	// reason

		// What the game asked for.
		public static bool isSignedIn;
		public static int authenticateCalls;
		public static string clientId;
		public static bool debugLogEnabled;
		public static GPGToastPlacement toastPlacement = GPGToastPlacement.Top;
		public static readonly List<SubmittedScore> submittedScores = new List<SubmittedScore>();
		public static readonly Dictionary<string, int> achievementSteps = new Dictionary<string, int>();
		public static readonly List<string> unlockedAchievements = new List<string>();

		public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews)
		{
			PlayGameServices.clientId = clientId;
		}

		public static void enableDebugLog(bool enable)
		{
			debugLogEnabled = enable;
		}

		public static void setToastSettings(GPGToastPlacement placement)
		{
			toastPlacement = placement;
		}

		public static void authenticate()
		{
			authenticateCalls++;
			if (authenticationSucceeds)
			{
				isSignedIn = true;
				if (authenticationSucceededEvent != null)
				{
					authenticationSucceededEvent(signedInPlayerName);
				}
			}
			else
			{
				isSignedIn = false;
				if (authenticationFailedEvent != null)
				{
					authenticationFailedEvent(failureReason);
				}
			}
		}

		public static void submitScore(string leaderboardId, long score, string scoreTag)
		{
			SubmittedScore s = new SubmittedScore();
			s.leaderboardId = leaderboardId;
			s.score = score;
			s.scoreTag = scoreTag;
			submittedScores.Add(s);
		}

		public static void incrementAchievement(string achievementId, int numSteps)
		{
			int steps;
			achievementSteps.TryGetValue(achievementId, out steps);
			achievementSteps[achievementId] = steps + numSteps;
		}

		public static void unlockAchievement(string achievementId)
		{
			if (!unlockedAchievements.Contains(achievementId))
			{
				unlockedAchievements.Add(achievementId);
			}
		}

		// Clears the records and settings (for tests); subscribers stay.
		public static void Reset()
		{
			authenticationSucceeds = true;
			signedInPlayerName = "Player";
			signedInPlayerId = "player-1";
			failureReason = "Sign-in failed";
			isSignedIn = false;
			authenticateCalls = 0;
			clientId = null;
			debugLogEnabled = false;
			toastPlacement = GPGToastPlacement.Top;
			submittedScores.Clear();
			achievementSteps.Clear();
			unlockedAchievements.Clear();
		}
	}
}
