/*
 * Shows an optional date as day/month/year text, or as an empty string when there is none. It also
 * parses typed text back into a date, returning null for empty, short or invalid input.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class NullableDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var dtValue = value as DateTime?;

            if (!dtValue.HasValue)
                return "";

            return dtValue.Value.ToString("dd/MM/yyyy");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.ToString().Equals(""))
                return null;

            //format dd/MM/YYYY HH:mm
            var array = value.ToString().Split('/', ' ', ':');
            // Splitting on '/', space and ':' lets a trailing time pass, with the first three
            // parts read as day, month and year; the year part needs at least four characters, so
            // a two-digit year gives null.
            if (array.Length >= 3 && array[2].Length >= 4)
            {
                // Non-numeric parts return null.
                if (!int.TryParse(array[2], out int year)
                    || !int.TryParse(array[1], out int month)
                    || !int.TryParse(array[0], out int day))
                    return null;
                try
                {
                    // A day or month out of range, such as month 13, throws
                    // ArgumentOutOfRangeException and yields null.
                    return new DateTime(year, month, day);
                }
                catch (ArgumentOutOfRangeException)
                {
                    return null;
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message, e);
                }
            }
            return null;
        }
    }
}
