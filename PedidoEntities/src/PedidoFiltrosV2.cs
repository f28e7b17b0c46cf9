/*
 * Holds the same search criteria as PedidoFiltros but without the vendor-user id and its
 * DataAnnotations requirement, so every property of a fresh instance is null. Each setter returns
 * early when the new value equals the stored one. Otherwise it stores the value and calls
 * OnPropertyChanged with the property name as a string literal.
 */
using System;
using SyraBex.Core.Domain;
using System.ComponentModel.DataAnnotations;

namespace PedidoEntities
{
    public class PedidoFiltrosV2 : BaseDomain
    {
        private int? _idPedido;
        private DateTime? _data;
        private string _nomeCliente;
        private string _telefoneCliente;
        private DateTime? _dataInicial;
        private DateTime? _dataFinal;
        private string _nomeVendedor;
        private int? _IdStatusPedido;

        public int? IdPedido
        {
            get { return _idPedido; }
            set
            {
                // With int?, assigning null over null or 7 over 7 makes no call; null over 7, or 7
                // over null, does.
                if (_idPedido == value) return;
                _idPedido = value;
                this.OnPropertyChanged("IdPedido");
            }
        }

        public DateTime? Data
        {
            get { return _data; }
            set
            {
                // Equality on DateTime? ignores DateTimeKind, so a new value with equal ticks but
                // a different Kind is dropped and the stored Kind remains.
                if (_data == value) return;
                _data = value;
                this.OnPropertyChanged("Data");
            }
        }

        public string NomeCliente
        {
            get { return _nomeCliente; }
            set
            {
                // Ordinal, case-sensitive text comparison; "Silva" over "silva" counts as a
                // change.
                if (this._nomeCliente == value) return;
                _nomeCliente = value;
                this.OnPropertyChanged("NomeCliente");
            }
        }

        public string TelefoneCliente
        {
            get { return _telefoneCliente; }
            set
            {
                if (this._telefoneCliente == value) return;
                _telefoneCliente = value;
                this.OnPropertyChanged("TelefoneCliente");
            }
        }

        public DateTime? DataInicial
        {
            get { return _dataInicial; }
            set
            {
                if (_dataInicial == value) return;
                _dataInicial = value;
                this.OnPropertyChanged("DataInicial");
            }
        }

        public DateTime? DataFinal
        {
            get { return _dataFinal; }
            set
            {
                if (_dataFinal == value) return;
                _dataFinal = value;
                this.OnPropertyChanged("DataFinal");
            }
        }

        public string NomeVendedor
        {
            get { return _nomeVendedor; }
            set
            {
                if (this._nomeVendedor == value) return;
                _nomeVendedor = value;
                this.OnPropertyChanged("NomeVendedor");
            }
        }

        public int? IdStatusPedido
        {
            get { return _IdStatusPedido; }
            set
            {
                // IdStatusPedido is a plain nullable int here, not the StatusPedido type used by
                // PedidoLista, so any int value is accepted.
                if (_IdStatusPedido == value) return;
                _IdStatusPedido = value;
                this.OnPropertyChanged("IdStatusPedido");
            }
        }
    }
}
