/*
 * Chooses the status button label for an order: one text for Finalizado and another for every
 * other status, with an empty label when the value is null or not an order.
 */
using PedidoEntities;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class OrderDetailChangeStatusButtonTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var pedido = (PedidoCompleto)value;
                // Throwing here sends a null order to the catch, which returns the empty label.
                if (pedido == null) throw new Exception("Erro em OrderDetailChangeStatusButtonTextConverter");

                if (pedido.IdStatusPedido == StatusPedido.Finalizado)
                    return "DEFINIR STATUS DO PEDIDO";

                return "CANCELAR PEDIDO";
            }
            catch (Exception)
            {
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
