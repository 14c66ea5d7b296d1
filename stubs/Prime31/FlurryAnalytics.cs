// Stand-in for the Prime31 Flurry Analytics plugin (event logging). Nothing is sent:
// each logged event is recorded with its parameters so tests can read what was logged.
using System.Collections.Generic;

namespace Prime31
{
	public static class FlurryAnalytics
	{
		public class LoggedEvent
		{
			public string name;
			public Dictionary<string, string> parameters;
		}

		public static readonly List<LoggedEvent> loggedEvents = new List<LoggedEvent>();

		public static void setContinueSessionMillis(long milliseconds)
		{
		}

		public static void logEvent(string eventName, Dictionary<string, string> parameters, bool isTimed)
		{
			LoggedEvent e = new LoggedEvent();
			e.name = eventName;
			e.parameters = parameters;
			loggedEvents.Add(e);
		}
	}
}
