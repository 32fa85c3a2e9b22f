/*
 * Editor for the range-loop activity. Validation requires the from and to boxes. It requires the
 * increment box and the variable combo only when the binder's matching options are on. It stops at
 * the first blank field.
 */
using AutoMate.Plugins.Core.Binders.Loop;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Loop
{
    [ActivityPresentation(
        Presents = typeof(Core.Activities.Loop.LoopRangeActivity),
        AutowireBinder = true)]
    public partial class LoopRangeEditor
    {
        public LoopRangeEditor()
        {
            InitializeComponent();

            ActivityChanged += LoopRangeEditor_ActivityChanged;
            ActivityValidating += LoopRangeEditor_ActivityValidating;
        }

        private void LoopRangeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            LoopRangeBinder dc = (LoopRangeBinder)this.DataContext;
            // Both ends share one message, and only emptiness is checked, not whether the text is
            // numeric.
            if (!Validate(txtFrom, !string.IsNullOrWhiteSpace(txtFrom.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidRange)) return;
            if (!Validate(txtTo, !string.IsNullOrWhiteSpace(txtTo.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidRange)) return;

            // For example, with UseCustomIncrement off and SetResultVariable on, a blank increment
            // passes but a blank variable combo rejects the activity.
            if (dc.UseCustomIncrement)
            {
                if (!Validate(txtIncrementValue, !string.IsNullOrWhiteSpace(txtIncrementValue.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidIncrement)) return;
            }
            if (dc.SetResultVariable)
            {
                if (!Validate(cmbVarName, !string.IsNullOrWhiteSpace(cmbVarName.Text), AutoMate.Resources.Plugins.Core.R.SpecifyVariableName)) return;
            }

            
            args.IsValid = true;
        }



        private void LoopRangeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expGeneral.IsExpanded = true;
        }
    }
}
