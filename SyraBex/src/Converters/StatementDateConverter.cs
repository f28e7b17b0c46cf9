/*
 * Formats a date in the binding culture as a two-digit day, the month name and the short weekday
 * name. When the parameter reads as true, the month is abbreviated and followed by a period.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class StatementDateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool abrevAblitado = GetParameter(parameter);
            var date           = (DateTime)value;
            var dayString      = date.Day < 10 ? $"0{date.Day}" : date.Day.ToString();
            // Example in an English culture: with true, the 5th on a Tuesday in March gives "05
            // Mar. - Tue"; with false it gives "05 March - Tue".
            var monthString    = abrevAblitado ? " " + culture.DateTimeFormat.GetAbbreviatedMonthName(date.Month) + ". - " : " " + culture.DateTimeFormat.GetMonthName(date.Month) + " - ";

            return dayString + monthString + date.ToString("ddd", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        private bool GetParameter(object parameter)
        {
            try
            {
                bool retVal = false;
                // A null parameter throws in ToString and is caught, so both null and unparsable
                // text select full month names.
                bool.TryParse(parameter.ToString(), out retVal);

                return retVal;
            }

            catch (Exception)
            {
                return false;
            }
        }
    }
}
