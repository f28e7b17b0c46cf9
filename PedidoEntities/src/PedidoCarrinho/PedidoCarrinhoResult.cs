/*
 * Combines the fields of PedidoCarrinho with an IdPedidoCarrinho and a list of
 * PedidoCarrinhoDetalheResult lines, forming one parent with its details. Every setter returns
 * early on an equal value and otherwise calls OnPropertyChanged with the property name. The detail
 * list is null until assigned.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PedidoEntities.PedidoCarrinho
{
    public class PedidoCarrinhoResult : BaseDomain
    {
        private Int32 _IdPedidoCarrinho;
        private Int32 _IdVendedorUsuario;
        private Int32 _IdSessao;
        private String _HashCarrinho;
        private Boolean _Utilizado;
        private List<PedidoCarrinhoDetalheResult> _PedidoCarrinhoDetalhe;

        public Int32 IdPedidoCarrinho
        {
            get { return this._IdPedidoCarrinho; }
            set
            {
                if (this._IdPedidoCarrinho.Equals(value) == true) { return; }
                this._IdPedidoCarrinho = value;
                OnPropertyChanged("IdPedidoCarrinho");
            }
        }
        public Int32 IdVendedorUsuario
        {
            get { return this._IdVendedorUsuario; }
            set
            {
                if (this._IdVendedorUsuario.Equals(value) == true) { return; }
                this._IdVendedorUsuario = value;
                OnPropertyChanged("IdVendedorUsuario");
            }
        }
        public Int32 IdSessao
        {
            get { return this._IdSessao; }
            set
            {
                if (this._IdSessao.Equals(value) == true) { return; }
                this._IdSessao = value;
                OnPropertyChanged("IdSessao");
            }
        }
        public String HashCarrinho
        {
            get { return this._HashCarrinho; }
            set
            {
                if (this._HashCarrinho == value) { return; }
                this._HashCarrinho = value;
                OnPropertyChanged("HashCarrinho");
            }
        }
        public Boolean Utilizado
        {
            get { return this._Utilizado; }
            set
            {
                if (this._Utilizado.Equals(value) == true) { return; }
                this._Utilizado = value;
                OnPropertyChanged("Utilizado");
            }
        }
        /// <summary>
        /// Object.Equals on a List compares references. Assigning a new list with the same lines
        /// still notifies, while adding or removing lines in the current list raises nothing here.
        /// </summary>
        public List<PedidoCarrinhoDetalheResult> PedidoCarrinhoDetalhe
        {
            get { return this._PedidoCarrinhoDetalhe; }
            set
            {
                if (Object.Equals(this._PedidoCarrinhoDetalhe, value)) { return; }
                this._PedidoCarrinhoDetalhe = value;
                OnPropertyChanged("PedidoCarrinhoDetalhe");
            }
        }
    }
}
