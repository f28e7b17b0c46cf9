/*
 * Holds summary sales figures, namely an order count, a customer count, an average ticket and an
 * item quantity, each a notifying property that returns early when the value is unchanged.
 */
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class ConsolidacaoResumoVenda : BaseDomain
    {
        private int _totalPedidos;
        public int TotalPedidos
        {
            get { return _totalPedidos; }
            set
            {
                // Each int setter compares with ==; on a fresh instance, assigning 0 raises
                // nothing because the fields already default to 0.
                if (_totalPedidos == value)
                    return;

                _totalPedidos = value;
                OnPropertyChanged("TotalPedidos");
            }
        }

        private int _totalClientes;
        public int TotalClientes
        {
            get { return _totalClientes; }
            set
            {
                if (_totalClientes == value)
                    return;

                _totalClientes = value;
                OnPropertyChanged("TotalClientes");
            }
        }

        private decimal _ticketMedio;
        /// <summary>
        /// Set by the caller; the class does not compute it from TotalPedidos or any other field,
        /// so it needs no guard against a zero order count.
        /// </summary>
        public decimal TicketMedio
        {
            get { return _ticketMedio; }
            set
            {
                if (decimal.Equals(_ticketMedio, value))
                    return;

                _ticketMedio = value;
                OnPropertyChanged("TicketMedio");
            }
        }

        private int _quantidadeItens;
        public int QuantidadeItens
        {
            get { return _quantidadeItens; }
            set
            {
                if (_quantidadeItens == value)
                    return;

                _quantidadeItens = value;
                OnPropertyChanged("QuantidadeItens");
            }
        }
    }
}
