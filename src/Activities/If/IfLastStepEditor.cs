/*
 * Property pane for the If Last Step activity. When the binder's condition is HasError, validation
 * requires the error-code box to be non-blank; every other condition is accepted as is. Loading an
 * activity expands the general section.
 */
using AutoMate.Plugins.Core.Binders.If;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace AutoMate.Plugins.Core.UI.Activities.If
{
	[ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.If.IfLastStepActivity), AutowireBinder = true)]
	public partial class IfLastStepEditor : ActivityPropertyPane
	{
		#region Constructor

		public IfLastStepEditor()
		{
			InitializeComponent();
			ActivityChanged += new ActivityChangedEventHandler(IfLastStepEditor_ActivityChanged);
			ActivityValidating += new ActivityValidateEventHandler(IfLastStepEditor_ActivityValidating);
		}

		#endregion

		#region Methods

		private void IfLastStepEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Defaults to invalid so the early return on a blank error-code box rejects the
			// activity.
			args.IsValid = false;
			IfLastStepBinder binder = (IfLastStepBinder)this.DataContext;

			// Only the HasError condition uses the error codes, so other conditions never look at
			// the text box.
			if (binder.Condition == IfLastStepCondition.HasError)
			{
				if (!Validate(txtErrorCodes, !string.IsNullOrWhiteSpace(txtErrorCodes.Text), R.SpecifyValidErrorCodes)) { return; };
			}
			args.IsValid = true;
		}

		void IfLastStepEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			expGeneral.IsExpanded = true;
		}

		#endregion
	}
}
