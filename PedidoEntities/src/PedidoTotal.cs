/*
 * Holds an order count and a decimal sum next to a profile id. Its setters skip unchanged values
 * and otherwise store the value and call OnPropertyChanged.
 */
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class PedidoTotal : BaseDomain
    {
        private int _idPerfilUsuario;
        private int _qtdePedidos;
        private decimal _totalPedidos;

        public int IdPerfilUsuario
        {
            get { return this._idPerfilUsuario; }
            set
            {
                if (this._idPerfilUsuario == value) return;
                this._idPerfilUsuario = value;
                this.OnPropertyChanged("IdPerfilUsuario");
            }
        }

        public int QtdePedidos
        {
            get { return this._qtdePedidos; }
            set
            {
                if (this._qtdePedidos == value) return;
                this._qtdePedidos = value;
                this.OnPropertyChanged("QtdePedidos");
            }
        }

        public decimal TotalPedidos
        {
            get { return this._totalPedidos; }
            set
            {
                // Decimal comparison is numeric: 150.0m and 150.00m are equal, so the second
                // assignment is skipped and the first scale is kept.
                if (this._totalPedidos == value) return;
                this._totalPedidos = value;
                this.OnPropertyChanged("TotalPedidos");
            }
        }
    }
}
