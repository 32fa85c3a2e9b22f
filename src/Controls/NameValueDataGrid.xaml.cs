/*
 * Holds an editable grid of name/value setters, backed by an observable list bound in the
 * constructor. The delete command removes the first selected cell's row, and text-box buttons open
 * the expression builder through the parent property pane.
 */
using AutoMate.Plugins.Core.Data;
using Setter = AutoMate.Plugins.Core.Data.Setter;
using AutoMate.Plugins.UI.WPF;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace AutoMate.Plugins.Core.UI.Controls
{
    /// <summary>
    /// Interaction logic for NameValueDataGrid.xaml
    /// </summary>
    public partial class NameValueDataGrid
    {
        public NameValueDataGrid()
        {
            this.InitializeComponent();
            // Binds to the list instance created by the field initializer. Replacing the public
            // field afterwards leaves the grid on the old list.
            dataGrid.ItemsSource = NameValueList;
        }

        public void Reset()
        {
            int count = NameValueList.Count;

            if (count > 0)
            {
                // Removes from the front one item at a time, using the count taken before the
                // loop. Four rows means four RemoveAt(0) calls.
                for (int ct = 0; ct < count; ct++)
                {
                    NameValueList.RemoveAt(0);
                }
            }
        }

        public ObservableCollection<Setter> NameValueList = new ObservableCollection<Setter>();

        private void OnDeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (dataGrid.SelectedCells.Count > 0)
            {
                var selectedCell = dataGrid.SelectedCells[0];

                NameValueList.Remove(selectedCell.Item as Setter);
            }
        }


        public ActivityPropertyPane? ParentPropertyPane { get; set; }

        private void TextBox_ButtonClick(object sender, RoutedEventArgs e)
        {
            // ParentPropertyPane must be assigned before any such button is clicked.
            ParentPropertyPane!.LaunchExpressionBuilder(sender);
        }
    }
}
