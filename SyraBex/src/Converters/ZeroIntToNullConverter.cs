/*
 * Turns an int of 0 into null and passes any other int, or null, through unchanged. A value that
 * is not a boxed int throws on unboxing, and ConvertBack returns its value unchanged.
 */
using System;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class ZeroIntToNullConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var number = (int?)value;

            return number == 0 ? (int?)null : (int?)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
