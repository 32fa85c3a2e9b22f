// Stand-in for the vendor's themed data grid (ActiproSoftware.DataGrid.Contrib.Wpf), which the
// package registry does not serve: a plain WPF DataGrid.
namespace ActiproSoftware.Windows.Controls.DataGrid
{
    public class ThemedDataGrid : System.Windows.Controls.DataGrid
    {
    }
}
