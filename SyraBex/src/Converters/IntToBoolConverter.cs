/*
 * Maps a number to a flag in both directions. A non-zero number reads as true; writing back gives
 * 1 for true and 0 for false or for anything that is not a bool.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class IntToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any non-zero number is true; null counts as zero.
            return System.Convert.ToInt32(value) != 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? 1 : 0;
        }
    }
}
