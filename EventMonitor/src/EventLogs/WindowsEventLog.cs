using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;

namespace EventMonitor.EventLogs
{
	public class WindowsEventLog
	{
		public static IEnumerable<EventLogEntry> GetEventLogEntries(string logName) {
			// Single throws if no log on this machine has that name.
			EventLog log = GetEventLogs().Single(i => i.Log == logName);
			List<EventLogEntry> retVal = new List<EventLogEntry>();

			// Every entry is read into a new list; the caller limits how many it shows.
			// The log is closed once read, so its read handle doesn't outlive the call.
			using (log)
				foreach (EventLogEntry entry in log.Entries)
					retVal.Add(entry);

			return retVal;
		}

		/// <summary>
		/// The log is looked up again by name rather than read from this instance.
		/// </summary>
		public static IEnumerable<EventLogEntry> GetEventLogEntries(EventLog log) {
			return GetEventLogEntries(log.Log);
		}

		public static IEnumerable<EventLog> GetEventLogs() {
			return EventLog.GetEventLogs();
		}
	}
}
