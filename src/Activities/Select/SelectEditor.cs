/*
 * Property pane for the Select activity. Validation requires the binder's Expression to be
 * non-blank and reports the error on the expression text box; loading an activity expands the
 * general section.
 */
using AutoMate.Plugins.Core.Binders.Select;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.Core;
using System.Windows;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Select
{
	[ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Select.SelectActivity), AutowireBinder = true)]
	public partial class SelectEditor : ActivityPropertyPane
	{
		#region Constructor

		public SelectEditor()
		{
			InitializeComponent();
			ActivityChanged += new ActivityChangedEventHandler(SelectEditor_ActivityChanged);
			ActivityValidating += new ActivityValidateEventHandler(SelectEditor_ActivityValidating);
		}

		void SelectEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			expGeneral.IsExpanded = true;
		}
		void SelectEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			args.IsValid = false;
			SelectBinder binder = (SelectBinder)this.DataContext;

			// The check reads the binder value, not txtExpression.Text. The text box only anchors
			// the error message.
			if (!Validate(txtExpression, !string.IsNullOrWhiteSpace(binder.Expression), R.SpecifyValidExpr)) { return; };

			args.IsValid = true;
		}
		#endregion
	}
}
