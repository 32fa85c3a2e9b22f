/*
 * Edits one pixel check, made of X, Y and a color, in a dialog. On load it strips the window's
 * minimize and maximize buttons, copies the pixel binding into the text boxes, subscribes to
 * global mouse and key hooks and starts a half-second timer. Unload removes the hooks and stops
 * the timer. Mouse moves refresh the relative-coordinate readout, timer ticks refresh the color
 * under the cursor, and pressing Insert captures the position and color into the text boxes. OK
 * validates the fields and writes them back to the binding before closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Timers;

using Timer = System.Windows.Threading.DispatcherTimer;

using AutoMate.Plugins;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.Core;
using AutoMate.Plugins.Core.Activities;
using AutoMate.Plugins.Core.Binders;
using AutoMate.Plugins.Core.UI.Converters;
using AutoMate.Resources.Plugins.Core;
using AM = AutoMate.Utilities.WinApi.GlobalHook;
using AutoMate.Utilities.WinApi;
using AutoMate.Utilities.WinApi.Enum;

namespace AutoMate.Plugins.Core.UI.Dialogs
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class PixelEditor : Window
    {
        #region WindowInteroperability Constants
        /// <summary>
        /// Window style bits for the title-bar minimize and maximize buttons, cleared in
        /// PixelEditor_Loaded.
        /// </summary>
        const uint WS_MINIMIZEBOX = 0x00020000;    // Winuser.h
        const uint WS_MAXIMIZEBOX = 0x00010000;    // Winuser.h
        #endregion WindowInteroperability Constants

        /// <summary>
        /// A dispatcher timer, so its ticks run on the UI thread and can set the color readout
        /// directly.
        /// </summary>
        private Timer _PixelTimer;


        public PixelEditor()
        {
            InitializeComponent();

            _PixelTimer = new Timer();
            _PixelTimer.Tick += _PixelTimer_Tick;
            _PixelTimer.Interval = TimeSpan.FromSeconds(0.5);

            this.Loaded += PixelEditor_Loaded;
            this.Unloaded += PixelEditor_Unloaded;
        }


        /// <summary>
        /// Used by the expression-builder buttons and must be set before one is clicked.
        /// </summary>
        public ActivityPropertyPane Editor { get; set; }
        
 
        /// <summary>
        /// Must be set before the window loads for LoadPixel to fill the fields. On OK, SavePixel
        /// writes the edited text back into it.
        /// </summary>
        public PixelBinder.PixelBinding PixelBinding { get; set; }


        public PixelBinder Binder
        {
            get { return this.DataContext as PixelBinder; }
            set { this.DataContext = value; }
        }

        #region Validation

        /// <summary>
        /// Returns true at once when the check passed. Otherwise the control is scrolled into view
        /// and shown the message. A control that is not a UserControl fails with no message shown.
        /// </summary>
        bool Validate(AutoMate.Plugins.UI.WPF.Controls.IValidatingControl control, bool validationPassed, string errorMessage)
        {
            if (validationPassed)
                return true;

            var element = control as UserControl;
            if (element is null)
                return false;

            element.BringIntoView();
            element.UpdateLayout();

            control.FailValidation(errorMessage);

            return false;
        }

        /// <summary>
        /// Checks X, Y and color in that order and stops at the first blank one, so only one
        /// message appears. With X and color both blank, only the X message is shown.
        /// </summary>
        public bool Validate()
        {
            if (!Validate(txtX, !string.IsNullOrWhiteSpace(txtX.Text), R.SpecifyXCoordinate))
                return false;

            if (!Validate(txtY, !string.IsNullOrWhiteSpace(txtY.Text), R.SpecifyYCoordinate))
                return false;

            if (!Validate(txtColor, !string.IsNullOrWhiteSpace(txtColor.Text), R.SpecifyColor))
                return false;

            return true;
        }

        #endregion Validation

        void LoadPixel()
        {
            if (PixelBinding is null)
                return;

            txtX.Text = PixelBinding.X;
            txtY.Text = PixelBinding.Y;
            txtColor.Text = PixelBinding.Color;
        }

        void SavePixel()
        {
            if (PixelBinding is null)
                return;

            PixelBinding.X = txtX.Text;
            PixelBinding.Y = txtY.Text;
            PixelBinding.Color = txtColor.Text;
        }

        /// <summary>
        /// Outputs stay -1 when the relative coordinates cannot be found; else the label shows
        /// them and the outputs are the absolute position, which the caller maps. The label is
        /// queued at background priority because global hook callbacks should return quickly.
        /// </summary>
        bool UpdatePosition(out int x, out int y)
        {
            x = y = -1;

            if (PixelActivity.GetRelativeCoordinates(Binder, out x, out y))
            {
                // Copies are needed because a lambda cannot capture out parameters, and x and y
                // are overwritten by the call below.
                int relX = x;
                int relY = y;

                Dispatcher.BeginInvoke(new Action(() =>
                {
                    tbCoords.Content = string.Format("({0},{1})", relX, relY);
                }), DispatcherPriority.Background);

                // Once relative coordinates exist, the result depends only on reading the absolute
                // cursor position.
                return PixelActivity.GetCurrentCoordinates(out x, out y);
            }

            return false;
        }

        bool UpdateColor(out uint color)
        {
            color = 0;
            if (PixelActivity.GetCurrentCoordinates(out int x, out int y))
            {
                if (PixelActivity.GetColorAt(x, y, out color))
                {
                    // Shows the raw number as at least six hex digits.
                    tbColor.Content = string.Format("#{0:X6}", color);

                    rctPalette.Fill = StringToBrushConverter.ColorToBrush(color);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gives the same readout as the out overload but returns no coordinates. This is the
        /// version run on every global mouse move.
        /// </summary>
        void UpdatePosition()
        {
            if (PixelActivity.GetRelativeCoordinates(Binder, out int x, out int y))
            {
                Dispatcher.BeginInvoke(new Action(() => {
                    tbCoords.Content = string.Format("({0},{1})", x, y);
                }), DispatcherPriority.Background);
            }
        }

        void UpdateColor()
        {
            if (PixelActivity.GetCurrentCoordinates(out int x, out int y))
            {
                if (PixelActivity.GetColorAt(x, y, out uint color))
                {
                    tbColor.Content = string.Format("#{0:X6}", color);

                    rctPalette.Fill = StringToBrushConverter.ColorToBrush(color);
                }
            }
        }

        void _PixelTimer_Tick(object sender, EventArgs e)
        {
            UpdateColor();
        }

        void PixelEditor_Loaded(object sender, RoutedEventArgs e)
        {
            //get the window handle
            var hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            //get the long value for the window handle
            var value = (uint)Utilities.WinApi.Windows.GetWindowLong(hwnd, GWL.GWL_STYLE);

            // Clears only the two button bits and keeps every other style bit.
            Utilities.WinApi.Windows.SetWindowLong(hwnd, GWL.GWL_STYLE, value & ~WS_MINIMIZEBOX & ~WS_MAXIMIZEBOX);

            LoadPixel();

            // The hook events are static, so they keep this window referenced until Unloaded
            // removes these handlers.
            AM.HookManager.MouseMove += HookManager_MouseMove;
            AM.HookManager.KeyUp += HookManager_KeyUp;

            _PixelTimer.Start();
        }

        void PixelEditor_Unloaded(object sender, RoutedEventArgs e)
        {
            AM.HookManager.MouseMove -= HookManager_MouseMove;
            AM.HookManager.KeyUp -= HookManager_KeyUp;

            _PixelTimer.Stop();
        }

        void HookManager_MouseMove(object sender, AM.MouseEventArgs e)
        {
            UpdatePosition();
        }

        void HookManager_KeyUp(object sender, AM.KeyEventArgs e)
        {
            // Insert is the capture key. The text boxes change only when the position, the color
            // and the mapping back to relative coordinates all succeed.
            if (e.KeyData == AM.Keys.Insert)
            {
                if (UpdatePosition(out int absX, out int absY))
                {
                    if (UpdateColor(out uint color))
                    {
                        int relX = 0, relY = 0;
                        // X and Y are stored relative to the binder's reference, so the absolute
                        // cursor position is mapped back before display.
                        if (PixelActivity.MapAbsoluteToRelative(Binder, absX, absY, ref relX, ref relY))
                        {
                            txtX.Text = relX.ToString();
                            txtY.Text = relY.ToString();
                            // Stored as decimal text, which is the format txtColor_TextChanged and
                            // StringToBrushConverter parse.
                            txtColor.Text = color.ToString();
                        }
                    }
                }
            }
        }

        void OK_Click(object sender, RoutedEventArgs e)
        {
            if (Validate())
            {
                // Only OK writes to the binding. Cancel closes without saving, so ShowDialog
                // returns false.
                SavePixel();

                DialogResult = true;
                Close();
            }
        }

        void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void LaunchEbClick(object sender, RoutedEventArgs e)
        {
            Editor.LaunchExpressionBuilder(sender);
        }



        private void txtColor_TextChanged(object sender, RoutedPropertyChangedEventArgs<string?> e)
        {
            // Text that is not an unsigned decimal number, such as an expression, shows a
            // transparent swatch and an empty label.
            if (uint.TryParse(txtColor.Text, out uint color))
            {
                rectColor.Fill = StringToBrushConverter.ColorToBrush(color);
                lblColorHtml.Content = PixelBinder.PixelBinding.GetHtmlRepresentation(color);
            }
            else
            {
                rectColor.Fill = new SolidColorBrush(Colors.Transparent);
                lblColorHtml.Content = string.Empty;
            }
        }

    }
}
