/*
 * Carries one order row for a statement listing: id, creation date, seller and customer names,
 * instalment count, payment form, status, freight type and order value. Each property compares the
 * new value with its backing field and calls OnPropertyChanged with its own name only on change,
 * so no property depends on another.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class ConsolidacaoExtratoPedido : BaseDomain
    {
        private int _idPedido;
        public int IdPedido
        {
            get { return _idPedido; }
            set
            {
                if (_idPedido == value)
                    return;

                _idPedido = value;
                OnPropertyChanged("IdPedido");
            }
        }

        private DateTime _dataCriacaoPedido;
        public DateTime DataCriacaoPedido
        {
            get { return _dataCriacaoPedido; }
            set
            {
                // Compares ticks only; a date equal in ticks but with a different Kind is treated
                // as unchanged.
                if (DateTime.Equals(_dataCriacaoPedido, value))
                    return;

                _dataCriacaoPedido = value;
                OnPropertyChanged("DataCriacaoPedido");
            }
        }

        private string _nomeVendedor;
        public string NomeVendedor
        {
            get { return _nomeVendedor; }
            set
            {
                if (string.Equals(_nomeVendedor, value))
                    return;

                _nomeVendedor = value;
                OnPropertyChanged("NomeVendedor");
            }
        }

        private string _nomeCliente;
        public string NomeCliente
        {
            get { return _nomeCliente; }
            set
            {
                if (string.Equals(_nomeCliente, value))
                    return;

                _nomeCliente = value;
                OnPropertyChanged("NomeCliente");
            }
        }

        private int _quantidadeParcela;
        /// <summary>
        /// Any int is accepted, including zero or negative counts.
        /// </summary>
        public int QuantidadeParcela
        {
            get { return _quantidadeParcela; }
            set
            {
                if (_quantidadeParcela == value)
                    return;

                _quantidadeParcela = value;
                OnPropertyChanged("QuantidadeParcela");
            }
        }

        private string _formaPagamento;
        public string FormaPagamento
        {
            get { return _formaPagamento; }
            set
            {
                if (string.Equals(_formaPagamento, value))
                    return;

                _formaPagamento = value;
                OnPropertyChanged("FormaPagamento");
            }
        }

        private StatusPedido _status;
        public StatusPedido Status
        {
            get { return _status; }
            set
            {
                // Comparison uses the underlying value of StatusPedido, so any value of that type
                // is stored the same way.
                if (_status == value)
                    return;

                _status = value;
                OnPropertyChanged("Status");
            }
        }

        private string _statusDescricao;
        /// <summary>
        /// Not derived from Status; a caller that changes Status must set this too if the two are
        /// to match.
        /// </summary>
        public string StatusDescricao
        {
            get { return _statusDescricao; }
            set
            {
                if (string.Equals(_statusDescricao, value))
                    return;

                _statusDescricao = value;
                OnPropertyChanged("StatusDescricao");
            }
        }

        private TipoFrete _tipoFrete;
        /// <summary>
        /// The property is named TipoFretePedido, unlike its type TipoFrete, and the notification
        /// carries the property name.
        /// </summary>
        public TipoFrete TipoFretePedido
        {
            get { return _tipoFrete; }
            set
            {
                if (_tipoFrete == value)
                    return;

                _tipoFrete = value;
                OnPropertyChanged("TipoFretePedido");
            }
        }

        private decimal _valorPedido;
        public decimal ValorPedido
        {
            get { return _valorPedido; }
            set
            {
                if (decimal.Equals(_valorPedido, value))
                    return;

                _valorPedido = value;
                OnPropertyChanged("ValorPedido");
            }
        }
    }
}
