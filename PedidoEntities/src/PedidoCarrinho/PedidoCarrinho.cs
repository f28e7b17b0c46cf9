/*
 * Links an IdVendedorUsuario and an IdSessao to a HashCarrinho string and records whether it is
 * Utilizado. Each setter compares with the stored value and calls OnPropertyChanged only when it
 * differs. No id for the record itself appears here, unlike PedidoCarrinhoResult, which adds
 * IdPedidoCarrinho and the detail list.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities.PedidoCarrinho
{
    public class PedidoCarrinho : BaseDomain
    {
        private Int32 _IdVendedorUsuario;
        private Int32 _IdSessao;
        private String _HashCarrinho;
        private Boolean _Utilizado;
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
                // The hash is compared by content with ==, so reassigning the same text raises
                // nothing.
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
                // Utilizado defaults to false, so a new instance reads as not used until set.
                if (this._Utilizado.Equals(value) == true) { return; }
                this._Utilizado = value;
                OnPropertyChanged("Utilizado");
            }
        }

    }
}
