// Stand-in for the Prime31 Play Game Services plugin (sign-in, leaderboard scores,
// achievements). Nothing leaves the machine: the stand-in records what the game asks for.
// authenticate() answers at once through authenticationSucceededEvent or
// authenticationFailedEvent; the static setting authenticationSucceeds decides which
// (default: success, since a sign-in is not a licence check). releasedVersion is the newest
// version of the game released, as the service reports it (the game's own 1.48 by default).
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
		}

		// Settings.
		public static bool authenticationSucceeds = true;
		public static float releasedVersion = 1.48f;

		// Events the game's listener subscribes to.
		public static event Action<string> authenticationSucceededEvent;	// player name
		public static event Action<string> authenticationFailedEvent;	// reason

		// What the game asked for.
		public static int authenticateCalls;
		public static readonly List<SubmittedScore> submittedScores = new List<SubmittedScore>();
		public static readonly Dictionary<string, int> achievementSteps = new Dictionary<string, int>();

		public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews)
		{
		}

		public static void enableDebugLog(bool enable)
		{
		}

		public static void setToastSettings(GPGToastPlacement placement)
		{
		}

		public static void authenticate()
		{
			authenticateCalls++;
			if (authenticationSucceeds)
			{
				authenticationSucceededEvent?.Invoke("Player");
			}
			else
			{
				authenticationFailedEvent?.Invoke("Sign-in failed");
			}
		}

		public static void submitScore(string leaderboardId, long score, string scoreTag)
		{
			SubmittedScore s = new SubmittedScore();
			s.leaderboardId = leaderboardId;
			s.score = score;
			submittedScores.Add(s);
		}

		public static void incrementAchievement(string achievementId, int numSteps)
		{
			int steps;
			achievementSteps.TryGetValue(achievementId, out steps);
			achievementSteps[achievementId] = steps + numSteps;
		}
	}
}
