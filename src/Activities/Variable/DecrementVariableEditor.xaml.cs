/*
 * Property pane for decrementing a variable. ActivityChanged puts the binder into DataContext and
 * opens the General expander. Validation requires a target variable and a decrement amount, and
 * ActivityChanging has the binder save the parameters.
 */
using System.Windows;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.Core.Binders.Variable;

using R = AutoMate.Resources.Plugins.Variable.R;

namespace AutoMate.Plugins.Core.UI.Activities.Variable
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Variable.DecrementVariableActivity), AutowireBinder = true)]
    public partial class DecrementVariableEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        /// <summary>
        /// Setting Binder sets DataContext, which the XAML controls bind to. The getter returns
        /// null if DataContext holds another type.
        /// </summary>
        private DecrementVariableBinder Binder { get { return DataContext as DecrementVariableBinder; } set { DataContext = value; } }
        public DecrementVariableEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(Editor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(Editor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(Editor_ActivityValidating);
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // The checks run in order and stop at the first failure, so a missing variable is
            // reported before a missing amount. IsNullOrEmpty lets whitespace-only text pass.
            if (!Validate(cmbDestVar, !string.IsNullOrEmpty(cmbDestVar.Text), R.ErrorDecrementVariableMissing)) return;
            if (!Validate(txtDecrementBy, !string.IsNullOrEmpty(txtDecrementBy.Text), R.ErrortxtDecrementByMissing)) return;
            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as DecrementVariableBinder;
            expGeneral.IsExpanded = true;
        }
    }
}
