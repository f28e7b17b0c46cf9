/*
 * Holds one panel card of counts: a card label in Quadro and six integer totals for generated,
 * shared, accessed, finished orders, and origin by product or by catalog. ResultPainelEstatisticas
 * keeps a list of these. Several property names differ from their backing fields, so renaming one
 * means checking the other.
 */
using SyraBex.Core.Domain;

namespace UsuarioEntities.Metricas
{
    public class Estatisticas : BaseDomain
    {
        /// <summary>
        /// Backs Quadro; the field name is spelled differently from the property.
        /// </summary>
        string _quandro;
        int _quantidadeGerada;
        int _quantidadeCompartilhada;
        int _quantidadeAcesso;
        int _quantidadeProdutosVendidos;
        int _quantidadeOrigemProduto;
        int _quantidadeOrigemCatalogo;

        public string Quadro
        {
            get => _quandro;

            set
            {
                if (string.Equals(_quandro, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _quandro = value;
                OnPropertyChanged(nameof(Quadro));
            }
        }

        /// <summary>
        /// Gerado reads and writes _quantidadeGerada. The OnPropertyChanged argument is the
        /// property name, not the field name.
        /// </summary>
        public int Gerado
        {
            get => _quantidadeGerada;

            set
            {
                if (_quantidadeGerada == value)
                {
                    return;
                }

                _quantidadeGerada = value;
                OnPropertyChanged(nameof(Gerado));
            }
        }

        public int Compartilhado
        {
            get => _quantidadeCompartilhada;

            set
            {
                if (_quantidadeCompartilhada == value)
                {
                    return;
                }

                _quantidadeCompartilhada = value;
                OnPropertyChanged(nameof(Compartilhado));
            }
        }

        public int Acesso
        {
            get => _quantidadeAcesso;

            set
            {
                if (_quantidadeAcesso == value)
                {
                    return;
                }

                _quantidadeAcesso = value;
                OnPropertyChanged(nameof(Acesso));
            }
        }

        /// <summary>
        /// PedidoFinalizado is backed by _quantidadeProdutosVendidos. The two names do not match,
        /// so search by the field when tracing this value.
        /// </summary>
        public int PedidoFinalizado
        {
            get => _quantidadeProdutosVendidos;

            set
            {
                if (_quantidadeProdutosVendidos == value)
                {
                    return;
                }

                _quantidadeProdutosVendidos = value;
                OnPropertyChanged(nameof(PedidoFinalizado));
            }
        }

        /// <summary>
        /// OrigemProduto and OrigemCatalogo are stored independently; nothing here makes them add
        /// up to another total.
        /// </summary>
        public int OrigemProduto
        {
            get => _quantidadeOrigemProduto;

            set
            {
                if (_quantidadeOrigemProduto == value)
                {
                    return;
                }

                _quantidadeOrigemProduto = value;
                OnPropertyChanged(nameof(OrigemProduto));
            }
        }

        public int OrigemCatalogo
        {
            get => _quantidadeOrigemCatalogo;

            set
            {
                if (_quantidadeOrigemCatalogo == value)
                {
                    return;
                }

                _quantidadeOrigemCatalogo = value;
                OnPropertyChanged(nameof(OrigemCatalogo));
            }
        }
    }
}
