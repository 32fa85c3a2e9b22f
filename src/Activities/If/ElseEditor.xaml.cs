/*
 * Property pane for the Else activity. It has no fields to check, so its validation handler marks
 * the activity valid each time it is asked.
 */
using AutoMate.Plugins.UI;

namespace AutoMate.Plugins.Core.UI.Activities.If
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.If.ElseActivity))]
    public partial class ElseEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        public ElseEditor()
        {
            InitializeComponent();
            ActivityValidating += new ActivityValidateEventHandler(ElseEditor_ActivityValidating);
        }

        void ElseEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = true;
        }
    }
}
