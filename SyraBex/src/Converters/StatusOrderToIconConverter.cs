/*
 * Chooses one of two icon glyph strings for an order from its status and freight type, which are
 * the first and second binding values.
 */
using PedidoEntities;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class StatusOrderToIconConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var status = (PedidoEntities.StatusPedido?)values[0];
                var tipoFrete = (PedidoEntities.TipoFrete?)values[1];

                // The first glyph is used for Retirada freight or status
                // PedidoEncaminhadoTransportadora and the second otherwise, while a cast failure
                // gives an empty string.
                return (tipoFrete == TipoFrete.Retirada || status == PedidoEntities.StatusPedido.PedidoEncaminhadoTransportadora) ? "\uF2B5" : "\uF48B";
            }
            catch (Exception)
            {
                return "";
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
