/*
 * Turns a decimal color string into a solid brush. Null, non-string or unparsable values get the
 * shared transparent brush. ColorToBrush is also called directly by the pixel editor.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace AutoMate.Plugins.Core.UI.Converters
{
    [ValueConversion(typeof(string), typeof(Brush))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class StringToBrushConverter : IValueConverter
    {
        private readonly SolidColorBrush TransparentBrush = new(Colors.Transparent);

        #region IValueConverter Members

        public object? Convert(object? value, Type targetType,
            object? parameter, System.Globalization.CultureInfo culture)
        {
            if (value is string colorAsString)
            {
                if (uint.TryParse(colorAsString, out uint color))
                    return ColorToBrush(color);
            }

            return TransparentBrush;
        }

        public object? ConvertBack(object? value, Type targetType,
            object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The low byte is red, the next byte green and the third blue; the top byte is ignored.
        /// For example, 255 gives red, 65280 (0x00FF00) gives green and 16711680 (0xFF0000) gives
        /// blue.
        /// </summary>
        internal static Brush ColorToBrush(uint color)
        {
            byte r = (byte)(color & 0xFF);
            byte g = (byte)((color & 0xFF00) >> 8);
            byte b = (byte)((color & 0xFF0000) >> 16);

            return new SolidColorBrush(Color.FromRgb(r, g, b));
        }

        #endregion
    }
}
