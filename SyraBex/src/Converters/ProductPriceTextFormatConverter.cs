/*
 * Returns the suffix " por unidade" when the bound quantity is positive, and an empty string
 * otherwise.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class ProductPriceTextFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int qtdValue = GetValue(value);

            if(qtdValue > 0)
            {
                return " por unidade";
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        /// <summary>
        /// Accepts an int or a numeric string, and any other type, including null, counts as 0; a
        /// string that does not parse makes int.Parse throw.
        /// </summary>
        private int GetValue(object parameter)
        {

            if (parameter is int)
                return (int)parameter;
            if (parameter is string)
                return int.Parse((string)parameter);

            return 0;
        }
    }
}
