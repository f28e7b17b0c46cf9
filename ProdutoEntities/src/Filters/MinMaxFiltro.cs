/*
 * Holds optional price and stock bounds, each nullable so a bound can be left unset. Setters
 * compare with Nullable.Equals and call OnPropertyChanged only on a real change: null to null is
 * no change, while null to 0 is. Each bound is stored independently of its pair.
 */
using System;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Filters
{
    public class MinMaxFiltro : BaseDomain
    {
        /// <summary>
        /// Decimal comparison treats 10.0m and 10m as equal, so assigning one over the other does
        /// not notify.
        /// </summary>
        private decimal? _precoMinimo;
        private decimal? _precoMaximo;
        private int? _estoqueMinimo;
        private int? _estoqueMaximo;

        public decimal? PrecoMinimo
        {
            get => _precoMinimo;
            set
            {
                if (Nullable.Equals(_precoMinimo, value)) return;
                _precoMinimo = value;
                OnPropertyChanged("PrecoMinimo");
            }
        }

        public decimal? PrecoMaximo
        {
            get => _precoMaximo;
            set
            {
                if (Nullable.Equals(_precoMaximo, value)) return;
                _precoMaximo = value;
                OnPropertyChanged("PrecoMaximo");
            }
        }

        public int? EstoqueMinimo
        {
            get => _estoqueMinimo;
            set
            {
                if (Nullable.Equals(_estoqueMinimo, value)) return;
                _estoqueMinimo = value;
                OnPropertyChanged("EstoqueMinimo");
            }
        }

        public int? EstoqueMaximo
        {
            get => _estoqueMaximo;
            set
            {
                if (Nullable.Equals(_estoqueMaximo, value)) return;
                _estoqueMaximo = value;
                OnPropertyChanged("EstoqueMaximo");
            }
        }
    }
}
