/*
 * Holds one row of an order listing with change notification. Each setter compares against its
 * backing field and returns when equal; otherwise it stores the value and calls OnPropertyChanged
 * via nameof. Despachado has no field of its own and is derived from Status, so the Status setter
 * is the only place that reports it. StatusDescricao is a separately stored text and is not
 * updated when Status changes.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class PedidoLista : BaseDomain
    {
        private int _id;
        private DateTime _dataPedido;
        private string _vendedor;
        private string _cliente;
        private decimal _totalPedido;
        private StatusPedido _status;
        private string _statusDescricao;
        private TipoFrete _tipoFrete;
        private decimal _valorFrete;

        public int Id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public DateTime DataPedido
        {
            get => _dataPedido;
            set
            {
                if (_dataPedido == value) return;
                _dataPedido = value;
                OnPropertyChanged(nameof(DataPedido));
            }
        }


        public string Vendedor
        {
            get => _vendedor;
            set
            {
                if (string.Equals(_vendedor, value, StringComparison.Ordinal)) return;
                _vendedor = value;
                OnPropertyChanged(nameof(Vendedor));
            }
        }

        public string Cliente
        {
            get => _cliente;
            set
            {
                if (string.Equals(_cliente, value, StringComparison.Ordinal)) return;
                _cliente = value;
                OnPropertyChanged(nameof(Cliente));
            }
        }

        public decimal TotalPedido
        {
            get => _totalPedido;
            set
            {
                // Decimal equality is numeric. Assigning 10.0m when 10.00m is stored is treated as
                // unchanged, so the stored scale, which shows in ToString output, stays 10.00.
                if (_totalPedido == value) return;
                _totalPedido = value;
                OnPropertyChanged(nameof(TotalPedido));
            }
        }

        public StatusPedido Status
        {
            get => _status;
            set
            {
                if (_status == value) return;
                _status = value;
                // Despachado is computed and has no setter, so its OnPropertyChanged call is made
                // here, before the one for Status. No other shown code makes that call.
                OnPropertyChanged(nameof(Despachado));
                OnPropertyChanged(nameof(Status));
            }
        }

        public string StatusDescricao
        {
            get => _statusDescricao;
            set
            {
                if (string.Equals(_statusDescricao, value, StringComparison.Ordinal)) return;
                _statusDescricao = value;
                OnPropertyChanged(nameof(StatusDescricao));
            }
        }

        /// <summary>
        /// True only when Status equals StatusPedido.Enviado and false for every other value; it is
        /// recomputed on each read.
        /// </summary>
        public bool Despachado => this.Status == StatusPedido.Enviado;

        public TipoFrete TipoFrete
        {
            get => _tipoFrete;
            set
            {
                if (_tipoFrete == value) return;
                _tipoFrete = value;
                OnPropertyChanged(nameof(TipoFrete));
            }
        }

        public decimal ValorFrete
        {
            get => _valorFrete;
            set
            {
                if (_valorFrete == value) return;
                _valorFrete = value;
                OnPropertyChanged(nameof(ValorFrete));
            }
        }
    }
}
