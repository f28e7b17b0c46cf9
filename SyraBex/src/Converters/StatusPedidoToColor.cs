/*
 * Maps each listed order status to a fixed color. Any status not listed falls through to
 * Color.Black, and ConvertBack returns null.
 */
using PedidoEntities;
using System;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class StatusPedidoToColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The non-nullable cast means a null value throws here and never reaches the Black
            // fallback.
            switch ((StatusPedido)value)
            {
                case StatusPedido.Separacao:
                    return Color.FromHex("#FF8000");
                case StatusPedido.EnviadoParaOsConcorrentes:
                    return Color.FromHex("#59B200");
                case StatusPedido.AprovacaoPagamento:
                    return Color.FromHex("#808080");
                case StatusPedido.AguardandoPagamento:
                    return Color.FromHex("#00A3D9");
                case StatusPedido.Cancelado:
                    return Color.FromHex("#FF2626");
                case StatusPedido.Finalizado:
                    return Color.FromHex("#262626");
                case StatusPedido.AguardandoFrete:
                    return Color.FromHex("#FFC926");
                // Devolucao uses the same color as AguardandoFrete, so the two cannot be told
                // apart by color alone.
                case StatusPedido.Devolucao:
                    return Color.FromHex("#FFC926");
                case StatusPedido.EmTransporte:
                    return Color.FromHex("#6D00D9");
                case StatusPedido.NaoPago:
                    return Color.FromHex("#00c6b9");
                case StatusPedido.PrevisaoTransporte:
                    return Color.FromHex("#DE4E21");
            }

            return Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
