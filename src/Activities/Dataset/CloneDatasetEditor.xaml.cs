/*
 * Editor for the clone-dataset activity. When an activity is loaded, it takes the binder from the
 * event args, makes it the DataContext and opens the General section. Before the activity changes,
 * it writes the on-screen values back through that binder. On validation, both dataset fields must
 * hold non-blank text. The changing handler depends on the changed handler having already
 * installed a CloneDatasetBinder.
 */
using AutoMate.Plugins.Core.Binders.Dataset;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Dataset
{
    [ActivityPresentation(
        Presents=typeof(Core.Activities.Dataset.CloneDatasetActivity),
        AutowireBinder=true)]    
    public partial class CloneDatasetEditor
    {
        public CloneDatasetEditor()
        {
            InitializeComponent();

            ActivityChanged += Editor_ActivityChanged;
            ActivityChanging += Editor_ActivityChanging;
            ActivityValidating += Editor_ActivityValidating;
        }

        /// <summary>
        /// Typed view of DataContext. The getter yields null when DataContext holds any other type,
        /// and the setter rebinds the whole form to the new binder.
        /// </summary>
        private CloneDatasetBinder Binder
        {
            get { return this.DataContext as CloneDatasetBinder; }
            set { this.DataContext = value; }
        }

        void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that any early return rejects the activity. Both checks below
            // report the same resource message.
            args.IsValid = false;
            if (!Validate(cmbExistingDatasetName, !string.IsNullOrWhiteSpace(cmbExistingDatasetName.Text), AutoMate.Resources.Plugins.Core.R.ValidationSpecifyDataset)) return;
            if (!Validate(txtDatasetName, !string.IsNullOrWhiteSpace(txtDatasetName.Text), AutoMate.Resources.Plugins.Core.R.ValidationSpecifyDataset)) return;

            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Manually save binder values to match what's on screen
            Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as CloneDatasetBinder;

            expGeneral.IsExpanded = true;
            
        }
    }
}
