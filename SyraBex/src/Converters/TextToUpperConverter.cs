/*
 * Shows a string in upper case using the current culture's rules; a null value throws. ConvertBack
 * throws with a message asking for a OneWay binding.
 */
using System;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class TextToUpperConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string txt = (string)value;

            return txt.ToUpper();
        }
        
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException("Não é permitido usar esse conversor na volta. Defina o BindingMode como OneWay.");
        }
    }
}
