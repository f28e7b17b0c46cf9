/*
 * Maps a nullable boolean to a plain one, treating null as false, and ConvertBack hands the
 * boolean back as a nullable.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class NullableBolleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast accepts null or a boxed bool; any other type throws.
            var _bool = (bool?)value;

            if (_bool.HasValue)
                return _bool.Value;

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool?)value;
        }
    }
}
