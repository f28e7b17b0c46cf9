/*
 * Shows a number as currency text with a space after the symbol, and on the way back reads the
 * typed digits as cents.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using SyraBex;

namespace SyraBex.Converters
{
    public class CurrencyConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var cultureInfo = culture.NumberFormat;
            // The value's text is parsed as a double and formatted with two decimals in the
            // thread's current culture; text that does not parse throws.
            var preConvert = double.Parse(value.ToString()).ToString("C2");

            var result = preConvert.ToString().Replace(cultureInfo.CurrencySymbol, cultureInfo.CurrencySymbol + " ");

            if (!result.IsNullOrEmpty())
                return result;
            else
                return preConvert;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // remove any formatting notation from the text value
            string valueText = Regex.Replace(value.ToString(), @"\D", "");

            // if the string is empty return zero
            if (valueText.Length <= 0) return decimal.Zero;
            long signlessLong;
            // try to parse the long value
            if (!long.TryParse(valueText, out signlessLong))
                return decimal.Zero;
            if (signlessLong <= 0) return decimal.Zero;
            // The digits are read as cents, so "$ 12.34" leaves 1234 and returns 12.34M.
            return signlessLong / 100M;
        }
    }

}
