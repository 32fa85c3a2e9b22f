/*
 * Property pane for the create-array activity. When an activity is loaded, it takes the binder
 * passed with it as its data context. Before a change, it saves the binder's state into the
 * activity parameters. Validation requires the array name and every size box for the chosen
 * dimension, and it stops at the first empty field, so only one error mark is set per attempt.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.Core.Binders.Variable;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using R = AutoMate.Resources.Plugins.Variable.R;

namespace AutoMate.Plugins.Core.UI.Activities.Variable
{
	/// <summary>
	/// Interaction logic for CreateArrayEditor.xaml
	/// </summary>
	[ActivityPresentation(Presents = typeof(Core.Activities.Variable.CreateArrayActivity), AutowireBinder = true)]
	public partial class CreateArrayEditor : ActivityPropertyPane
	{
		public CreateArrayEditor()
		{
			InitializeComponent();

			ActivityChanged += Editor_ActivityChanged;
			ActivityChanging += Editor_ActivityChanging;
			ActivityValidating += Editor_ActivityValidating;

		}

		/// <summary>
		/// Backed by DataContext, so the XAML bindings and this code share one binder object. The
		/// getter yields null when the context holds anything other than a CreateArrayBinder.
		/// </summary>
		private CreateArrayBinder Binder
		{
			get { return DataContext as CreateArrayBinder; }
			set { DataContext = value; }
		}

		private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Starts invalid so that every early return leaves the activity rejected; only
			// reaching the end marks it valid.
			args.IsValid = false;

			if (!Validate(txtArrayName, !string.IsNullOrEmpty(txtArrayName.Text), R.ErrortxtArrayNameMissing))
				return;
			// Only the size boxes of the selected dimension are checked. For example, with
			// TwoDimensions the row and column boxes must be filled, while the one- and
			// three-dimension boxes may stay empty.
			if (Binder.Dimension == Dimension.OneDimension)
			{
				if (!Validate(txtOneDim, !string.IsNullOrEmpty(txtOneDim.Text), R.ErrortxtOneDimMissing))
					return;
			}
			if (Binder.Dimension == Dimension.TwoDimensions)
			{
				if (!Validate(txtTwoDimRow, !string.IsNullOrEmpty(txtTwoDimRow.Text), R.ErrortxtTwoDimRowMissing))
					return;
				if (!Validate(txtTwoDimCol, !string.IsNullOrEmpty(txtTwoDimCol.Text), R.ErrortxtTwoDimColMissing))
					return;
			}
			if (Binder.Dimension == Dimension.ThreeDimensions)
			{
				if (!Validate(txtThreeDimRow, !string.IsNullOrEmpty(txtThreeDimRow.Text), R.ErrortxtThreeDimRowMissing))
					return;
				if (!Validate(txtThreeDimCol, !string.IsNullOrEmpty(txtThreeDimCol.Text), R.ErrortxtThreeDimColMissing))
					return;
				if (!Validate(txtThreeDimDepth, !string.IsNullOrEmpty(txtThreeDimDepth.Text), R.ErrortxtThreeDimDepthMissing))
					return;
			}
			args.IsValid = true;
		}

		private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			// Copies the edited values into the activity parameters; this relies on
			// ActivityChanged having set Binder first.
			Binder.Save(args.Parameters, this);
		}

		private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			// The cast gives null for a binder of another type, and later handlers that
			// dereference Binder depend on it being set here.
			Binder = args.Binder as CreateArrayBinder;
			expGeneral.IsExpanded = true;
		}
	}
}
