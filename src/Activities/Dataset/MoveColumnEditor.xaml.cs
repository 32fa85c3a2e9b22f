/*
 * Edits the settings of a move-column activity, keeping them in a MoveColumnBinder that serves as
 * the pane's DataContext. ActivityChanged installs the binder, which the validating and changing
 * handlers read without a null check. Validation requires a source column, given by name or index,
 * and a destination, given by a reference column or a position, according to the binder's modes.
 * The source and destination combo boxes share one column list, which is rebuilt from the named
 * dataset whenever the dataset box loses focus.
 */
using System.Collections.ObjectModel;
using System.Linq;
using ActiproSoftware.Windows.Extensions;
using AutoMate.Plugins;
using AutoMate.Plugins.Core.Binders.Dataset;

namespace AutoMate.Plugins.Core.UI.Activities.Dataset
{
    using System.Collections.Generic;
    using System.Windows;
    using AutoMate.Plugins.UI;
    using AutoMate.Plugins.UI.WPF;
    using AutoMate.Resources.Plugins.Core;

    [ActivityPresentation(Presents = typeof(Core.Activities.Dataset.MoveColumnActivity), AutowireBinder = true)]
    public partial class MoveColumnEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Shared by both column combo boxes, so one refresh updates the source and destination
        /// lists together.
        /// </summary>
        public ObservableCollection<string> ColumnNames = new ObservableCollection<string>();

        public MoveColumnEditor()
        {
            this.InitializeComponent();

            this.cmbSourceColumnNames.ItemsSource = ColumnNames;
            this.cmbDestColumnNames.ItemsSource = ColumnNames;

            // Column lists are refreshed on leaving the dataset box rather than on opening a
            // drop-down.
            this.cmbDatasetName.LostFocus += this.cmbDatasetName_LostFocus;

            this.ActivityChanged += new ActivityChangedEventHandler(this.Editor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.Editor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.Editor_ActivityValidating);
        }

        private MoveColumnBinder Binder
        {
            get { return this.DataContext as MoveColumnBinder; }
            set { this.DataContext = value; }
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that any early return rejects the activity.
            args.IsValid = false;

            if (!this.Validate(this.cmbDatasetName, !string.IsNullOrWhiteSpace(this.cmbDatasetName.Text), R.ValidationSpecifyDataset))
            {
                return;
            }

            // The mode test comes first and && short-circuits, so Validate runs only on the field
            // that the selected mode uses. For example, with SourceColumnBy set to Index, the name
            // combo box is never validated here.
            if (this.Binder.SourceColumnBy == NameOrIndexEnum.Name &&
                !this.Validate(this.cmbSourceColumnNames, !string.IsNullOrWhiteSpace(this.cmbSourceColumnNames.Text), R.ErrorTbxColByNameMissing))
            {
                return;
            }

            if (this.Binder.SourceColumnBy == NameOrIndexEnum.Index &&
                !this.Validate(this.txtSourceColumnIndex, !string.IsNullOrWhiteSpace(this.txtSourceColumnIndex.Text), R.ErrorTbxColByIndexMissing))
            {
                return;
            }

            // Before and After need a destination column name, Position needs a destination index,
            // and any other location needs neither.
            if ((this.Binder.MoveToLocation == ColumnLocationEnum.Before || this.Binder.MoveToLocation == ColumnLocationEnum.After) &&
                !this.Validate(this.cmbDestColumnNames, !string.IsNullOrWhiteSpace(this.cmbDestColumnNames.Text), R.ErrorTbxColByNameMissing))
            {
                return;
            }

            if (this.Binder.MoveToLocation == ColumnLocationEnum.Position &&
                !this.Validate(this.txtDestColumnIndex, !string.IsNullOrWhiteSpace(this.txtDestColumnIndex.Text), R.ErrorTbxColByIndexMissing))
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
            this.Binder = args.Binder as MoveColumnBinder;
            this.expGeneral.IsExpanded = true;
        }

        private void cmbDatasetName_LostFocus(object sender, RoutedEventArgs e)
        {
            // Cleared before the lookup, so a blank dataset name or a lookup that throws leaves
            // both combo boxes with no entries.
            this.ColumnNames.Clear();
            try
            {
                string datasetName = this.cmbDatasetName.Text;
                if (!string.IsNullOrWhiteSpace(datasetName))
                {
                    IEnumerable<string> columnNames = this.GetColumns(datasetName, true);
                    // AddRange here comes from the ActiproSoftware extensions imported above; the
                    // Any test skips the call when the dataset has no columns.
                    if (columnNames.Any()) this.ColumnNames.AddRange(columnNames);
                }
            }
            catch 
            { //ignore exceptions from the search 
            }
        }
    }
}
