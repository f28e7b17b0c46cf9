/*
 * Picks a background color for an order's status button. Orders in Finalizado use a highlight
 * color read from a stored custom layout, while Cancelado and AguardandoPagamento use a fixed red.
 * Everything else, including null input or any error, uses a light grey.
 */
using PedidoEntities;
using System;
using System.Globalization;
using SyraBex.Models;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class OrderDetailChangeStatusButtonBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var ToggleColor = Color.FromHex("#f4f4f4");

            try
            {
                var pedido = (PedidoCompleto)value;
                if (pedido == null) return ToggleColor;

                if (pedido.IdStatusPedido == StatusPedido.Finalizado)
                {
                    // The layout is read from preferences as JSON on every call; a missing key
                    // gives an empty string, which deserializes to null, so the grey default
                    // applies.
                    var customLayout = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomLayout>(Xamarin.Essentials.Preferences.Get("CustomLayoutObjectKey", ""));
                    if (string.IsNullOrEmpty(customLayout?.AppCorBotaoDestaqueInferiorBackground))
                        return ToggleColor;

                    return Color.FromHex(customLayout?.AppCorBotaoDestaqueInferiorBackground);
                }
                if (pedido.IdStatusPedido == StatusPedido.Cancelado || pedido.IdStatusPedido == StatusPedido.AguardandoPagamento)
                {
                    return Color.FromHex("#ff1a1a");
                }

                return ToggleColor;
            }
            catch (Exception)
            {
                return ToggleColor;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
