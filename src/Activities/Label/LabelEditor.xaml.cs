/*
 * Editor for the label activity. Loading an activity opens the General section, and validation
 * accepts only when the label-name text box holds non-whitespace text.
 */
using AutoMate.Plugins.Core.Binders.Label;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Label
{
    [ActivityPresentation(
        Presents = typeof(Core.Activities.Label.LabelActivity),
        AutowireBinder = true)]
    public partial class LabelEditor
    {
        public LabelEditor()
        {
            InitializeComponent();

            ActivityChanged += LabelEditor_ActivityChanged;
            ActivityValidating += LabelEditor_ActivityValidating;
        }

        private LabelBinder Binder
        {
            get { return this.DataContext as LabelBinder; }
            set { this.DataContext = value; }
        }

        private void LabelEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Rejected by default. A blank or whitespace-only name returns early with that state
            // still set.
            args.IsValid = false;
            if (!Validate(txtLabelName, !string.IsNullOrWhiteSpace(txtLabelName.Text), AutoMate.Resources.Plugins.Core.R.SpecifyLabelName)) return;
            args.IsValid = true;
        }



        private void LabelEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expGeneral.IsExpanded = true;
        }
    }
}
