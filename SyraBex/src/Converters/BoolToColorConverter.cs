/*
 * Maps a boolean binding value to one of two color strings taken from a '|'-separated converter
 * parameter, with "Red" as the fallback; ConvertBack returns true only when the value matches the
 * first part of the parameter.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class BoolToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var parms = parameter as string;
               
            // Parameter is "trueValue|falseValue"; a false value with no '|' part gives "Red".
            if (!string.IsNullOrEmpty(parms) && parms.Split('|') is var parametros
                && parametros != null && parametros.Length > 0)
            {
                if (!(bool)value)
                    return parametros.Length > 1 ? parametros[1] : "Red";
                return parametros[0];                
            }
            return "Red";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var parms = parameter as string;

            if (string.IsNullOrEmpty(parms)) return false;

            var paramValues = parms.Split('|');

            // A value equal to the false part, or any other text, gives false; the comparison is
            // ordinal and case-sensitive.
            return string.Equals((string)value, paramValues[0]) ? true : false;
        }
    }
}
