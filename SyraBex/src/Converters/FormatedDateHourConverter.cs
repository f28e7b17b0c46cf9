/*
 * Formats a date and hour for display, with the quoted word copied literally between the date and
 * the time. Values that are not dates show as empty text, and converting back is not supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class FormatedDateHourConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // "25/03/2024 às 14:30"; an empty date shows nothing.
            return value is DateTime date ? date.ToString("dd/MM/yyyy 'às' HH:mm", culture) : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
