/*
 * Gives true when the value converts to decimal zero. Null also counts as zero, because
 * Convert.ToDecimal returns 0 for null. ConvertBack throws.
 */
using System;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class ZeroNumberToBoolConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return System.Convert.ToDecimal(value) == 0M;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
