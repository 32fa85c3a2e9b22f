/*
 * Turns a pointer type into a WPF image. The enum value is passed to Win32 LoadCursor as the
 * cursor identifier, with no module handle. The returned cursor handle is wrapped as an icon,
 * drawn to a bitmap and encoded as PNG into memory. The PNG is then decoded back into a WPF frame.
 * Any exception along the way makes the result null.
 */
using AutoMate.Plugins.Core.Activities;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AutoMate.Plugins.Core.UI.Converters
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PointerTypeToIconConverter : IValueConverter
    {
        #region Cursor icon helper functions...

        [DllImport("user32.dll")]
        extern static IntPtr LoadCursor(IntPtr hInstance, int lpCursorName);

        /// <summary>
        /// The PNG round trip moves the GDI+ bitmap into a WPF image source. The stream is rewound
        /// so the decoder reads it from the start.
        /// </summary>
        static ImageSource GetImageSource(Icon icon)
        {
            using Bitmap bitmap = icon.ToBitmap();
            MemoryStream ms = new MemoryStream();
            bitmap.Save(ms, ImageFormat.Png);
            ms.Seek(0, SeekOrigin.Begin);

            PngBitmapDecoder decoder = new PngBitmapDecoder(ms, BitmapCreateOptions.None, BitmapCacheOption.Default);
            return decoder.Frames.Count > 0 ? decoder.Frames[0] : null;
        }

        static Icon GetIcon(PointerType pointer)
        {
            IntPtr ptr = LoadCursor(System.IntPtr.Zero, (int)pointer);

            // A zero handle means no cursor was loaded for that identifier.
            if (ptr == IntPtr.Zero)
                return null;

            return Icon.FromHandle(ptr);
        }

        #endregion Cursor icon helper functions...
        #region IValueConverter Members

        public object? Convert(object? value, Type targetType,
            object? parameter, System.Globalization.CultureInfo culture)
        {
            ImageSource? imgSrc = null;

            // Any exception, including one from a value that is not a PointerType, leaves imgSrc
            // null, so the bound image shows nothing.
            try
            {
                PointerType pointer = (PointerType)value!;

                using (Icon icon = GetIcon(pointer))
                {
                    imgSrc = GetImageSource(icon);
                }
            }
            catch 
            {
                //error loading icon... ignore
            }

            return imgSrc;
        }

        public object? ConvertBack(object? value, Type targetType,
            object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
