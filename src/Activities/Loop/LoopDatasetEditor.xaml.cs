/*
 * Editor for the loop-over-dataset activity. Validation always needs a dataset name, and it adds
 * start-row, stop-row and sort-column checks only when the binder's matching options are on. The
 * sort-column combo is bound once to ColumnNameList, which is refilled from the current dataset's
 * columns each time the drop-down opens. Loading an activity opens the Advanced section only when
 * a sort order is set.
 */
using AutoMate.Plugins.Core.Binders.Loop;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Loop
{
    [ActivityPresentation(
        Presents = typeof(Core.Activities.Loop.LoopDatasetActivity),
        AutowireBinder = true)]
    public partial class LoopDatasetEditor
    {
        /// <summary>
        /// Observable, so the combo whose ItemsSource is this collection shows each refill without
        /// being rebound.
        /// </summary>
        public ObservableCollection<string> ColumnNameList = new ObservableCollection<string>();
        public LoopDatasetEditor()
        {
            InitializeComponent();
            this.cmbSortColumn.ItemsSource = ColumnNameList;

            ActivityChanged += LoopDatasetEditor_ActivityChanged;
            ActivityValidating += LoopDatasetEditor_ActivityValidating;
        }

        private void LoopDatasetEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            // Every optional check below reads a flag from this binder, so a row or column field
            // is required only when its option is enabled.
            LoopDatasetBinder dc = (LoopDatasetBinder)this.DataContext;
            if (!Validate(cmbDatasetName, !string.IsNullOrWhiteSpace(cmbDatasetName.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidDataset)) return;

            if (dc.UseCustomStartRange)
            {
                if (!Validate(txtStartRow, !string.IsNullOrWhiteSpace(txtStartRow.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidRow)) return;
            }

            if (dc.UseCustomStopRange)
            {
                if (!Validate(txtStopRow, !string.IsNullOrWhiteSpace(txtStopRow.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidRow)) return;
            }

            // Any sort order other than Unsorted needs a column to sort by. For example, Unsorted
            // with an empty column combo still passes.
            if (dc.SortOrder != Binders.SortOrder.Unsorted)
            {
                if (!Validate(cmbSortColumn, !string.IsNullOrWhiteSpace(cmbSortColumn.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidColumn)) return;
            }
  
            args.IsValid = true;            
        }



        private void LoopDatasetEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            LoopDatasetBinder dc = (LoopDatasetBinder)this.DataContext;
            expGeneral.IsExpanded = true;
            // Sorted loops open with Advanced expanded so that their sort settings are visible,
            // while unsorted loops keep it collapsed.
            expAdvanced.IsExpanded = (dc.SortOrder != Binders.SortOrder.Unsorted);

        }

        private void cmbSortColumn_DropDownOpened(object sender, RoutedEventArgs e)
        {
            try
            {
                string datasetName = cmbDatasetName.Text;
                // A blank dataset name leaves the previous column list in place rather than
                // clearing it.
                if (!string.IsNullOrWhiteSpace(datasetName))
                {
                    List<string> columnNames = GetColumns(datasetName,true).ToList();
                    // Cleared only after GetColumns returns, so if that call throws, the catch
                    // below leaves the old names in the list.
                    ColumnNameList.Clear();
                    if (columnNames.Count > 0)
                    {
                        foreach (string columnName in columnNames)
                        {
                            ColumnNameList.Add(columnName);
                        }
                    }
                }
            }
            catch(Exception)
            { }
        }
    }
}
