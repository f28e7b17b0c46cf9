/*
 * Concrete SKU adding non-nullable stock and price to the inherited SkuBase fields, both with the
 * same compare-then-notify setters.
 */
using System.ComponentModel.DataAnnotations;

namespace ProdutoEntities.Entities
{
    public class Sku : SkuBase
    {
        private int _Estoque;
        private decimal _Preco;

        /// <summary>
        /// An int cannot be null, so an unset stock reads 0 and still satisfies Required.
        /// </summary>
        [Required(ErrorMessage = "Informe o estoque.")]
        public int Estoque
        {
            get
            {
                return _Estoque;
            }

            set
            {
                if (_Estoque == value)
                {
                    return;
                }

                _Estoque = value;
                OnPropertyChanged("Estoque");
            }
        }

        [Required(ErrorMessage = "Informe o preço.")]
        public decimal Preco
        {
            get
            {
                return _Preco;
            }

            set
            {
                // Numeric comparison: 10.0 and 10.00 count as equal, so no notification is raised.
                if (decimal.Equals(_Preco, value))
                {
                    return;
                }

                _Preco = value;
                OnPropertyChanged("Preco");
            }
        }
    }
}
