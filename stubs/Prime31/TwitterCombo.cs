// Stand-in for the Prime31 Social Networking plugin's Twitter side (login, posting).
// Nothing is sent: posts are recorded. isLoggedIn() is false until a login happened.
// showLoginDialog() answers at once through loginSucceededEvent. logout() stands for the
// player signing out of Twitter and raises loggedOutEvent.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class TwitterCombo
	{
		public class Post
		{
			public string status;
			public string pathToImage;
			public bool delivered;
		}

		// Events the game's listener subscribes to.
		public static event Action<string> loginSucceededEvent;	// user name
		public static event Action<string> loginFailedEvent;	// reason
		public static event Action loggedOutEvent;
		public static event Action postSucceededEvent;
		public static event Action<string> postFailedEvent;	// reason

		// What the game asked for.
		public static int loginDialogCalls;
		public static readonly List<Post> posts = new List<Post>();
		private static bool loggedIn;

		public static void init(string key, string secret)
		{
		}

		public static bool isLoggedIn()
		{
			return loggedIn;
		}

		public static void showLoginDialog()
		{
			loginDialogCalls++;
			loggedIn = true;
			loginSucceededEvent?.Invoke("player");
		}

		public static void logout()
		{
			loggedIn = false;
			loggedOutEvent?.Invoke();
		}

		// A post is delivered only while logged in.
		public static void postStatusUpdate(string status, string pathToImage)
		{
			Post p = new Post();
			p.status = status;
			p.pathToImage = pathToImage;
			p.delivered = loggedIn;
			posts.Add(p);
			if (p.delivered)
			{
				postSucceededEvent?.Invoke();
			}
			else
			{
				postFailedEvent?.Invoke("Not logged in");
			}
		}
	}
}
