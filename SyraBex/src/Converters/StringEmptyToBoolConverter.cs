/*
 * Converts a string to true when it is null or empty and remembers it in stringValue. ConvertBack
 * returns "" for true and otherwise the last string Convert saw.
 */
using System;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class StringEmptyToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Shared by every binding that uses this converter instance, so ConvertBack can return a
        /// string seen for another binding.
        /// </summary>
        private string stringValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var str = (string)value;
            stringValue = str;
            return string.IsNullOrEmpty(str);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value == true)
                return "";

            return stringValue;
        }
    }
}
