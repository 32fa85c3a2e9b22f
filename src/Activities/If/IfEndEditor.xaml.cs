/*
 * Property pane for the If End activity, with its binder wired automatically. Like the Else pane,
 * it offers nothing to check, so validation always succeeds.
 */
using AutoMate.Plugins.UI;

namespace AutoMate.Plugins.Core.UI.Activities.If
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.If.IfEndActivity), AutowireBinder = true)]
    public partial class IfEndEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        public IfEndEditor()
        {
            InitializeComponent();
            ActivityValidating += new ActivityValidateEventHandler(IfEndEditor_ActivityValidating);
        }

        void IfEndEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = true;
        }
    }
}
