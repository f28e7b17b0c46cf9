/*
 * Same shape as ResultadoProdutoListaOLD but holds ProdutoOLD items: a product sequence, a
 * ConfiguracaoProduto settings object and a ProdutoFiltroBusca filter. Setters skip the
 * OnPropertyChanged call when the static Equals reports the value unchanged.
 */
using System.Collections.Generic;
using ProdutoEntities.Entities;
using ProdutoEntities.Filters;
using ProdutoEntities.Settings;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Results
{
    public class ResultadoProdutoOLD : BaseDomain
    {
        private IEnumerable<ProdutoOLD> _produtos;
        private ConfiguracaoProduto _settings;
        private ProdutoFiltroBusca _filter;

        public IEnumerable<ProdutoOLD> Produtos
        {
            get => _produtos;
            set
            {
                if (Equals(_produtos, value)) return;
                _produtos = value;
                OnPropertyChanged("Produtos");
            }
        }

        public ConfiguracaoProduto Settings
        {
            get => _settings;
            set
            {
                if (Equals(_settings, value)) return;
                _settings = value;
                OnPropertyChanged("Settings");
            }
        }

        /// <summary>
        /// Stores the filter object itself, so later edits made through the filter's own setters do
        /// not notify this result.
        /// </summary>
        public ProdutoFiltroBusca Filter
        {
            get => _filter;
            set
            {
                if (Equals(_filter, value)) return;
                _filter = value;
                OnPropertyChanged("Filter");
            }
        }
    }
}
