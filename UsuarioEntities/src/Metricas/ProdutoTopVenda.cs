/*
 * One row of the best-selling products list: product id, image, name, quantity and price.
 * ResultPainelEstatisticas holds these in TopProdutosVendidos. Setters use the same
 * check-then-notify pattern as the other entities.
 */
using SyraBex.Core.Domain;

namespace UsuarioEntities.Metricas
{
    public class ProdutoTopVenda : BaseDomain
    {
        int _idProduto;
        string _imagem;
        string _nome;
        int _qtd;
        /// <summary>
        /// Price is a decimal, which keeps exact base-10 values for money.
        /// </summary>
        decimal _preco;

        public int IdProduto
        {
            get => _idProduto;

            set
            {
                if (_idProduto == value)
                {
                    return;
                }

                _idProduto = value;
                OnPropertyChanged(nameof(IdProduto));
            }
        }

        public string Imagem
        {
            get => _imagem;

            set
            {
                // Ordinal comparison on the image string; null and empty count as different
                // values.
                if (string.Equals(_imagem, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _imagem = value;
                OnPropertyChanged(nameof(Imagem));
            }
        }

        public string Nome
        {
            get => _nome;

            set
            {
                if (string.Equals(_nome, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }

        public int Quantidade
        {
            get => _qtd;

            set
            {
                if (_qtd == value)
                {
                    return;
                }

                _qtd = value;
                OnPropertyChanged(nameof(Quantidade));
            }
        }

        public decimal Preco
        {
            get => _preco;

            set
            {
                // decimal.Equals compares numeric value, so 10.0m and 10.00m count as equal. The
                // second assignment keeps the first value's scale.
                if (decimal.Equals(_preco, value))
                {
                    return;
                }

                _preco = value;
                OnPropertyChanged(nameof(Preco));
            }
        }
    }
}
