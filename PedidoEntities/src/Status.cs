/*
 * Holds a status id and name pair. Both setters skip unchanged values, with the name compared
 * ordinally and case-sensitively, and otherwise store the value and call OnPropertyChanged with a
 * literal name.
 */
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class Status : BaseDomain
    {
        private int _IdStatusPedido;
        private string _nome;

        public int IdStatusPedido
        {
            get { return _IdStatusPedido; }
            set
            {
                if (this._IdStatusPedido == value) return;
                _IdStatusPedido = value;
                this.OnPropertyChanged("IdStatusPedido");
            }
        }

        public string Nome
        {
            get { return this._nome; }
            set
            {
                if (this._nome == value) return;
                this._nome = value;
                this.OnPropertyChanged("Nome");
            }
        }
    }
}
