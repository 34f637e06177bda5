/*
 * Turns a bound image object into a Xamarin.Forms FileImageSource that points at the image's file
 * name, so a view can show it. Only the forward conversion works.
 */
using System;
using System.Globalization;
using SolteLio.Diagnostics;
using SolteLio.Diagnostics.Core;
using SolteLio.Threading.Tasks;
using Xamarin.Forms;

namespace SolteLio.Applications.Common
{
    [Log(LogLevel.Diagnostics, LogLevel.Trace)]
    [CancelAsync]
    public class NImageToFileSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is cast straight to Drawing.NImageWithMetadata. Any other type throws
            // InvalidCastException, and null throws NullReferenceException when FileName is read.
            return new FileImageSource { File = ((Drawing.NImageWithMetadata) value).FileName };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Reverse conversion always throws, so bindings using this converter must be one-way.
            throw new NotImplementedException();
        }
    }
}
