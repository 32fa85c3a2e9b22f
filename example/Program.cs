// Does the host's part for one step: finds the step's editor, hands it the step's binder and some
// made-up variables, raises the editor's events and shows it with a Save button. Windows only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.Core.Binders;
using AutoMate.Plugins.Core.UI;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;

namespace Example
{
    /// <summary>
    /// Finds by reflection the editor class in CorePluginPresentation's assembly whose presentation
    /// attribute presents the named step, then builds that editor and the step's binder. It raises
    /// the editor's events in a fixed order: initialized and activity-changed before the window
    /// shows, then validating, changing and the binder's Save on each Save click, and destroying
    /// when the window closes. Returns 1 when no editor matches, otherwise the result of
    /// Application.Run.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string activityName = args.Length > 0 ? args[0] : "InsertRowActivity";
            // The first match in GetTypes order wins, so a short name that two namespaces share
            // may pick either class; passing a full name avoids that.
            Type? editorType = typeof(CorePluginPresentation).Assembly.GetTypes().FirstOrDefault(type =>
                type.GetCustomAttribute<ActivityPresentationAttribute>()?.Presents is Type presents &&
                (presents.Name == activityName || presents.FullName == activityName));
            if (editorType == null)
            {
                Console.Error.WriteLine("No editor presents " + activityName + ".");
                return 1;
            }
            ActivityPresentationAttribute presentation = editorType.GetCustomAttribute<ActivityPresentationAttribute>()!;

            var pane = (ActivityPropertyPane)Activator.CreateInstance(editorType)!;
            ActivityBinder? binder = CreateBinder(presentation.Presents!);
            // Without AutowireBinder the DataContext stays unset, and the editor gets the binder
            // only through RaiseActivityChanged.
            if (presentation.AutowireBinder)
            {
                pane.DataContext = binder;
            }
            pane.AutoMateVariables = new List<string> { "Counter", "Message" };
            pane.ArraySizes = new Dictionary<string, int[]> { ["Grid"] = new[] { 2, 3 } };
            pane.DatasetColumns = new Dictionary<string, IList<string>> { ["People"] = new List<string> { "Name", "Age", "City" } };

            pane.RaiseEditorInitialized();
            pane.RaiseActivityChanged(binder);

            var result = new TextBlock();
            var save = new Button { Content = "Save" };
            save.Click += (sender, e) =>
            {
                if (!pane.RaiseActivityValidating())
                {
                    result.Text = "Not valid.";
                    return;
                }
                var parameters = new Dictionary<string, object?>();
                // The editor's handlers fill the dictionary first, then the binder's Save writes
                // into the same dictionary; a null binder leaves only the editor's entries.
                pane.RaiseActivityChanging(parameters);
                binder?.Save(parameters, pane);
                result.Text = string.Join(Environment.NewLine, parameters.Select(parameter => parameter.Key + " = " + Show(parameter.Value)));
            };

            var bottom = new StackPanel { Children = { save, result } };
            DockPanel.SetDock(bottom, Dock.Bottom);
            var window = new Window { Title = activityName, Width = 480, Height = 600, Content = new DockPanel { Children = { bottom, pane } } };
            window.Closed += (sender, e) => pane.RaiseEditorDestroying();
            return new Application().Run(window);
        }

        /// <summary>
        /// Binders.Area.NameBinder for Activities.Area.NameActivity, but for the pixel and wait-until
        /// steps; null for a step without settings, which has no binder.
        /// </summary>
        private static ActivityBinder? CreateBinder(Type activity)
        {
            // For other steps, take AutoMate.Plugins.Core.Activities.Dataset.InsertRowActivity as
            // an example: swapping the namespace part, dropping the last eight characters and
            // appending Binder gives AutoMate.Plugins.Core.Binders.Dataset.InsertRowBinder.
            string name = activity.Name switch
            {
                "IfPixelActivity" or "WaitPixelActivity" => typeof(PixelBinder).FullName!,
                "WaitUntilDateTimeActivity" => "AutoMate.Plugins.Core.Binders.Wait.WaitUntilTimeBinder",
                _ => activity.FullName!.Replace(".Activities.", ".Binders.")[..^"Activity".Length] + "Binder",
            };
            // Assembly.GetType gives null for an unknown name, so a step without a binder class
            // yields a null binder rather than an error.
            Type? binderType = typeof(ActivityBinder).Assembly.GetType(name);
            return binderType == null ? null : (ActivityBinder?)Activator.CreateInstance(binderType);
        }

        private static string Show(object? value)
        {
            // This test comes before the IEnumerable one because strings are IConvertible and
            // would otherwise print as lists of characters; null gives an empty string, and
            // numbers and enums give their ToString.
            if (value is null or IConvertible)
            {
                return value?.ToString() ?? string.Empty;
            }
            // For example, a list of 1 and 2 shows as "[1, 2]"; any other object shows its public
            // properties, recursively, as "{A=1, B=x}".
            if (value is IEnumerable items)
            {
                return "[" + string.Join(", ", items.Cast<object?>().Select(Show)) + "]";
            }
            return "{" + string.Join(", ", value.GetType().GetProperties().Select(property => property.Name + "=" + Show(property.GetValue(value)))) + "}";
        }
    }
}
