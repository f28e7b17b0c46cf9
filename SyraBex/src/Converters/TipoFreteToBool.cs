/*
 * Converts a freight type to true only for CIF, and null gives false. SemFrete is reassigned to
 * FOB before the check, so it gives false just as FOB does. ConvertBack throws.
 */
using PedidoEntities;
using System;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class TipoFreteToBool : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            TipoFrete? status = (TipoFrete?)value;

            if (status == null)
                return false;

            if (status == TipoFrete.SemFrete)
                status = TipoFrete.FOB;

            if (status == TipoFrete.CIF)
                return true;

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
