/*
 * Turns an integer count into short display text that is capped at "99+".
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class EstoqueSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int vlTmp = (int)value;

            // 100 and above give "99+", 99 gives "99", and zero or negative counts print as they
            // are.
            if (vlTmp > 99)
                return "99+";
            else
                return vlTmp.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (string)value;
        }
    }
}
