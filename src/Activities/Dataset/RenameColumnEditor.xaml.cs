/*
 * Edits the settings of a rename-column activity, keeping them in a RenameColumnBinder that serves
 * as the pane's DataContext. ActivityChanged installs the binder, which the validating and
 * changing handlers read without a null check. Validation requires a dataset, either a column name
 * or an index depending on the binder's mode, and a new name. Changing has the binder save its
 * values into the activity parameters. Opening the column drop-down fills it with the named
 * dataset's columns.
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

    [ActivityPresentation(Presents = typeof(Core.Activities.Dataset.RenameColumnActivity), AutowireBinder = true)]
    public partial class RenameColumnEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Item source of cmbColumnName, refilled in place each time the drop-down opens.
        /// </summary>
        public ObservableCollection<string> ColumnNameList = new ObservableCollection<string>();

        public RenameColumnEditor()
        {
            this.InitializeComponent();

            this.cmbColumnName.ItemsSource = ColumnNameList;

            this.ActivityChanged += new ActivityChangedEventHandler(this.Editor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.Editor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.Editor_ActivityValidating);
        }

        private RenameColumnBinder Binder
        {
            get { return this.DataContext as RenameColumnBinder; }
            set { this.DataContext = value; }
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that any early return rejects the activity; only reaching the end
            // marks it valid.
            args.IsValid = false;

            if (!this.Validate(this.cmbDatasetName, !string.IsNullOrWhiteSpace(this.cmbDatasetName.Text), R.ValidationSpecifyDataset))
            {
                return;
            }

            // Name mode requires the name combo box, and every other value of
            // DataSetRenameColumnBy falls to the else branch and requires the index box. For
            // example, by Index with an empty index box, validation fails there even if a name is
            // entered.
            if (Binder.DataSetRenameColumnBy == NameOrIndexEnum.Name)
            {
                if (!this.Validate(this.cmbColumnName, !string.IsNullOrWhiteSpace(this.cmbColumnName.Text), R.ErrorTbxColByNameMissing))
                {
                    return;
                }
            }
            else
            {
                if (!this.Validate(this.tbxRenameByIndex, !string.IsNullOrWhiteSpace(this.tbxRenameByIndex.Text), R.ErrorTbxColByIndexMissing))
                {
                    return;
                }
            }

            // The new name is required in both modes.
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
            this.Binder = args.Binder as RenameColumnBinder;
            this.expGeneral.IsExpanded = true;
        }

        private void cmbColumnName_DropDownOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                string datasetName = this.cmbDatasetName.Text;
                if (!string.IsNullOrWhiteSpace(datasetName))
                {
                    List<string> columnNames = this.GetColumns(datasetName, true).ToList();
                    // Cleared only after GetColumns has returned, so a blank dataset name or a
                    // lookup that throws keeps the previous entries.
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
