/*
 * Property pane for the activity that ends a Case branch. It has nothing to edit, so validation
 * always succeeds, and no binder is autowired.
 */
using AutoMate.Plugins.Core.Binders.Select;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.Core;
using System.Windows;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Select
{
	[ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Select.CaseEndActivity))]
	public partial class CaseEndEditor : ActivityPropertyPane
	{
		#region Constructor

		public CaseEndEditor()
		{
			InitializeComponent();
			ActivityValidating += new ActivityValidateEventHandler(CaseEndEditor_ActivityValidating);
		}

		void CaseEndEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			//NOTE: nothing to validate here.  Just set to true.
			args.IsValid = true;
		}
		#endregion
	}
}
