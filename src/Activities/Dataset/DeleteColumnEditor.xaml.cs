/*
 * Edits the settings of a delete-column activity, keeping them in a DeleteColumnBinder that serves
 * as the pane's DataContext. The ActivityChanged handler installs the binder. The validating
 * handler checks the entered fields, and the changing handler has the binder save its values into
 * the activity parameters. Both read the binder without a null check, so it must be installed
 * first. Opening the column drop-down fills it with the columns of the dataset named in the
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

    [ActivityPresentation(Presents = typeof(Core.Activities.Dataset.DeleteColumnActivity), AutowireBinder = true)]
    public partial class DeleteColumnEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Item source of cmbColumnName, refilled in place so the combo box picks up changes
        /// through collection notifications without ItemsSource being reassigned.
        /// </summary>
        public ObservableCollection<string> ColumnNameList = new ObservableCollection<string>();

        public DeleteColumnEditor()
        {
            this.InitializeComponent();

            this.cmbColumnName.ItemsSource = ColumnNameList;

            this.ActivityChanged += new ActivityChangedEventHandler(this.Editor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.Editor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.Editor_ActivityValidating);
        }

        private DeleteColumnBinder Binder
        {
            get { return this.DataContext as DeleteColumnBinder; }
            set { this.DataContext = value; }
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that any early return rejects the activity; the checks run in
            // order and stop at the first one that fails.
            args.IsValid = false;

            if (!this.Validate(this.cmbDatasetName, !string.IsNullOrWhiteSpace(this.cmbDatasetName.Text), R.ValidationSpecifyDataset))
            {
                return;
            }

            // Each mode lets the other field's check pass. When deleting by Index, a blank name
            // passes here; when deleting by Name, a blank index passes below. For example, by
            // Index with an empty index box, the dataset and name checks pass and the index check
            // fails.
            if (!this.Validate(this.cmbColumnName, Binder.DataSetDeleteColumnBy == NameOrIndexEnum.Index ||
                                                   !string.IsNullOrWhiteSpace(this.cmbColumnName.Text), R.ErrorTbxColByNameMissing))
            {
                return;
            }

            if (!this.Validate(this.txtColumnIndex, Binder.DataSetDeleteColumnBy == NameOrIndexEnum.Name ||
                                                   !string.IsNullOrWhiteSpace(this.txtColumnIndex.Text), R.ErrorTbxColByIndexMissing))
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
            // The as-cast yields null if the event carries another binder type, and later handlers
            // would then have no binder to read.
            Binder = args.Binder as DeleteColumnBinder;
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
                    // lookup that throws leaves the previous entries in the list.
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
