// A stand-in for Xceed's DataGrid for WPF, which no registry here serves: the DataGridControl
// that EventMonitor's windows use, handing on to WPF's own DataGrid (ItemsSource, generated columns).
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/datagrid", "Xceed.Wpf.DataGrid")]

namespace Xceed.Wpf.DataGrid
{
	public class DataGridControl : System.Windows.Controls.DataGrid
	{
	}
}
