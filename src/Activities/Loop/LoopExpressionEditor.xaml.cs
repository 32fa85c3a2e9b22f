/*
 * Editor for the loop-expression activity. Loading an activity opens the General section, and
 * validation rejects a blank or whitespace-only expression box.
 */
using AutoMate.Plugins.Core.Binders.Loop;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Loop
{
    [ActivityPresentation(
        Presents = typeof(Core.Activities.Loop.LoopExpressionActivity),
        AutowireBinder = true)]
    public partial class LoopExpressionEditor
    {
        public LoopExpressionEditor()
        {
            InitializeComponent();

            ActivityChanged += LoopExpressionEditor_ActivityChanged;
            ActivityValidating += LoopExpressionEditor_ActivityValidating;
        }

        private void LoopExpressionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Set false first so that the early return leaves the activity rejected. The
            // expression is only checked for being non-blank here.
            args.IsValid = false;
            if (!Validate(txtExpr, !string.IsNullOrWhiteSpace(txtExpr.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidExpr)) return;
            args.IsValid = true;
        }



        private void LoopExpressionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expGeneral.IsExpanded = true;
        }
    }
}
