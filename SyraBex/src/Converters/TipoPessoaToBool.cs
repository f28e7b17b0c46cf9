/*
 * Maps a nullable character to a boolean and back. Convert gives false for null or 'F' and true
 * for any other character. ConvertBack turns true into 'J', and false or null into 'F'. So any
 * character other than 'F' or 'J', such as 'X', comes back as 'J'.
 */
using PedidoEntities;
using System;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class TipoPessoaToBool : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            char? tipo = (char?)value;

            if (tipo == null)
                return false;

            if (tipo == 'F')
            {
                return false;
            }

            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool? tipo = (bool?)value;

            if (tipo == null)
                return 'F';

            if (tipo == false)
                return 'F';

            return 'J';
        }
    }
}
