// Stand-in for the host's WPF base (AutoMate.Plugins.UI.WPF): the property pane every editor
// derives from, answering from the variables, arrays and datasets the host hands it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.UI.WPF.Controls;

namespace AutoMate.Plugins.UI.WPF
{
    public class ActivityPropertyPane : UserControl
    {
        public event ActivityChangedEventHandler? ActivityChanged;

        public event ActivityChangingEventHandler? ActivityChanging;

        public event ActivityValidateEventHandler? ActivityValidating;

        public event EditorInitializedEventHandler? EditorInitialized;

        public event EditorDestroyingEventHandler? EditorDestroying;

        public IList<string> AutoMateVariables { get; set; } = new List<string>();

        /// <summary>
        /// Each array's sizes by dimension; a dimension the array lacks is missing or 0.
        /// </summary>
        public IDictionary<string, int[]> ArraySizes { get; set; } = new Dictionary<string, int[]>();

        public IDictionary<string, IList<string>> DatasetColumns { get; set; } = new Dictionary<string, IList<string>>();

        public IEnumerable<string> Arrays => this.ArraySizes.Keys;

        public IEnumerable<string> Datasets => this.DatasetColumns.Keys;

        public IEnumerable<string> GetColumns(string dataset, bool sorted)
        {
            if (!this.DatasetColumns.TryGetValue(dataset, out IList<string>? columns))
            {
                return Enumerable.Empty<string>();
            }
            return sorted ? columns.OrderBy(column => column, StringComparer.OrdinalIgnoreCase) : columns;
        }

        public void GetArrayDimensions(string name, ref int x, ref int y, ref int z)
        {
            this.ArraySizes.TryGetValue(name, out int[]? sizes);
            x = sizes?.Length > 0 ? sizes[0] : 0;
            y = sizes?.Length > 1 ? sizes[1] : 0;
            z = sizes?.Length > 2 ? sizes[2] : 0;
        }

        public bool Validate(IValidatingControl control, bool passed, string message)
        {
            if (!passed)
            {
                control.FailValidation(message);
            }
            return passed;
        }

        public bool ValidatePlain(FrameworkElement element, bool passed, string message)
        {
            if (!passed)
            {
                element.ToolTip = message;
            }
            return passed;
        }

        public void ClearPlainValidation(FrameworkElement element)
        {
            element.ClearValue(ToolTipProperty);
        }

        public void RaiseEditorInitialized()
        {
            this.EditorInitialized?.Invoke(this, new EditorInitializedEventArgs());
        }

        public void RaiseActivityChanged(object? binder)
        {
            this.ActivityChanged?.Invoke(this, new ActivityChangedEventArgs(binder));
        }

        public bool RaiseActivityValidating()
        {
            var args = new ActivityValidateEventArgs();
            this.ActivityValidating?.Invoke(this, args);
            return args.IsValid;
        }

        public void RaiseActivityChanging(IDictionary<string, object?> parameters)
        {
            this.ActivityChanging?.Invoke(this, new ActivityChangingEventArgs(parameters));
        }

        public void RaiseEditorDestroying()
        {
            this.EditorDestroying?.Invoke(this, new EditorDestroyingEventArgs());
        }

        /// <summary>
        /// The host's expression builder is not rebuilt: this stand-in opens nothing.
        /// </summary>
        public void LaunchExpressionBuilder(object sender)
        {
        }
    }

    public class WpfUi
    {
    }
}
