/*
 * Provides the editor for the wait-until-date/time activity. The constructor subscribes to three
 * host activity events. A change installs the incoming binder as the data context and opens the
 * general section. A pending change saves the binder's values into the event's parameters.
 * Validation always passes.
 */
using System.Windows.Controls;
using AutoMate.Plugins;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.Core.Binders.Wait;

namespace AutoMate.Plugins.Core.UI.Activities.Wait
{
    /// <summary>
    /// Interaction logic for WaitUntilTimeEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Wait.WaitUntilDateTimeActivity), AutowireBinder = true)]
    public partial class WaitUntilTimeEditor
    {
        public WaitUntilTimeEditor()
        {
            this.InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(WaitUntilTimeEditor_ActivityChanged);
            ActivityValidating += new ActivityValidateEventHandler(WaitUntilTimeEditor_ActivityValidating);
            ActivityChanging += new ActivityChangingEventHandler(WaitUntilTimeEditor_ActivityChanging);
        }

        /// <summary>
        /// The getter casts the data context directly. A data context of any other type throws here
        /// instead of returning null.
        /// </summary>
        public WaitUntilTimeBinder Binder
        {
            get { return (WaitUntilTimeBinder)DataContext; }
            set { DataContext = value; }
        }

        void WaitUntilTimeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // This editor never blocks validation.
            args.IsValid = true;
        }

        void WaitUntilTimeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Relies on ActivityChanged having installed the binder before this runs.
            Binder.Save(args.Parameters, this);
        }

        void WaitUntilTimeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast gives null for a binder of any other type, which leaves the editor with
            // no data context.
            Binder = args.Binder as WaitUntilTimeBinder;
            expGeneral.IsExpanded = true;
        }
    }
}
