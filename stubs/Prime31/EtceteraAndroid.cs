// Stand-in for the Prime31 Etcetera Android plugin (local notifications, native share
// sheet, e-mail composer, Play Store review page). Nothing is shown: each request is
// recorded. scheduleNotification returns a new id each call; a cancel removes what it cancels.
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
		}

		public class Share
		{
			public string subject;
			public string image;
		}

		public class Email
		{
			public string to;
			public string subject;
		}

		public static readonly List<Notification> scheduledNotifications = new List<Notification>();
		public static readonly List<Share> shares = new List<Share>();
		public static readonly List<Email> emails = new List<Email>();
		public static int reviewPageOpens;
		private static int nextNotificationId = 1;

		public static int scheduleNotification(int secondsFromNow, string title, string subtitle, string tickerText, string extraData)
		{
			Notification n = new Notification();
			n.id = nextNotificationId++;
			n.secondsFromNow = secondsFromNow;
			n.title = title;
			n.subtitle = subtitle;
			scheduledNotifications.Add(n);
			return n.id;
		}

		public static void cancelNotification(int notificationId)
		{
			scheduledNotifications.RemoveAll(n => n.id == notificationId);
		}

		public static void cancelAllNotifications()
		{
			scheduledNotifications.Clear();
		}

		public static void openReviewPageInPlayStore(bool openInBrowser)
		{
			reviewPageOpens++;
		}

		public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML)
		{
			Email e = new Email();
			e.to = toAddress;
			e.subject = subject;
			emails.Add(e);
		}

		public static void shareWithNativeShareIntent(string body, string subject, string chooserTitle, string pathToImage)
		{
			Share s = new Share();
			s.subject = subject;
			s.image = pathToImage;
			shares.Add(s);
		}
	}
}
