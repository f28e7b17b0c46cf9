/*
 * Holds an IdPedido, the IdStatusPedido to apply to it and an Observacao text. Each setter returns
 * early on an equal value and otherwise calls OnPropertyChanged with the property name. Both ids
 * are non-nullable Int32, so they read 0 until assigned.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities.Integration
{
    public class PedidoStatusAdm : BaseDomain
    {
        private Int32 _IdPedido;
        private Int32 _IdStatusPedido;
        private String _Observacao;
        public Int32 IdPedido
        {
            get { return this._IdPedido; }
            set
            {
                if (this._IdPedido.Equals(value) == true) { return; }
                this._IdPedido = value;
                OnPropertyChanged("IdPedido");
            }
        }
        public Int32 IdStatusPedido
        {
            get { return this._IdStatusPedido; }
            set
            {
                if (this._IdStatusPedido.Equals(value) == true) { return; }
                this._IdStatusPedido = value;
                OnPropertyChanged("IdStatusPedido");
            }
        }
        public String Observacao
        {
            get { return this._Observacao; }
            set
            {
                // String == compares content, and null replacing null is no change.
                if (this._Observacao == value) { return; }
                this._Observacao = value;
                OnPropertyChanged("Observacao");
            }
        }
    }
}
