/*
 * Property pane for the expression-based If activity. On validation it checks only the text boxes
 * that belong to the syntax the binder currently holds, and when a new activity is shown it
 * expands the general section. Both handlers are hooked onto base-class events in the constructor,
 * after InitializeComponent has created the named controls they use.
 */
using AutoMate.Plugins.Core.Binders.If;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.Core;
using System.Windows;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.If
{
	[ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.If.IfExpressionActivity), AutowireBinder = true)]
	public partial class IfExpressionEditor : ActivityPropertyPane
	{
		#region Constructor

		public IfExpressionEditor()
		{
			InitializeComponent();
			ActivityChanged += new ActivityChangedEventHandler(IfExpressionEditor_ActivityChanged);
			ActivityValidating += new ActivityValidateEventHandler(IfExpressionEditor_ActivityValidating);
		}


		#endregion

		#region Methods

		private void IfExpressionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Starts as invalid so that every early return below leaves the activity rejected.
			// Only reaching the last line marks it valid.
			args.IsValid = false;
			IfExpressionBinder binder = (IfExpressionBinder)this.DataContext;

			if (binder.ExpressionSyntax == IfExpressionSyntax.Simple)
			{
				// Simple syntax needs both sides. The left side is checked first, so when both are
				// blank only the left-side error is raised.
				if (!Validate(txtSimpleLHS, !string.IsNullOrWhiteSpace(txtSimpleLHS.Text), R.SpecifyValidExpr)) { return; };
				if (!Validate(txtSimpleRHS, !string.IsNullOrWhiteSpace(txtSimpleRHS.Text), R.SpecifyValidExpr)) { return; };
			}
			else if (binder.ExpressionSyntax == IfExpressionSyntax.Complex)
			{
				if (!Validate(txtComplexExpr, !string.IsNullOrWhiteSpace(txtComplexExpr.Text), R.SpecifyValidExpr)) { return; };
			}
			args.IsValid = true;
		}

		void IfExpressionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			// Re-expands the general section each time the pane is pointed at an activity, so the
			// main fields are visible even if the user collapsed them before.
			expGeneral.IsExpanded = true;
		}

		#endregion
	}
}
