/*
 * Property pane for the loop Break activity. It has no fields to check, so its validation handler
 * accepts every state, and its presentation attribute does not ask for an autowired binder.
 */
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.Core;
using System.Windows;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Loop
{
	[ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Loop.BreakActivity))]
	public partial class BreakEditor : ActivityPropertyPane
	{
		#region Constructor

		public BreakEditor()
		{
			InitializeComponent();
			ActivityValidating += new ActivityValidateEventHandler(BreakEditor_ActivityValidating);
		}

		void BreakEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			//NOTE: nothing to validate here.  Just set to true.
			args.IsValid = true;
		}
		#endregion
	}
}
