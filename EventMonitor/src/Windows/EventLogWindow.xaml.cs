using System.Windows;
using System.Diagnostics;
using System.Linq;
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

			// At most the Options record count of entries is shown; 0 or less shows all.
			int count = ((App) App.Current).ResultFilterRecordCount;
			this.EventsList.ItemsSource = WindowsEventLog.GetEventLogEntries(log).Take(count > 0 ? count : int.MaxValue).ToList();
		}
	}
}
