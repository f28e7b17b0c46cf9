/*
 * Formats a bound DateTime as the binding culture's full month name, a slash and the year; a value
 * that is not a DateTime throws, and ConvertBack returns null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class DateToMonthYearConverter : IValueConverter
    {        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var date = (DateTime)value;

            return $"{culture.DateTimeFormat.GetMonthName(date.Month)}/{date.Year.ToString()}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
