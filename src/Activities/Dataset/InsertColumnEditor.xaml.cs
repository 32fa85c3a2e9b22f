/*
 * Edits the settings of an insert-column activity, keeping them in an InsertColumnBinder that
 * serves as the pane's DataContext. ActivityChanged installs the binder, and the validating and
 * changing handlers read it without a null check. Validation checks the fields that the chosen
 * insert location needs, and changing has the binder save its values into the activity parameters.
 * Opening the reference-column drop-down fills it with the columns of the dataset named in the
 * dataset box.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AutoMate.Plugins;
using AutoMate.Plugins.Core.Binders.Dataset;

namespace AutoMate.Plugins.Core.UI.Activities.Dataset
{
    using AutoMate.Plugins.UI;
    using AutoMate.Plugins.UI.WPF;
    using AutoMate.Resources.Plugins.Core;


    [ActivityPresentation(Presents = typeof(Core.Activities.Dataset.InsertColumnActivity), AutowireBinder = true)]
    public partial class InsertColumnEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Item source of cmbSortColumn, the column that a Before or After insert is placed
        /// relative to; it is refilled in place on each drop-down.
        /// </summary>
        public ObservableCollection<string> ColumnNameList = new ObservableCollection<string>();

        public InsertColumnEditor()
        {
            this.InitializeComponent();

            this.cmbSortColumn.ItemsSource = ColumnNameList;

            this.ActivityChanged += new ActivityChangedEventHandler(this.Editor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.Editor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.Editor_ActivityValidating);
        }

        private InsertColumnBinder Binder
        {
            get { return this.DataContext as InsertColumnBinder; }
            set { this.DataContext = value; }
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that any early return rejects the activity; the checks stop at the
            // first failure.
            args.IsValid = false;

            if (!this.Validate(this.cmbDatasetName, !string.IsNullOrWhiteSpace(this.cmbDatasetName.Text), R.ValidationSpecifyDataset))
            {
                return;
            }

            // The location decides which position field is required. Index needs txtindex, Before
            // or After needs cmbSortColumn, and any other location needs neither. For example,
            // After with a reference column chosen but no new name passes this check and fails the
            // last one.
            if (this.Binder.InsertColumnLocation == InsertColumnLocation.Index)
            {
                if (!this.Validate(this.txtindex, !string.IsNullOrWhiteSpace(this.txtindex.Text), R.ErrorTbxColByIndexMissing))
                {
                    return;
                }
            }

            if (this.Binder.InsertColumnLocation == InsertColumnLocation.Before || this.Binder.InsertColumnLocation == InsertColumnLocation.After)
            {
                if (!this.Validate(this.cmbSortColumn, !string.IsNullOrWhiteSpace(this.cmbSortColumn.Text), R.ErrorTbxColByNameMissing))
                {
                    return;
                }
            }

            // The new column name is checked whatever the location, so every path that ends valid
            // has one.
            if (!this.Validate(this.tbxNewColumnName, !string.IsNullOrWhiteSpace(this.tbxNewColumnName.Text), R.ErrorTbxNewColumnNameMissing))
            {
                return;
            }

            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as InsertColumnBinder;
        }

        private void cmbSortColumn_DropDownOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                string datasetName = this.cmbDatasetName.Text;
                if (!string.IsNullOrWhiteSpace(datasetName))
                {
                    List<string> columnNames = this.GetColumns(datasetName, true).ToList();
                    // Cleared only after GetColumns has returned, so a blank dataset name or a
                    // lookup that throws keeps the old entries.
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
            catch (Exception) { } //ignore exceptions from the search
        }
    }
}
