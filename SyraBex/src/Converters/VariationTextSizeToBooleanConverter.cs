/*
 * Returns true when the IsNullOrEmpty extension reports true or the string has at most two
 * characters, so "ab" gives true and "abc" gives false. ConvertBack returns null.
 */
using System;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class VariationTextSizeToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            var strValue = (string)value;

            return strValue.IsNullOrEmpty() || strValue?.Length <= 2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
