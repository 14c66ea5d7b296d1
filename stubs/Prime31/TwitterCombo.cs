// Stand-in for the Prime31 Social Networking plugin's Twitter side (login, posting).
// Nothing is sent: posts are recorded. isLoggedIn() is false until a login happened.
// showLoginDialog() answers at once through loginSucceededEvent or loginFailedEvent;
// the static setting loginSucceeds decides which (default: success).
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class TwitterCombo
	{
		public class Post
		{
			public string status;
			public byte[] image;
			public bool delivered;
		}

		// Settings.
		public static bool loginSucceeds = true;
		public static string loggedInUsername = "player";
		public static string failureReason = "Login failed";
		public static bool postSucceeds = true;

		// Events the game's listener subscribes to.
		public static event Action<string> loginSucceededEvent;	// user name
		public static event Action<string> loginFailedEvent;	// reason
		public static event Action loggedOutEvent;
		public static event Action postSucceededEvent;
		public static event Action<string> postFailedEvent;	// reason

		// What the game asked for.
		public static string consumerKey;
		public static string consumerSecret;
		public static int loginDialogCalls;
		public static readonly List<Post> posts = new List<Post>();
		private static bool loggedIn;

		public static void init(string key, string secret)
		{
			consumerKey = key;
			consumerSecret = secret;
		}

		public static bool isLoggedIn()
		{
			return loggedIn;
		}

		public static void showLoginDialog()
		{
			loginDialogCalls++;
			if (loginSucceeds)
			{
				loggedIn = true;
				if (loginSucceededEvent != null)
				{
					loginSucceededEvent(loggedInUsername);
				}
			}
			else
			{
				loggedIn = false;
				if (loginFailedEvent != null)
				{
					loginFailedEvent(failureReason);
				}
			}
		}

		public static void logout()
		{
			loggedIn = false;
			if (loggedOutEvent != null)
			{
				loggedOutEvent();
			}
		}

		public static void postStatusUpdate(string status)
		{
			postStatusUpdate(status, null);
		}

		public static void postStatusUpdate(string status, byte[] image)
		{
			Post p = new Post();
			p.status = status;
			p.image = image;
			p.delivered = loggedIn && postSucceeds;
			posts.Add(p);
			if (p.delivered)
			{
				if (postSucceededEvent != null)
				{
					postSucceededEvent();
				}
			}
			else if (postFailedEvent != null)
			{
				postFailedEvent(loggedIn ? "Post failed" : "Not logged in");
			}
		}

		public static void Reset()
		{
			loginSucceeds = true;
			loggedInUsername = "player";
			failureReason = "Login failed";
			postSucceeds = true;
			consumerKey = null;
			consumerSecret = null;
			loginDialogCalls = 0;
			posts.Clear();
			loggedIn = false;
		}
	}
}
