/*
 * Lets a binding show its ConverterParameter whenever the bound value is null. Writing back passes
 * the edited value through unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class NullValueToDefaultValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter stands in for a missing value.
            return value ?? parameter;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
