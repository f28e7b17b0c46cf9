/*
 * Passes a color string through unchanged, or substitutes fully transparent white when it is null
 * or empty, so that a missing color draws nothing. ConvertBack returns the text as is.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class NullableToTransparentColorConverter : IValueConverter
    {
        /// <summary>
        /// White with a zero alpha byte in #AARRGGBB order.
        /// </summary>
        private const string TransparentColorHex = "#00ffffff";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value makes this cast throw.
            string color = (string)value;

            if (!color.IsNullOrEmpty())
                return color;
            else
                return TransparentColorHex;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (string)value;
        }
    }
}
