/*
 * Property pane for creating a variable. The initial value lives in one of two text boxes, plain
 * or encrypted, and the binder's Secure flag picks which one. ActivityChanged fills the matching
 * box from the binder and clears the other. The Secure checkbox moves text between the boxes, and
 * ActivityChanging copies the active box back into the binder before saving.
 */
using System.Collections.Generic;
using System.Windows;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.Core.Binders.Variable;
using System.Windows.Controls;

using R = AutoMate.Resources.Plugins.Variable.R;

namespace AutoMate.Plugins.Core.UI.Activities.Variable
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Variable.CreateVariableActivity), AutowireBinder = true)]
    public partial class CreateVariableEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        string _LoadedName = string.Empty;
        private List<string> AutoVariables { get; set; }
        /// <summary>
        /// Binder lives in DataContext, so assigning it rebinds the XAML. The getter yields null
        /// when DataContext holds another type.
        /// </summary>
        private CreateVariableBinder Binder { get { return DataContext as CreateVariableBinder; } set { DataContext = value; } }
        public CreateVariableEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(Editor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(Editor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(Editor_ActivityValidating);
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // IsNullOrWhiteSpace rejects a name made only of spaces. When Validate returns false,
            // the handler returns with IsValid still false.
            if (!Validate(txtVariableName, !string.IsNullOrWhiteSpace(txtVariableName.Text), R.ErrortxtVariableNameMissing)) return;
            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The value boxes are filled by hand in ActivityChanged, so the box that Secure
            // selects is copied into the binder before Save runs.
            Binder.InitialValue = Binder.Secure ? txtInitialValueEnc.Text : txtInitialValue.Text;
            Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as CreateVariableBinder;
            _LoadedName = Binder.VariableName;
            if (Binder.Secure)
            {
                txtInitialValueEnc.Text = Binder.InitialValue;
                txtInitialValue.Text = string.Empty;
            }
            else
            {
                txtInitialValue.Text = Binder.InitialValue;
                txtInitialValueEnc.Text = string.Empty;
            }
            expGeneral.IsExpanded = true;
        }

        private void Secure_Checked(object sender, RoutedEventArgs e)
        {
            // A null IsChecked takes the else branch. Checking copies plain text only into an
            // empty encrypted box; for example, plain "abc" with encrypted "" gives encrypted
            // "abc". Unchecking clears the encrypted box without restoring the plain text.
            if (Secure.IsChecked == true)
            {
                if (!string.IsNullOrEmpty(txtInitialValue.Text) && string.IsNullOrEmpty(txtInitialValueEnc.Text))
                {
                    txtInitialValueEnc.Text = txtInitialValue.Text;
                }
                txtInitialValue.Text = string.Empty;
            }
            else
            {
                txtInitialValueEnc.Text = string.Empty;
            }
        }
    }
}
