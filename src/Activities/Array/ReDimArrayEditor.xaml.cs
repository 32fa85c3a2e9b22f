/*
 * Edits a ReDimArrayActivity through a ReDimArrayBinder held as the pane's DataContext. The binder
 * is loaded on ActivityChanged and saved into the event parameters on ActivityChanging. On
 * ActivityValidating the pane requires only that an array name and a new size are entered.
 */
using AutoMate.Plugins.Core.Binders.Array;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using static AutoMate.Resources.Plugins.Variable.R;
using System.Windows.Controls;

namespace AutoMate.Plugins.Core.UI.Activities.Array
{
    [ActivityPresentation(Presents = typeof(Plugins.Core.Activities.Array.ReDimArrayActivity), AutowireBinder = true)]
    public partial class ReDimArrayEditor : ActivityPropertyPane
    {
        public ReDimArrayEditor()
        {
            InitializeComponent();

            ActivityChanged += Editor_ActivityChanged;
            ActivityChanging += Editor_ActivityChanging;
            ActivityValidating += Editor_ActivityValidating;
        }

        private ReDimArrayBinder Binder
        {
            get { return (DataContext as ReDimArrayBinder); }
            set { DataContext = value; }
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // The array name comes from a combo box, and no duplicate-name check is made, unlike
            // the create editor. An empty name stops at this first check, so the size field is
            // only checked once a name is present.
            if (!Validate(cmbArrayName, !string.IsNullOrEmpty(cmbArrayName.Text), ErrorcmbArrayNameMissing))
                return;

            if (!Validate(txtNewSize, !string.IsNullOrEmpty(txtNewSize.Text), ErrortxtNewSizeMissing))
                return;

            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = (args.Binder as ReDimArrayBinder);
            expGeneral.IsExpanded = true;
        }
    }
}
