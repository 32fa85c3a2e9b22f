using System;
using System.Reflection;
using System.Windows.Controls;
using System.Windows;
using AutoMate.Plugins;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.Core.Binders.Dataset;
using System.Linq;
using Binders = AutoMate.Plugins.Core.Binders.Dataset;
using Ami = AutoMate.Plugins.Core.Activities.Dataset;
using AutoMate.Plugins.Core.Activities.Dataset;
using AutoMate.Resources.Plugins.Core;

namespace AutoMate.Plugins.Core.UI.Activities.Dataset
{
    /// <summary>
    /// Interaction logic for MoveRowEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(Ami.MoveRowActivity), AutowireBinder = true)]
    public partial class MoveRowEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        /// <summary>
        /// Pane for the move-row activity. Handlers are attached once here and stay attached for
        /// the pane's lifetime.
        /// </summary>
        public MoveRowEditor() : base()
        {
            this.InitializeComponent();

            base.ActivityChanged += Editor_ActivityChanged;
            base.ActivityChanging += Editor_ActivityChanging;
            base.ActivityValidating += Editor_ActivityValidating;
        }

        /// <summary>
        /// Hides the base Binder with a typed view of DataContext. It is null when DataContext
        /// holds any other binder type.
        /// </summary>
        private new MoveRowBinder Binder
        {
            get { return this.DataContext as MoveRowBinder; }
            set { this.DataContext = value; }
        }

       

        // Declared as a separate method so that declaration of this method can be
        // moved to the App object in the future for a single point of validation
        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid so that every early return leaves the result false. Checks run in
            // order and stop at the first failure, so only one message shows at a time.
            args.IsValid = false;
            
            if (!Validate(cmbDatasetName, !String.IsNullOrWhiteSpace(cmbDatasetName.Text), R.ValidationSpecifyDataset))
                return;

            if (!Validate(tbxSourceIndex, !String.IsNullOrWhiteSpace(tbxSourceIndex.Text), R.ErrorTbxSourceIndex))
                return;

            // A destination index is required only when the row goes to a specific index.
            if (Binder.InsertRowLocation == InsertRowLocation.Index)
            {
                if (!Validate(tbxDestIndex, !String.IsNullOrWhiteSpace(tbxDestIndex.Text), R.ErrorTbxDestIndex))
                    return;
            }
            
            args.IsValid = true;
        }

        // Declared as a separate method so that declaration of this method can be
        // moved to the App object in the future for a single point of validation
        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Writes the pane's current values into the activity parameters.
            this.Binder.Save(args.Parameters, this);
        }

        // Declared as a separate method so that declaration of this method can be
        // moved to the App object in the future for a single point of validation
        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Setting DataContext rebinds every control to the new binder.
            Binder = args.Binder as MoveRowBinder;
            expGeneral.IsExpanded = true;

        }
    }
}
