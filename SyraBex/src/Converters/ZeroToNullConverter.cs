/*
 * Turns a decimal of 0 into null and passes other decimals, or null, through. Only boxed decimals
 * unbox here, so an int value throws. ConvertBack returns its value unchanged.
 */
using System;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class ZeroToNullConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            decimal? number = (decimal?)value;

            return number == 0 ? number = null : (decimal?)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
