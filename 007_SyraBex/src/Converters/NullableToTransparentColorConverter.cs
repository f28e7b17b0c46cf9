using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class NullableToTransparentColorConverter : IValueConverter
    {
        /// <summary>
        /// White with a zero alpha byte in #RRGGBBAA order.
        /// </summary>
        private const string TransparentColorHex = "#ffffff00";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a string throws on the cast.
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
