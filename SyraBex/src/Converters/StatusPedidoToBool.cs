/*
 * Converts an order status to true only for EnviadoParaOsConcorrentes. A null value unboxes to a
 * null status and falls to the default case, giving false like every other status. ConvertBack
 * throws, so bindings must be one-way.
 */
using System;
using PedidoEntities;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class StatusPedidoToBool : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            StatusPedido? status = (StatusPedido?)value;

            switch (status)
            {
                case StatusPedido.EnviadoParaOsConcorrentes:
                    return true;
                default:
                    return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
