// Stand-in for the host's input controls (AutoMate.Plugins.UI.WPF.Controls): plain WPF controls
// that show a failed validation as a tooltip and a red border.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace AutoMate.Plugins.UI.WPF.Controls
{
    public interface IValidatingControl
    {
        void FailValidation(string message);
    }

    /// <summary>
    /// A text box with a small button beside it; typing clears a failed validation.
    /// </summary>
    public class TextBox : UserControl, IValidatingControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(TextBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextChanged));

        public static readonly RoutedEvent TextChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(TextChanged), RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<string?>), typeof(TextBox));

        public static readonly RoutedEvent ButtonClickEvent = EventManager.RegisterRoutedEvent(
            nameof(ButtonClick), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TextBox));

        public TextBox()
        {
            var box = new System.Windows.Controls.TextBox();
            box.SetBinding(System.Windows.Controls.TextBox.TextProperty,
                new Binding(nameof(this.Text)) { Source = this, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            var button = new Button { Content = "...", Width = 22 };
            button.Click += (sender, e) => this.RaiseEvent(new RoutedEventArgs(ButtonClickEvent, this));
            DockPanel.SetDock(button, Dock.Right);
            this.Content = new DockPanel { Children = { button, box } };
        }

        public string? Text
        {
            get { return (string?)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<string?> TextChanged
        {
            add { this.AddHandler(TextChangedEvent, value); }
            remove { this.RemoveHandler(TextChangedEvent, value); }
        }

        public event RoutedEventHandler ButtonClick
        {
            add { this.AddHandler(ButtonClickEvent, value); }
            remove { this.RemoveHandler(ButtonClickEvent, value); }
        }

        public void FailValidation(string message)
        {
            this.ToolTip = message;
            this.BorderBrush = Brushes.Red;
            this.BorderThickness = new Thickness(1);
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBox = (TextBox)d;
            textBox.ClearValue(ToolTipProperty);
            textBox.ClearValue(BorderBrushProperty);
            textBox.ClearValue(BorderThicknessProperty);
            textBox.RaiseEvent(new RoutedPropertyChangedEventArgs<string?>((string?)e.OldValue, (string?)e.NewValue, TextChangedEvent));
        }
    }

    public class MaskedTextBox : UserControl
    {
        private readonly PasswordBox box = new PasswordBox();

        public MaskedTextBox()
        {
            this.Content = this.box;
        }

        public string Text
        {
            get { return this.box.Password; }
            set { this.box.Password = value ?? string.Empty; }
        }
    }

    /// <summary>
    /// An editable combo box whose DropDownOpened is a routed event, as the editors' handlers take it.
    /// </summary>
    public class ComboBox : System.Windows.Controls.ComboBox, IValidatingControl
    {
        public static readonly RoutedEvent DropDownOpenedEvent = EventManager.RegisterRoutedEvent(
            nameof(DropDownOpened), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ComboBox));

        public ComboBox()
        {
            this.IsEditable = true;
        }

        public new event RoutedEventHandler DropDownOpened
        {
            add { this.AddHandler(DropDownOpenedEvent, value); }
            remove { this.RemoveHandler(DropDownOpenedEvent, value); }
        }

        public void FailValidation(string message)
        {
            this.ToolTip = message;
            this.BorderBrush = Brushes.Red;
        }

        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);
            this.RaiseEvent(new RoutedEventArgs(DropDownOpenedEvent, this));
        }
    }

    public class DateTimeBox : System.Windows.Controls.TextBox
    {
    }
}
