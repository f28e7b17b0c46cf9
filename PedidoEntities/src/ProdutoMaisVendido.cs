/*
 * Holds a product id, name, price and sold count. Each sits behind a setter that skips unchanged
 * values and otherwise stores the value and calls OnPropertyChanged with a literal name; the class
 * does no sorting or ranking itself.
 */
using SyraBex.Core.Domain;
using System.ComponentModel.DataAnnotations;

namespace PedidoEntities
{
    public class ProdutoMaisVendido : BaseDomain
    {
        private int _idProduto;

        private string _produto;

        private decimal _preco;

        private int _vendidos;

        public int IdProduto
        {
            get { return this._idProduto; }
            set
            {
                if (this._idProduto == value) return;
                this._idProduto = value;
                this.OnPropertyChanged("IdProduto");
            }
        }

        public string Produto
        {
            get { return this._produto; }
            set
            {
                // Ordinal, case-sensitive comparison, so retyping a name with only different
                // casing still notifies.
                if (this._produto == value) return;
                this._produto = value;
                this.OnPropertyChanged("Produto");
            }
        }

        public decimal Preco
        {
            get { return this._preco; }
            set
            {
                // Numeric decimal equality: 9.90m over 9.9m is skipped, so the old scale remains.
                if (this._preco == value) return;
                this._preco = value;
                this.OnPropertyChanged("Preco");
            }
        }

        public int Vendidos
        {
            get { return this._vendidos; }
            set
            {
                if (this._vendidos == value) return;
                this._vendidos = value;
                this.OnPropertyChanged("Vendidos");
            }
        }
    }
}
