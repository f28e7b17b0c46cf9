/*
 * Enables an order action only for non-administrator users whose order status is ClienteNotificado
 * or PedidoEncaminhadoTransportadora. The status is the first binding value and the user type is
 * the second.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class StatusOrderToEnabledConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var status = (PedidoEntities.StatusPedido?)values[0];
                var tipoUsuario = (UsuarioEntities.Enum.EnumParceiroTipo?)values[1];

                // A null user type is not Administrador, so it can still enable; a null status, a
                // missing value or a wrong type gives false.
                return (status.HasValue && tipoUsuario != UsuarioEntities.Enum.EnumParceiroTipo.Administrador) ? (status == PedidoEntities.StatusPedido.ClienteNotificado || status == PedidoEntities.StatusPedido.PedidoEncaminhadoTransportadora) : false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
