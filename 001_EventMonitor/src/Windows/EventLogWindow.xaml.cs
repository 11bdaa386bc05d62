using System.Windows;
using System.Diagnostics;
using EventMonitor.EventLogs;
using System.Windows.Controls;

namespace EventMonitor.Windows
{
	public partial class EventLogWindow
	{
		public EventLogWindow()
		{
			InitializeComponent();
		}

		private void EventLogSelect_Click(object sender, RoutedEventArgs e) {
			if (!this.IsInitialized)
				return;

			// With nothing selected, the grid keeps whatever it showed before.
			EventLog log = this.EventLogName.SelectedItem as EventLog;
			if (log == null)
				return;

			// All entries of the chosen log are loaded in one call.
			this.EventsList.ItemsSource = WindowsEventLog.GetEventLogEntries(log);
		}
	}
}
