/*
 * Gives a bound width as a string. Any pixel comparison other than Ignore yields "200". Ignore,
 * null or any other value yields "0", which hides the element.
 */
using System;
using System.Windows.Data;

namespace AutoMate.Plugins.Core.UI.Converters
{
    [ValueConversion(typeof(AutoMate.Plugins.Core.PixelComparison), typeof(string))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ComparisonToWidthConverter : IValueConverter
    {
        #region IValueConverter Members

        public object? Convert(object? value, Type targetType,
            object? parameter, System.Globalization.CultureInfo culture)
        {
            if (value is AutoMate.Plugins.Core.PixelComparison comparison)
                if (comparison != AutoMate.Plugins.Core.PixelComparison.Ignore)
                    return "200";

            return "0";
        }

        public object? ConvertBack(object? value, Type targetType,
            object? parameter, System.Globalization.CultureInfo culture)
        {
            // Supports one-way bindings only.
            throw new NotSupportedException();
        }

        #endregion
    }
}
