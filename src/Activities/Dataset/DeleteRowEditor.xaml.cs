/*
 * Edits the settings of a delete-row activity, keeping them in a DeleteRowBinder that serves as
 * the pane's DataContext. ActivityChanged installs the binder, which the validating and changing
 * handlers then read without a null check. Validation checks the entered fields, and changing has
 * the binder save its values into the activity parameters.
 */
using System;
using AutoMate.Plugins;
using AutoMate.Plugins.Core.Binders.Dataset;

namespace AutoMate.Plugins.Core.UI.Activities.Dataset
{
    using AutoMate.Plugins.UI;
    using AutoMate.Plugins.UI.WPF;
    using AutoMate.Resources.Plugins.Core;

    [ActivityPresentation(Presents = typeof(Core.Activities.Dataset.DeleteRowActivity), AutowireBinder = true)]
    public partial class DeleteRowEditor : ActivityPropertyPane
    {
        public DeleteRowEditor()
        {
            this.InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(this.Editor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.Editor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.Editor_ActivityValidating);
        }

        private DeleteRowBinder Binder
        {
            get { return this.DataContext as DeleteRowBinder; }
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

            // Row indexes are required only when the binder's InsertRowLocation is Index. With any
            // other location this check is skipped, and the dataset name is the only required
            // field.
            if (this.Binder.InsertRowLocation == InsertRowLocation.Index)
            {
                if (!this.Validate(this.txtRowIndexes, !string.IsNullOrWhiteSpace(this.txtRowIndexes.Text), R.ErrorRowIndexesMissing))
                {
                    return;
                }
            }

            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as DeleteRowBinder;
            this.expGeneral.IsExpanded = true;
        }
    }
}
