/*
 * Property pane for the pixel-check If activity. The user builds a list of pixel bindings, each
 * holding X, Y and Color strings, either through a modal PixelEditor dialog or by pressing Insert
 * to capture the pixel under the mouse. While the pane is alive, global mouse and keyboard hooks
 * keep a coordinate label current, and a half-second timer keeps a color readout and swatch
 * current. The _IsDialogOpen flag pauses all of these updates while a modal dialog is open. Hooks
 * and the timer start on EditorInitialized and stop on EditorDestroying, so those two events must
 * come in pairs.
 */
using AutoMate.Plugins.Core.Binders.If;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.Core;
using AutoMate.Utilities.WinApi.GlobalHook;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using AutoMate.Plugins.Core.UI.Dialogs;
using AutoMate.Plugins.Core.Binders;
using AutoMate.Plugins.Core.UI.Converters;
using MouseEventHandler = AutoMate.Utilities.WinApi.GlobalHook.MouseEventHandler;
using KeyEventHandler = AutoMate.Utilities.WinApi.GlobalHook.KeyEventHandler;

namespace AutoMate.Plugins.Core.UI.Activities.If
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.If.IfPixelActivity), AutowireBinder = true)]
	public partial class IfPixelEditor : ActivityPropertyPane
	{
        #region Fields

        /// <summary>
        /// Dispatcher timer, so its Tick runs on the UI thread and can touch controls directly.
        /// </summary>
        DispatcherTimer _PixelTimer;
        /// <summary>
        /// Set while a PixelEditor dialog is modal. The timer and hook handlers return early while
        /// it is true.
        /// </summary>
        bool _IsDialogOpen;

		#endregion

		#region Constructor

		public IfPixelEditor()
		{
			InitializeComponent();
            EditorInitialized += new EditorInitializedEventHandler(IfPixelEditor_EditorInitialized);
            EditorDestroying += new EditorDestroyingEventHandler(IfPixelEditor_EditorDestroying);
			ActivityChanged += new ActivityChangedEventHandler(IfPixelEditor_ActivityChanged);
            ActivityValidating += new ActivityValidateEventHandler(IfPixelEditor_ActivityValidating);

            // Each item pairs a PixelComparison value with its display label, so the combo box
            // shows the label and binds to the key.
            cmbComparisons.ItemsSource = new List<KeyValuePair<object, string>>()
                                                     {
                                                         new KeyValuePair<object, string>(PixelComparison.Matches, R.EnumLabelPixelMatches),
                                                         new KeyValuePair<object, string>(PixelComparison.Differs, R.EnumLabelPixelDiffers),
                                                     };

            //Initialize the timer
            _PixelTimer = new DispatcherTimer();
            _PixelTimer.Tick += new EventHandler(_PixelTimer_Tick);
            // Twice a second the color readout is refreshed from whatever is under the cursor,
            // even without mouse movement.
            _PixelTimer.Interval = TimeSpan.FromSeconds(0.5);
        }

		#endregion

        #region Methods

        /// <summary>
        /// Skips sampling while a dialog is open, so the swatch freezes on the last value.
        /// </summary>
        private void _PixelTimer_Tick(object sender, EventArgs e)
        {
            if (_IsDialogOpen) return;
            UpdateColor();
        }

        /// <summary>
        /// Shows the coordinates relative to the binder and returns the absolute ones, which the
        /// caller maps; -1,-1 when the relative ones cannot be found. The label is updated at
        /// background priority so a hook callback never waits on the redraw.
        /// </summary>
        private bool UpdatePosition(out int x, out int y)
        {
            x = y = -1;
            if (AutoMate.Plugins.Core.Activities.PixelActivity.GetRelativeCoordinates(Binder, out x, out y))
            {
                // Copied into locals because C# does not allow a lambda to capture out parameters.
                // The lambda runs later at background priority.
                int nx = x, ny = y;
                Dispatcher.BeginInvoke(new Action(() =>
                    {

                        tbCoords.Content = $"({nx},{ny})";
                    }), DispatcherPriority.Background);
                // The result and the final x and y come from the absolute cursor position, not the
                // relative values just shown.
                return AutoMate.Plugins.Core.Activities.PixelActivity.GetCurrentCoordinates(out x, out y);
            }
            return false;
        }


        /// <summary>
        /// Returns true only when both the cursor position and the color at it could be read. On
        /// failure, color stays 0 and the controls keep their old values.
        /// </summary>
        private bool UpdateColor(out uint color)
        {
            color = 0;
            int x, y;
            if (AutoMate.Plugins.Core.Activities.PixelActivity.GetCurrentCoordinates(out x, out y) &&
                AutoMate.Plugins.Core.Activities.PixelActivity.GetColorAt(x, y, out color))
            {
                // X6 pads to at least six hex digits; for example, 255 shows as #0000FF.
                tbColor.Content = $"#{color:X6}";
                rctPalette.Fill = StringToBrushConverter.ColorToBrush(color);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Label-only variant used by the hook handlers. It does nothing when the relative
        /// coordinates cannot be found.
        /// </summary>
        private void UpdatePosition()
        {
            int x, y;
            if (AutoMate.Plugins.Core.Activities.PixelActivity.GetRelativeCoordinates(Binder, out x, out y))
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {

                    tbCoords.Content = $"({x},{y})";
                }), DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Timer variant of the color update, which ignores success or failure.
        /// </summary>
        private void UpdateColor()
        {
            int x, y;
            uint color;
            if (AutoMate.Plugins.Core.Activities.PixelActivity.GetCurrentCoordinates(out x, out y) &&
                AutoMate.Plugins.Core.Activities.PixelActivity.GetColorAt(x, y, out color))
            {
                tbColor.Content = $"#{color:X6}";
                rctPalette.Fill = StringToBrushConverter.ColorToBrush(color);
            }
        }

        /// <summary>
        /// Null when DataContext is not a PixelBinder. The hook handlers test this before doing any
        /// work.
        /// </summary>
        private PixelBinder Binder => DataContext as PixelBinder;

        void IfPixelEditor_EditorInitialized(object sender, EditorInitializedEventArgs args)
        {
            // The hooks are global, so these handlers fire for input anywhere on the desktop, not
            // only inside this pane.
            HookManager.MouseMove += new MouseEventHandler(HookManager_MouseMove);
            HookManager.KeyUp += new KeyEventHandler(HookManager_KeyUp);
            _PixelTimer.Start();
        }

        void IfPixelEditor_EditorDestroying(object sender, EditorDestroyingEventArgs args)
        {
            // Unsubscribing with new delegate instances works because delegate equality compares
            // the target and the method.
            HookManager.MouseMove -= new MouseEventHandler(HookManager_MouseMove);
            HookManager.KeyUp -= new KeyEventHandler(HookManager_KeyUp);
            _PixelTimer.Stop();
        }

        /// <summary>
        /// Exceptions are caught and shown in a message box so they do not escape the hook
        /// callback.
        /// </summary>
        void HookManager_MouseMove(object sender, AutoMate.Utilities.WinApi.GlobalHook.MouseEventArgs e)
        {
            try
            {
                if (Binder != null)
                {
                    if (_IsDialogOpen) return;
                    UpdatePosition();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        void HookManager_KeyUp(object sender, AutoMate.Utilities.WinApi.GlobalHook.KeyEventArgs e)
        {
            try
            {
                if (Binder != null)
                {
                    if (_IsDialogOpen) return;
                    // Insert captures the pixel under the cursor. The label and swatch are
                    // refreshed first, then AddCurrentPixel reads the position and color again on
                    // its own.
                    if (e.KeyData == AutoMate.Utilities.WinApi.GlobalHook.Keys.Insert)
                    {
                        UpdatePosition();
                        UpdateColor();
                        AddCurrentPixel();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        void IfPixelEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // Validation reads both the cast DataContext and the Binder property. Both refer to
            // the same object when DataContext is a PixelBinder.
            PixelBinder binder = (PixelBinder)DataContext;

            // At least one pixel is required. The error is attached to the list view, and
            // lvPixels_LostFocus clears it.
            if (!ValidatePlain(lvPixels, binder.Pixels.Count > 0, R.SpecifyAPixel)) { return; }

            // For every comparison except RedundantPixel, each pixel needs a non-blank color. The
            // first blank one stops the loop.
            if (Binder.Comparison != PixelComparison.RedundantPixel)
            {
                foreach (var pixel in binder.Pixels)
                {
                    if (!ValidatePlain(lvPixels, !string.IsNullOrWhiteSpace(pixel.Color), R.SpecifyAllColors)) { return; }
                }
            }

            args.IsValid = true;
        }

        void IfPixelEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expGeneral.IsExpanded = true;
            // Clears the pause flag so live updates resume for the newly loaded activity.
            _IsDialogOpen = false;
        }

        void DeletePixel()
        {
            // Does nothing when no row is selected or the selection is not a PixelBinding.
            PixelBinder.PixelBinding binding = lvPixels.SelectedItem as PixelBinder.PixelBinding;

            if (binding == null) return;
            Binder.Pixels.Remove(binding);
        }

        void EditPixel()
        {
            PixelBinder.PixelBinding binding = lvPixels.SelectedItem as PixelBinder.PixelBinding;
            if (binding == null) return;
            PixelEditor pixelEditor = new PixelEditor()
            {
                Owner = Window.GetWindow(this),
                Editor = this,
                PixelBinding = binding,
                Binder = Binder
            };
            // Live updates are paused for as long as ShowDialog blocks.
            _IsDialogOpen = true;
            if (pixelEditor.ShowDialog() == true)
            {
                // On OK, the edited binding is removed and reinserted at its own index, so list
                // order is kept. If the binding is no longer in the list, nothing is changed.
                int nIndex = Binder.Pixels.IndexOf(binding);
                if (nIndex >= 0)
                {
                    Binder.Pixels.RemoveAt(nIndex);
                    Binder.Pixels.Insert(nIndex, binding);
                }
            }
            _IsDialogOpen = false;
        }

        void AddCurrentPixel()
        {
            int y, x;
            uint color;
            int xr = 0, yr = 0;
            // UpdatePosition hands back absolute screen coordinates, which are then mapped to
            // coordinates relative to the binder's target before being stored.
            if(UpdatePosition(out x, out y) && UpdateColor(out color))
            {
                if (AutoMate.Plugins.Core.Activities.PixelActivity.MapAbsoluteToRelative(Binder, x, y, ref xr, ref yr))
                {
                    PixelBinder.PixelBinding binding = new PixelBinder.PixelBinding()
                    {
                        X = xr.ToString(),
                        Y = yr.ToString(),
                        Color = color.ToString()
                    };
                    Binder.Pixels.Add(binding);
                }
            }
        }

        void AddPixel()
        {
            // The fresh binding is added only if the dialog returns OK, so cancelling leaves the
            // list unchanged.
            PixelBinder.PixelBinding binding = new PixelBinder.PixelBinding();
            PixelEditor pixelEditor = new PixelEditor()
            {
                Owner = Window.GetWindow(this),
                Editor = this,
                PixelBinding = binding,
                Binder = Binder
            };
            _IsDialogOpen = true;
            if (pixelEditor.ShowDialog() == true) Binder.Pixels.Add(binding);
            _IsDialogOpen = false;
        }

        #region ToolBar Buttons

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            AddPixel();
        }

        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            EditPixel();
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            DeletePixel();
        }
        /// <summary>
        /// A double-click opens the same edit dialog as the Edit button, acting on the selected
        /// row.
        /// </summary>
        protected void ListView_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditPixel();
        }
        #endregion


        private void lvPixels_LostFocus(object sender, RoutedEventArgs e)
        {
            // Clears the plain validation marker from the list view once focus leaves it.
            ClearPlainValidation(lvPixels);
        }
        #endregion
    }
}
