/*
 * Property pane for a Case branch of a Select block. Only the Constant case type is checked, and
 * it must have a non-blank constant; loading an activity expands the general section.
 */
using AutoMate.Plugins.Core.Binders.Select;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.Core;
using System;
using System.Windows;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Select
{
	[ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Select.CaseActivity), AutowireBinder = true)]
	public partial class CaseEditor : ActivityPropertyPane
	{
		#region Constructor

		public CaseEditor()
		{
			InitializeComponent();
			ActivityChanged += new ActivityChangedEventHandler(CaseEditor_ActivityChanged);
			ActivityValidating += new ActivityValidateEventHandler(CaseEditor_ActivityValidating);
		}

		void CaseEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			expGeneral.IsExpanded = true;
		}

		void CaseEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Starts invalid so the early return on a blank constant rejects the activity.
			args.IsValid = false;
			CaseBinder binder = (CaseBinder)this.DataContext;

			if (binder.Type == CaseType.Constant)
			{
				// Reads the bound binder.Constant rather than the text box text. txtConstant is
				// only where the error is shown.
				if (!Validate(txtConstant, !string.IsNullOrWhiteSpace(binder.Constant), R.SpecifyValidConstant)) { return; };
			}
			args.IsValid = true;
		}
		#endregion
	}
}
