/*
 * Pairs an IdStatusPedido of type StatusPedido with a Nome and a Quantidade count. Each setter
 * compares through Equals or string == and calls OnPropertyChanged only when the value changes.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities.Resultados
{
	public class PedidoStatusQuantidade : BaseDomain
	{
		private StatusPedido _IdStatusPedido;
		private String _Nome;
		private Int32 _Quantidade;
		public StatusPedido IdStatusPedido
		{
		    get
		    {
		        return this._IdStatusPedido;
            }
            set
            {
                // The StatusPedido value is compared with its own Equals before it is stored.
                if (this._IdStatusPedido.Equals(value) == true) { return; }
                this._IdStatusPedido = value;
                OnPropertyChanged("IdStatusPedido");
            }
		}
		public String Nome
		{
		    get
		    {
		        return this._Nome;
            }
            set
            {
                if (this._Nome == value) { return; }
                this._Nome = value;
                OnPropertyChanged("Nome");
            }
		}
		public Int32 Quantidade
		{
		    get
		    {
		        return this._Quantidade;
            }
            set
            {
                // Quantidade accepts any Int32, including zero and negatives.
                if (this._Quantidade.Equals(value) == true) { return; }
                this._Quantidade = value;
                OnPropertyChanged("Quantidade");
            }
		}
	}
}
