/*
 * Property pane for the activity that closes a Select block. It has nothing to validate, so it
 * accepts every state, and its attribute does not autowire a binder.
 */
using AutoMate.Plugins.Core.Binders.Select;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.Core;
using System.Windows;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Select
{
	[ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Select.SelectEndActivity))]
	public partial class SelectEndEditor : ActivityPropertyPane
	{
		#region Constructor

		public SelectEndEditor()
		{
			InitializeComponent();
			ActivityValidating += new ActivityValidateEventHandler(SelectEndEditor_ActivityValidating);
		}

		void SelectEndEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			//NOTE: nothing to validate here.  Just set to true.
			args.IsValid = true;
		}
		#endregion
	}
}
