using System;
using System.Data;
using System.Data.Common;

using System.Windows;

using System.Data.SqlClient;

namespace EventMonitor.Windows
{
	public partial class HealthMonitoringWindow
	{
		public HealthMonitoringWindow()
		{
			InitializeComponent();
		}

		#region Element Events

		void DatabaseSelector_Cancelled(object sender, EventArgs e)
		{
			SelectDatabasePopup.IsOpen = false;
			SelectDatabasePopup.StaysOpen = false;
		}

		void DatabaseSelector_Submitted(object sender, EventArgs e)
		{
			try
			{
				// At most the Options record count of rows is read (0, for a count of 0 or less,
				// reads all), and the adapter opens and closes the connection itself.
				using (DbDataAdapter adapter = new SqlDataAdapter("select * from aspnet_WebEvent_Events", DatabaseSelector.ConnectionString))
				{
					DataTable dt = new DataTable();
					adapter.Fill(0, Math.Max(((App) App.Current).ResultFilterRecordCount, 0), dt);
					WebEventItems.ItemsSource = dt.DefaultView;
				}

				// The popup closes only after a successful load; on failure it stays open so the
				// connection can be corrected and resubmitted.
				SelectDatabasePopup.IsOpen = false;
				SelectDatabasePopup.StaysOpen = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show("There was a problem connecting to the database: " + ex.Message);
			}
		}

		void SelectDatabaseButton_Click(object sender, RoutedEventArgs e)
		{
			SelectDatabasePopup.IsOpen = true;
			// StaysOpen keeps the popup from closing when focus moves into the selector.
			SelectDatabasePopup.StaysOpen = true;
		}
		#endregion
	}
}
