/*
 * Checks that WindowsEventLog lists the event logs and reads a log's entries, by name or by
 * EventLog, in the order they were written. The test points Mono's event log store at a fresh
 * temporary folder and creates a source and log there. It clears the setting and deletes the
 * folder afterwards, even when an assertion fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using EventMonitor.EventLogs;
using Xunit;

namespace Tests
{
    public class WindowsEventLogTests
    {
        [Fact]
        public void LogsAndTheirEntriesAreRead()
        {
            // Mono keeps the event logs in this folder instead of the machine's.
            string folder = Path.Combine(Path.GetTempPath(), "eventlogs-" + Guid.NewGuid());
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + folder);
            try
            {
                EventLog.CreateEventSource("TestSource", "TestLog");
                EventLog.WriteEntry("TestSource", "first");
                EventLog.WriteEntry("TestSource", "second", EventLogEntryType.Warning);

                EventLog log = WindowsEventLog.GetEventLogs().Single(l => l.Log == "TestLog");

                Assert.Equal(new[] { "first", "second" }, WindowsEventLog.GetEventLogEntries("TestLog").Select(e => e.Message));
                Assert.Equal(new[] { "first", "second" }, WindowsEventLog.GetEventLogEntries(log).Select(e => e.Message));
                // A log name that does not exist is expected to throw InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => WindowsEventLog.GetEventLogEntries("NoSuchLog"));
            }
            finally
            {
                // Cleared before the folder is deleted, so later code uses the default store
                // again.
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
                Directory.Delete(folder, true);
            }
        }
    }
}
