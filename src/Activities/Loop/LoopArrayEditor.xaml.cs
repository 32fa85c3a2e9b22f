/*
 * Editor for the loop-over-array activity. Validation checks the array-name and variable-name
 * combos in that order. Only when the binder's PopulateDataset flag is set does it also check the
 * dataset combo. It stops at the first blank field.
 */
using AutoMate.Plugins.Core.Binders.Loop;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Loop
{
    [ActivityPresentation(
        Presents = typeof(Core.Activities.Loop.LoopArrayActivity),
        AutowireBinder = true)]
    public partial class LoopArrayEditor
    {
        public LoopArrayEditor()
        {
            InitializeComponent();

            ActivityChanged += LoopArrayEditor_ActivityChanged;
            ActivityValidating += LoopArrayEditor_ActivityValidating;
        }

        private void LoopArrayEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // Direct cast, so validation requires DataContext to be a LoopArrayBinder, whose flag
            // decides the third check.
            LoopArrayBinder dc = (LoopArrayBinder)this.DataContext;
            if (!Validate(cmbArrayName, !string.IsNullOrWhiteSpace(cmbArrayName.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidArrayName)) return;
            if (!Validate(cmbVarName, !string.IsNullOrWhiteSpace(cmbVarName.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidResultVar)) return;

            // For example, with PopulateDataset false, a blank dataset combo still lets the
            // activity pass.
            if (dc.PopulateDataset)
            {
                if (!Validate(cmbDataset, !string.IsNullOrWhiteSpace(cmbDataset.Text), AutoMate.Resources.Plugins.Core.R.SpecifyValidDataset)) return;
            }
            args.IsValid = true;
        }



        private void LoopArrayEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expGeneral.IsExpanded = true;
        }
    }
}
