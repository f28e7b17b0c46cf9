/*
 * Shows an optional integer as text, empty when it is null, and turns text back into an optional
 * integer.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class NullableIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var nValue = value as int?;
            string result = string.Empty;

            if (nValue.HasValue)
                result = nValue.Value.ToString();

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var txt = value as string;            
            int convertedValue;
            int? result = null;
            // int.TryParse fails on null, empty, non-numeric or out-of-range text, and the result
            // then stays null.
            if (int.TryParse(txt, out convertedValue))
            {
                result = convertedValue;
            }

            return result;
        }
    }
}
