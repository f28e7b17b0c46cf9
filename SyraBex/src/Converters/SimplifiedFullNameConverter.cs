/*
 * Shortens a full name to its first and last space-separated words, leaving null, empty and
 * single-word text unchanged.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class SimplifiedFullNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var smpString = (string)value;
            try
            {
                if (string.IsNullOrEmpty(smpString))
                    return smpString;

                var arrayNomes = smpString.Split(' ');

                if (arrayNomes != null && arrayNomes.Length == 1)
                    return smpString;

                // Example: "first middle last" gives "first last". Splitting on single spaces
                // keeps empty parts, so a trailing space makes the last word empty.
                return $"{arrayNomes.FirstOrDefault()} {arrayNomes.LastOrDefault()}";
            }
            catch (Exception)
            {
                return smpString;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
