/*
 * Property pane for the wait-pointer activity. It fills the pointer-type combo box with every
 * PointerType enum value and expands the general section when an activity is loaded. Validation
 * accepts every activity, so no field is checked here.
 */
using System.Windows;
using AutoMate.Plugins.Core.Binders.Wait;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;

namespace AutoMate.Plugins.Core.UI.Activities.Wait
{
	/// <summary>
	/// Interaction logic for WaitPointerEditor.xaml
	/// </summary>
	[ActivityPresentation(Presents=typeof(Core.Activities.Wait.WaitPointerActivity), AutowireBinder = true)]
	public partial class WaitPointerEditor : ActivityPropertyPane
	{
		public WaitPointerEditor()
		{
			InitializeComponent();
			cmbPointerType.ItemsSource = System.Enum.GetValues<Core.Activities.PointerType>();

			ActivityChanged += WaitPointerEditor_ActivityChanged;
			ActivityValidating += WaitPointerEditor_ActivityValidating;
		}

		private void WaitPointerEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			args.IsValid = true;
		}

		private void WaitPointerEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			expGeneral.IsExpanded = true;
		}
	}
}
