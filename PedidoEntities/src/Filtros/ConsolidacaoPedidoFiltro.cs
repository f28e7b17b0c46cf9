/*
 * Collects criteria for listing pedidos: a list of status ids, an optional IdPedido, an optional
 * date range, three text fields and paging. Each setter skips equal values and otherwise calls
 * OnPropertyChanged with the property name. Nullable types let every criterion except the two
 * paging values stay unset. Page and PageSize start at 1 and 10 through field initializers.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PedidoEntities.Filtros
{
    public class ConsolidacaoPedidoFiltro : BaseDomain
    {
        /// <summary>
        /// The list holds Int32? elements, so a null entry can sit among the status ids, and the
        /// list itself is null until assigned.
        /// </summary>
        private List<Int32?> _ListaIdStatusPedido;
        private Int32? _IdPedido;
        private DateTime? _DataInicial;
        private DateTime? _DataFinal;
        private String _NomeCliente;
        private String _TelefoneCliente;
        private String _NomeVendedor;
        /// <summary>
        /// The field initializers set these defaults directly, so constructing the object raises no
        /// OnPropertyChanged for Page or PageSize.
        /// </summary>
        private Int32 _Page = 1;
        private Int32 _PageSize = 10;

        public List<Int32?> ListaIdStatusPedido
        {
            get { return this._ListaIdStatusPedido; }
            set
            {
                // List does not override Equals, so Object.Equals compares references. Assigning a
                // new list with the same items still notifies, while adding to the current list
                // notifies nothing.
                if (Object.Equals(this._ListaIdStatusPedido, value)) { return; }
                this._ListaIdStatusPedido = value;
                OnPropertyChanged("ListaIdStatusPedido");
            }
        }
        public Int32? IdPedido
        {
            get { return this._IdPedido; }
            set
            {
                // Boxed nullable comparison: null equals null, and two non-null ids are compared
                // by value.
                if (Object.Equals(this._IdPedido, value)) { return; }
                this._IdPedido = value;
                OnPropertyChanged("IdPedido");
            }
        }
        public DateTime? DataInicial
        {
            get { return this._DataInicial; }
            set
            {
                // For DateTime? values, Object.Equals ends in DateTime.Equals, which compares
                // ticks and ignores Kind.
                if (Object.Equals(this._DataInicial, value)) { return; }
                this._DataInicial = value;
                OnPropertyChanged("DataInicial");
            }
        }
        public DateTime? DataFinal
        {
            get { return this._DataFinal; }
            set
            {
                if (Object.Equals(this._DataFinal, value)) { return; }
                this._DataFinal = value;
                OnPropertyChanged("DataFinal");
            }
        }
        public String NomeCliente
        {
            get { return this._NomeCliente; }
            set
            {
                // String == compares content, so an equal string from another source raises no
                // notification.
                if (this._NomeCliente == value) { return; }
                this._NomeCliente = value;
                OnPropertyChanged("NomeCliente");
            }
        }
        public String TelefoneCliente
        {
            get { return this._TelefoneCliente; }
            set
            {
                if (this._TelefoneCliente == value) { return; }
                this._TelefoneCliente = value;
                OnPropertyChanged("TelefoneCliente");
            }
        }
        public String NomeVendedor
        {
            get { return this._NomeVendedor; }
            set
            {
                if (this._NomeVendedor == value) { return; }
                this._NomeVendedor = value;
                OnPropertyChanged("NomeVendedor");
            }
        }
        public Int32 Page
        {
            get { return this._Page; }
            set
            {
                if (this._Page.Equals(value) == true) { return; }
                this._Page = value;
                OnPropertyChanged("Page");
            }
        }
        public Int32 PageSize
        {
            get { return this._PageSize; }
            set
            {
                if (this._PageSize.Equals(value) == true) { return; }
                this._PageSize = value;
                OnPropertyChanged("PageSize");
            }
        }

    }
}
