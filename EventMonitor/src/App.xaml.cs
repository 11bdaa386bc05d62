/*
 * Runs the program from a tray icon with no main window, and holds the record count that the
 * Options window sets and the viewer windows read.
 */
using System.Windows;
using EventMonitor.Windows;

namespace EventMonitor
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App
	{
		private NotificationIconWrapper _notification = null;

		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);

			// The program keeps running with every window closed; the tray Exit item's Shutdown
			// call ends it.
			ShutdownMode = ShutdownMode.OnExplicitShutdown;
			_notification = new NotificationIconWrapper();
		}

		protected override void OnExit(ExitEventArgs e)
		{
			base.OnExit(e);

			_notification.Dispose();
		}

		public int ResultFilterRecordCount { get; set; }
	}
}
