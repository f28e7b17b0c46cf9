/*
 * Groups lists of Referencia, Variacao and Categoria entities with a MinMaxFiltro range and a flag
 * for SKU codes. Each setter stores the value and calls OnPropertyChanged only when the static
 * Equals reports a difference. For the three List properties that is a reference comparison, so
 * only assigning a different list instance notifies.
 */
using ProdutoEntities.Entities;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Filters
{
    public class ProdutoGradeListaFiltros : BaseDomain
    {
        /// <summary>
        /// All three lists start null until assigned.
        /// </summary>
        private List<Referencia> _referencias;
        private List<Variacao> _variacoes;
        private List<Categoria> _categorias;
        private MinMaxFiltro _faixaMinMax;
        private bool _utilizaCodigoSKU;

        public List<Referencia> Referencias
        {
            get => _referencias;
            set
            {
                if (Equals(_referencias, value)) return;
                _referencias = value;
                OnPropertyChanged("Referencias");
            }
        }
        public List<Variacao> Variacoes
        {
            get => _variacoes;
            set
            {
                if (Equals(_variacoes, value)) return;
                _variacoes = value;
                OnPropertyChanged("Variacoes");
            }
        }
        public List<Categoria> Categorias
        {
            get => _categorias;
            set
            {
                if (Equals(_categorias, value)) return;
                _categorias = value;
                OnPropertyChanged("Categorias");
            }
        }
        /// <summary>
        /// Whether a replacement range counts as equal depends on the Equals that MinMaxFiltro
        /// inherits from BaseDomain.
        /// </summary>
        public MinMaxFiltro FaixaMinMax
        {
            get => _faixaMinMax;
            set
            {
                if (Equals(_faixaMinMax, value)) return;
                _faixaMinMax = value;
                OnPropertyChanged("FaixaMinMax");
            }
        }

        /// <summary>
        /// False until set; the setter notifies only when the value flips.
        /// </summary>
        public bool UtilizaCodigoSKU
        {
            get => _utilizaCodigoSKU;
            set
            {
                if (_utilizaCodigoSKU == value) return;
                _utilizaCodigoSKU = value;
                OnPropertyChanged("UtilizaCodigoSKU");
            }
        }
    }
}
