/*
 * Editor for the goto activity. Loading an activity opens the General section, and validation
 * accepts only when the label-name combo holds non-whitespace text.
 */
using AutoMate.Plugins.Core.Binders.Label;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Label
{
    [ActivityPresentation(
        Presents = typeof(Core.Activities.Label.GotoActivity),
        AutowireBinder = true)]
    public partial class GotoEditor
    {
        public GotoEditor()
        {
            InitializeComponent();

            ActivityChanged += GotoEditor_ActivityChanged;
            ActivityValidating += GotoEditor_ActivityValidating;
        }

        private GotoBinder Binder
        {
            get { return this.DataContext as GotoBinder; }
            set { this.DataContext = value; }
        }

        private void GotoEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid, so a blank combo's early return leaves the activity rejected.
            // Only reaching the final assignment accepts it.
            args.IsValid = false;
            if (!Validate(cmbLabelName, !string.IsNullOrWhiteSpace(cmbLabelName.Text), AutoMate.Resources.Plugins.Core.R.SpecifyLabelName)) return;
            args.IsValid = true;
        }



        private void GotoEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expGeneral.IsExpanded = true;
        }
    }
}
