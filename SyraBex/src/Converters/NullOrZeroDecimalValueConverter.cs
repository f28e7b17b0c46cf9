/*
 * Binding converter that turns a numeric amount into a boolean flag; only the one-way direction
 * works.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class NullOrZeroDecimalValueConverter : IValueConverter
    {
        /// <summary>
        /// Zero of any scale counts, so 0.00M gives true; a value Convert.ToDecimal cannot read,
        /// such as non-numeric text, throws instead of giving false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // True when there is no amount to show: null or zero.
            return value == null || System.Convert.ToDecimal(value) == 0M;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
