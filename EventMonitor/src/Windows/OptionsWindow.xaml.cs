/*
 * Saves the typed record count on the App for the viewer windows and closes, while Cancel closes
 * without saving.
 */
using System;
using System.Windows;

namespace EventMonitor.Windows
{
	/// <summary>
	/// Interaction logic for OptionsWindow.xaml
	/// </summary>
	public partial class OptionsWindow
	{
		public OptionsWindow()
		{
			InitializeComponent();
		}

		private void OKButton_Click(object sender, RoutedEventArgs e) {
			object filterResultsVal = this.ResultsFilterBox.Text;
			// Text that is empty or not a whole number saves -1, which the viewers treat as no
			// limit: "50" saves 50, and "abc" saves -1.
			int filterResultsInt = -1;
			int parsedVal;

			if (filterResultsVal != null && !DBNull.Value.Equals(filterResultsVal) && int.TryParse(filterResultsVal.ToString(), out parsedVal))
				filterResultsInt = parsedVal;

			((App) App.Current).ResultFilterRecordCount = filterResultsInt;

			this.Close();
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e) {
			this.Close();
		}
	}
}
