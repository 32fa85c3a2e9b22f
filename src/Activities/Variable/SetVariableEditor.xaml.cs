/*
 * Property pane for setting a variable. ActivityChanged puts the binder into DataContext and opens
 * the General expander. Validation requires a destination variable, and ActivityChanging has the
 * binder save the parameters.
 */
using System.Windows;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.Core.Binders.Variable;

using R = AutoMate.Resources.Plugins.Variable.R;

namespace AutoMate.Plugins.Core.UI.Activities.Variable
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Variable.SetVariableActivity), AutowireBinder = true)]
    public partial class SetVariableEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        /// <summary>
        /// Setting Binder replaces DataContext, which drives the XAML bindings. The getter yields
        /// null if DataContext holds another type.
        /// </summary>
        private SetVariableBinder Binder { get { return DataContext as SetVariableBinder; } set { DataContext = value; } }
        public SetVariableEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(Editor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(Editor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(Editor_ActivityValidating);
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // The check reuses the missing-variable-name message. IsNullOrEmpty lets
            // whitespace-only text pass.
            if (!Validate(cmbDestVar, !string.IsNullOrEmpty(cmbDestVar.Text), R.ErrortxtVariableNameMissing)) return;
            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as SetVariableBinder;
            expGeneral.IsExpanded = true;
        }
    }
}
