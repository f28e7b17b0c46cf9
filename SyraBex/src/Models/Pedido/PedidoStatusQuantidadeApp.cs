/*
 * Adds a FiltroAplicado flag to an order status count; it raises PropertyChanged only when its
 * value actually changes, so a bound view can mark the status as filtered.
 */
using PedidoEntities.Resultados;
using SyraBex.Core.Domain;

namespace SyraBex.Models.Pedido
{
    public class PedidoStatusQuantidadeApp : PedidoStatusQuantidade
    {
        private bool filtroAplicado;
        public bool FiltroAplicado
        {
            get
            {
                return filtroAplicado;
            }
            set
            {
                if(filtroAplicado == value)
                    return;    

                filtroAplicado = value;
                OnPropertyChanged(nameof(FiltroAplicado));
            }
        }
    }
}
