/*
 * Holds a set of search criteria: a required non-nullable IdVendedorUsuario and eight other values
 * that are nullable or strings. Every setter follows one pattern. It compares the incoming value
 * with the backing field and returns early when they are equal. Otherwise it stores the value and
 * calls OnPropertyChanged with the property name as a string literal. Repeating an assignment with
 * the same value therefore makes no call.
 */
using System;
using SyraBex.Core.Domain;
using System.ComponentModel.DataAnnotations;

namespace PedidoEntities
{
    public class PedidoFiltros : BaseDomain
    {
        private int _idVendedorUsuario;
        private int? _idPedido;
        private DateTime? _data;
        private string _nomeCliente;
        private string _telefoneCliente;
        private DateTime? _dataInicial;
        private DateTime? _dataFinal;
        private string _nomeVendedor;
        private int? _IdStatusPedido;

        /// <summary>
        /// ErrorMessage is the text DataAnnotations validation reports for this property; being an
        /// int, it defaults to 0 when never assigned.
        /// </summary>
        [Required(ErrorMessage = "Id do vendedor usuário é obrigatório")]
        public int IdVendedorUsuario
        {
            get { return _idVendedorUsuario; }
            set
            {
                if (this._idVendedorUsuario == value) return;
                _idVendedorUsuario = value;
                // The literal has to match the property name by hand, since nothing ties the two
                // together when the property is renamed.
                this.OnPropertyChanged("IdVendedorUsuario");
            }
        }

        public int? IdPedido
        {
            get { return _idPedido; }
            set
            {
                // Lifted nullable comparison: null over null counts as equal and skips the call,
                // while null over 5, or 5 over null, counts as a change.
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
                // DateTime? equality compares ticks only, so a value that differs from the stored
                // one just in DateTimeKind is treated as unchanged and the old Kind is kept.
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
                // String == compares contents ordinally and case-sensitively: "ana" replaced by
                // "Ana" stores and notifies, and null and "" count as different values.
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
                if (_IdStatusPedido == value) return;
                _IdStatusPedido = value;
                this.OnPropertyChanged("IdStatusPedido");
            }
        }
    }
}
