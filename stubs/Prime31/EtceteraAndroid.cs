// Stand-in for the Prime31 Etcetera Android plugin (local notifications, native share
// sheet, e-mail composer, Play Store review page). Nothing is shown: each request is
// recorded. scheduleNotification returns a new id each call.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class EtceteraAndroid
	{
		public class Notification
		{
			public int id;
			public int secondsFromNow;
			public string title;
			public string subtitle;
			public string tickerText;
			public string extraData;
		}

		public class Share
		{
			public string body;
			public string subject;
			public string chooserTitle;
			public string imagePath;
		}

		public class Email
		{
			public string to;
			public string subject;
			public string body;
			public bool isHTML;
		}

		// Raised when the game asks for the review page, so a listener can react.
		public static event Action reviewPageOpenedEvent;

		public static readonly List<Notification> scheduledNotifications = new List<Notification>();
		public static readonly List<int> cancelledNotifications = new List<int>();
		public static int cancelAllCalls;
		public static readonly List<Share> shares = new List<Share>();
		public static readonly List<Email> emails = new List<Email>();
		public static readonly List<bool> reviewPageOpens = new List<bool>();
		private static int nextNotificationId = 1;

		public static int scheduleNotification(int secondsFromNow, string title, string subtitle, string tickerText, string extraData)
		{
			Notification n = new Notification();
			n.id = nextNotificationId++;
			n.secondsFromNow = secondsFromNow;
			n.title = title;
			n.subtitle = subtitle;
			n.tickerText = tickerText;
			n.extraData = extraData;
			scheduledNotifications.Add(n);
			return n.id;
		}

		// The pending list is what is still scheduled: scheduled minus cancelled.
		public static List<Notification> PendingNotifications()
		{
			List<Notification> pending = new List<Notification>();
			foreach (Notification n in scheduledNotifications)
			{
				if (!cancelledNotifications.Contains(n.id))
				{
					pending.Add(n);
				}
			}
			return pending;
		}

		public static void cancelNotification(int notificationId)
		{
			cancelledNotifications.Add(notificationId);
		}

		public static void cancelAllNotifications()
		{
			cancelAllCalls++;
			foreach (Notification n in scheduledNotifications)
			{
				if (!cancelledNotifications.Contains(n.id))
				{
					cancelledNotifications.Add(n.id);
				}
			}
		}

		public static void openReviewPageInPlayStore(bool openInBrowser)
		{
			reviewPageOpens.Add(openInBrowser);
			if (reviewPageOpenedEvent != null)
			{
				reviewPageOpenedEvent();
			}
		}

		public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML)
		{
			Email e = new Email();
			e.to = toAddress;
			e.subject = subject;
			e.body = text;
			e.isHTML = isHTML;
			emails.Add(e);
		}

		public static void shareWithNativeShareIntent(string body, string subject, string chooserTitle, string pathToImage)
		{
			Share s = new Share();
			s.body = body;
			s.subject = subject;
			s.chooserTitle = chooserTitle;
			s.imagePath = pathToImage;
			shares.Add(s);
		}

		public static void Reset()
		{
			scheduledNotifications.Clear();
			cancelledNotifications.Clear();
			cancelAllCalls = 0;
			shares.Clear();
			emails.Clear();
			reviewPageOpens.Clear();
			nextNotificationId = 1;
		}
	}
}
