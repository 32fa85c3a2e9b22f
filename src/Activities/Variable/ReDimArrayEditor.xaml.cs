/*
 * Property pane for resizing an array. ActivityChanged puts the binder into DataContext and opens
 * the General expander. Validation requires an array name and a new size, and ActivityChanging has
 * the binder save the parameters.
 */
using System.Windows;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.Core.Binders.Variable;

using R = AutoMate.Resources.Plugins.Variable.R;

namespace AutoMate.Plugins.Core.UI.Activities.Variable
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Variable.ReDimArrayActivity), AutowireBinder = true)]
    public partial class ReDimArrayEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        /// <summary>
        /// Binder is stored as DataContext, so setting it rebinds the XAML controls. The getter
        /// returns null if DataContext holds another type.
        /// </summary>
        private ReDimArrayBinder Binder { get { return DataContext as ReDimArrayBinder; } set { DataContext = value; } }
        public ReDimArrayEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(Editor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(Editor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(Editor_ActivityValidating);
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // Validation stops at the first failure, so a missing array name is reported before a
            // missing size. IsNullOrEmpty lets whitespace-only text pass.
            if (!Validate(cmbArrayName, !string.IsNullOrEmpty(cmbArrayName.Text), R.ErrorcmbArrayNameMissing)) return;
            if (!Validate(txtNewSize, !string.IsNullOrEmpty(txtNewSize.Text), R.ErrortxtNewSizeMissing)) return;
            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as ReDimArrayBinder;
            expGeneral.IsExpanded = true;
        }
    }
}
