/*
 * Maps an origin string to true only when it is exactly "Integracao". Going back, true gives
 * "Integracao", while false or null gives "App".
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class OrigemCadastroToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var origem = (string)value;

            if (origem.IsNullOrEmpty())
                return false;

            // The comparison is case-sensitive, so "integracao" gives false.
            if (origem == "Integracao")
                return true;

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var bolValue = (bool?)value;

            if (!bolValue.HasValue)
                return "App";

            if (bolValue == false)
                return "App";

            return "Integracao";
        }
    }
}
