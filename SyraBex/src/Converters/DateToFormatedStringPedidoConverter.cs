/*
 * Formats an order date as day, month, year and 24-hour time. Anything that is not a DateTime
 * shows as empty text. The "/" and ":" in the pattern become the binding culture's date and time
 * separators. Converting back is not supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class DateToFormatedStringPedidoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The order's creation date as shown beside its number: "25/03/2024 14:30".
            return value is DateTime date ? date.ToString("dd/MM/yyyy HH:mm", culture) : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
