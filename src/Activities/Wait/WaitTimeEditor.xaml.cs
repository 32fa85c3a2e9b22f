/*
 * Property pane for the wait-time activity. It expands the general section when an activity is
 * loaded. Validation fails, with a message on the units box, while that box is empty or
 * whitespace.
 */
using System.Windows;
using AutoMate.Plugins.Core.Binders.Wait;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using R = AutoMate.Resources.Plugins.Core.R;
namespace AutoMate.Plugins.Core.UI.Activities.Wait
{
	/// <summary>
	/// Interaction logic for WaitTimeEditor.xaml
	/// </summary>
	[ActivityPresentation(Presents = typeof(Core.Activities.Wait.WaitTimeActivity), AutowireBinder = true)]
	public partial class WaitTimeEditor : ActivityPropertyPane
	{
		public WaitTimeEditor()
		{
			InitializeComponent();

			ActivityChanged += WaitTimeEditor_ActivityChanged;
			ActivityValidating += WaitTimeEditor_ActivityValidating;
		}

		private void WaitTimeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Starts invalid so the early return leaves the activity rejected.
			args.IsValid = false;

			if (!Validate(txtWaitUnits, !string.IsNullOrWhiteSpace(txtWaitUnits.Text), R.SpecifyValidDelay))
				return;

			args.IsValid = true;
		}

		private void WaitTimeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			expGeneral.IsExpanded = true;
		}
	}
}
