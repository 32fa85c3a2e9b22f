/*
 * Edits a CreateArrayActivity through a CreateArrayBinder held as the pane's DataContext.
 * ActivityChanged loads the binder, ActivityValidating checks the form and ActivityChanging saves
 * it. Validation requires a name plus the size fields of the chosen dimension count. It rejects a
 * name already used by a variable unless that name is the one the activity was loaded with.
 */
using AutoMate.Plugins.Core.Binders.Array;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using static AutoMate.Resources.Plugins.Variable.R;
using System.Collections.Generic;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Array
{
    [ActivityPresentation(Presents = typeof(Plugins.Core.Activities.Array.CreateArrayActivity), AutowireBinder = true)]
    public partial class CreateArrayEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Name held when the activity was loaded; validation lets this one name through even if it
        /// is already in the variable list, so editing an existing array does not clash with
        /// itself.
        /// </summary>
        private string _LoadedName = string.Empty;
        public CreateArrayEditor()
        {
            InitializeComponent();

            ActivityChanged += Editor_ActivityChanged;
            ActivityChanging += Editor_ActivityChanging;
            ActivityValidating += Editor_ActivityValidating;
        }

        /// <summary>
        /// Snapshot of existing variable names, refreshed on each validation.
        /// </summary>
        private List<string> AutoVariables { get; set; } = new List<string>();

        private CreateArrayBinder Binder
        {
            get { return (DataContext as CreateArrayBinder); }
            set { DataContext = value; }
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts false so every early return below leaves the activity invalid; only reaching
            // the end sets it true.
            args.IsValid = false;
            if (!Validate(txtArrayName, !string.IsNullOrWhiteSpace(txtArrayName.Text), ErrortxtArrayNameMissing))
                return;

            // Only the fields of the selected dimension count are checked; for example,
            // TwoDimensions requires row and column and ignores the other boxes. These checks use
            // IsNullOrEmpty, so whitespace-only sizes pass while a whitespace-only name does not.
            if (Binder.Dimension == Dimension.OneDimensions)
            {
                if (!Validate(txtOneDim, !string.IsNullOrEmpty(txtOneDim.Text), ErrortxtOneDimMissing))
                    return;
            }
            if (Binder.Dimension == Dimension.TwoDimensions)
            {
                if (!Validate(txtTwoDimRow, !string.IsNullOrEmpty(txtTwoDimRow.Text), ErrortxtTwoDimRowMissing))
                    return;
                if (!Validate(txtTwoDimCol, !string.IsNullOrEmpty(txtTwoDimCol.Text), ErrortxtTwoDimColMissing))
                    return;
            }
            if (Binder.Dimension == Dimension.ThreeDimensions)
            {
                if (!Validate(txtThreeDimRow, !string.IsNullOrEmpty(txtThreeDimRow.Text), ErrortxtThreeDimRowMissing))
                    return;
                if (!Validate(txtThreeDimCol, !string.IsNullOrEmpty(txtThreeDimCol.Text), ErrortxtThreeDimColMissing))
                    return;
                if (!Validate(txtThreeDimDepth, !string.IsNullOrEmpty(txtThreeDimDepth.Text), ErrortxtThreeDimDepthMissing))
                    return;
            }

            // If reading the existing variable names throws, the exception is swallowed and
            // AutoVariables keeps its previous list, which is empty on the first validation.
            try
            {
                AutoVariables = new List<string>(AutoMateVariables);
            }
            catch { }

            // Example: if the activity was loaded as "Items", the name "Items" passes although it
            // is in the list, but changing it to another existing name "Totals" fails with the
            // duplicate-name error.
            if (AutoVariables.Contains(txtArrayName.Text))
            {
                if (!_LoadedName.Equals(txtArrayName.Text))
                {
                    if (!Validate(txtArrayName, false, VariableWithnameAlreadyExist))
                        return;
                }

            }

            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder is set before ArrayName is read, and that value is what validation later
            // compares against.
            Binder = (args.Binder as CreateArrayBinder);
            _LoadedName = Binder.ArrayName;
            expGeneral.IsExpanded = true;
        }
    }
}
