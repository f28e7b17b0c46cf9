/*
 * SkuBase variant holding stock and price as nullable values plus an external id string, so here
 * null stays distinct from 0, unlike in Sku where both default to 0.
 */
namespace ProdutoEntities.Entities
{
    public class SkuAdm : SkuBase
    {
        private int? _Estoque;
        private decimal? _Preco;
        private string _IdExterno;

        public int? Estoque
        {
            get
            {
                return _Estoque;
            }

            set
            {
                // Nullable.Equals: null to 0 counts as a change and notifies, while null to null
                // returns early.
                if (System.Nullable.Equals(_Estoque, value))
                {
                    return;
                }

                _Estoque = value;
                OnPropertyChanged("Estoque");
            }
        }

        public decimal? Preco
        {
            get
            {
                return _Preco;
            }

            set
            {
                // Uses decimal equality underneath, so 5.0 and 5.00 are equal and do not notify.
                if (System.Nullable.Equals(_Preco, value))
                {
                    return;
                }

                _Preco = value;
                OnPropertyChanged("Preco");
            }
        }

        public string IdExterno
        {
            get
            {
                return _IdExterno;
            }

            set
            {
                if (string.Equals(_IdExterno, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _IdExterno = value;
                OnPropertyChanged("IdExterno");
            }
        }
    }
}
