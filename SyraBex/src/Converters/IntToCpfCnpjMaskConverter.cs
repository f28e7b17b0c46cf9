using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class IntToCpfCnpjMaskConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The person type: 1 (pessoa física) takes the CPF mask, any other the CNPJ mask.
            return System.Convert.ToInt32(value) == 1 ? "XXX.XXX.XXX-XX" : "XX.XXX.XXX/XXXX-XX";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
