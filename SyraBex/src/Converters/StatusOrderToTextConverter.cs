/*
 * Chooses the action label for an order from its status and freight type, which are the first and
 * second binding values, and can upper-case it.
 */
using PedidoEntities;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class StatusOrderToTextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var textoStatus = string.Empty;

                // A parameter whose text is "upper" in any letter case turns upper-casing on, and
                // null leaves it off.
                bool upperCase = parameter?.ToString()?.ToLower() == "upper";

                var status = (PedidoEntities.StatusPedido?)values[0];
                var tipoFrete = (PedidoEntities.TipoFrete?)values[1];

                // Retirada freight or status PedidoEncaminhadoTransportadora gives "Concluir
                // Pedido"; anything else, null included, gives "Despachar".
                textoStatus = (tipoFrete == TipoFrete.Retirada || status == PedidoEntities.StatusPedido.PedidoEncaminhadoTransportadora) ? "Concluir Pedido" : "Despachar";

                return upperCase ? textoStatus.ToUpper() : textoStatus;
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
