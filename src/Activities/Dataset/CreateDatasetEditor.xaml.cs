using System;
using System.Reflection;
using System.Windows.Controls;
using System.Windows;
using AutoMate.Plugins;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.Core.Binders.Dataset;
using Binders = AutoMate.Plugins.Core.Binders.Dataset;
using Ami = AutoMate.Plugins.Core.Activities.Dataset;
using AutoMate.Plugins.Core.Activities.Dataset;
using AutoMate.Resources.Plugins.Core;

namespace AutoMate.Plugins.Core.UI.Activities.Dataset
{
    /// <summary>
    /// Interaction logic for CreateDatasetEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents= typeof(Ami.CreateDatasetActivity), AutowireBinder = true)]
    public partial class CreateDatasetEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        /// <summary>
        /// Pane for the create-dataset activity. Only the dataset name is required.
        /// </summary>
        public CreateDatasetEditor() : base()
        {
            this.InitializeComponent();
           
            base.ActivityChanged += Editor_ActivityChanged;
            base.ActivityChanging += Editor_ActivityChanging;
            base.ActivityValidating += Editor_ActivityValidating;
        }

        private new CreateDatasetBinder Binder
        {
            get { return this.DataContext as CreateDatasetBinder; }
            set { this.DataContext = value; }
        }

        // Declared as a separate method so that declaration of this method can be
        // moved to the App object in the future for a single point of validation
        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid so that the early return leaves the result false.
            args.IsValid = false;

            
            // A name made only of whitespace fails this check.
            if (!Validate(txtDatasetName, !String.IsNullOrWhiteSpace(txtDatasetName.Text), R.ValidationSpecifyDataset))
                return;
           
            args.IsValid = true;
        }

        // Declared as a separate method so that declaration of this method can be
        // moved to the App object in the future for a single point of validation
        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Writes the pane's values, including columns, delimiter and description, into the
            // activity parameters.
            this.Binder.Save(args.Parameters, this);
        }

        // Declared as a separate method so that declaration of this method can be
        // moved to the App object in the future for a single point of validation
        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The expander is opened every time a new activity is loaded.
            Binder = args.Binder as CreateDatasetBinder;
            expGeneral.IsExpanded = true;
        }
    }
}
