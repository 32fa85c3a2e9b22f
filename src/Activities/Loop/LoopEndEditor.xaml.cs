/*
 * Editor for the loop-end activity. It has no fields to check, so its validation handler accepts
 * every time and it registers no changed handler.
 */
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Loop
{
    [ActivityPresentation(
        Presents = typeof(Core.Activities.Loop.LoopEndActivity),
        AutowireBinder = true)]
    public partial class LoopEndEditor
    {
        public LoopEndEditor()
        {
            InitializeComponent();

            ActivityValidating += LoopEndEditor_ActivityValidating;
        }

        void LoopEndEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = true;
        }
    }
}
