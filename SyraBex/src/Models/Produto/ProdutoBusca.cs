/*
 * Extends the product grid search filter with bindable reference filters and two flags that switch
 * the price-range and stock-range filters on or off; each setter skips unchanged values.
 */
using ProdutoEntities.Filters;
using System;
using System.Collections.ObjectModel;
using SyraBex.Core.Domain;

namespace SyraBex.Models.Produto
{
    public class ProdutoBusca : ProdutoGradeFiltroBusca
    {
        /// <summary>
        /// Starts as null, so readers must check before enumerating.
        /// </summary>
        private ObservableCollection<ReferenciaFiltro> referencias;
        public ObservableCollection<ReferenciaFiltro> Referencias
        {
            get
            {
                return referencias;
            }
            set
            {
                // Comparison is by reference: a new collection always notifies, while adding to or
                // removing from the current one raises only the collection's own events.
                if (Object.Equals(Referencias, value))
                    return;

                referencias = value;
                OnPropertyChanged(nameof(Referencias));
            }
        }

        private bool applyFiltroRangePrecos;
        public bool ApplyFiltroRangePrecos
        {
            get
            {
                return applyFiltroRangePrecos;
            }
            set
            {
                if (applyFiltroRangePrecos == value)
                    return;

                applyFiltroRangePrecos = value;
                OnPropertyChanged(nameof(ApplyFiltroRangePrecos));
            }
        }
        private bool applyFiltroRangeEstoques;
        public bool ApplyFiltroRangeEstoques
        {
            get
            {
                return applyFiltroRangeEstoques;
            }
            set
            {
                if (applyFiltroRangeEstoques == value)
                    return;

                applyFiltroRangeEstoques = value;
                OnPropertyChanged(nameof(ApplyFiltroRangeEstoques));
            }
        }
    }
}
