/*
 * Bundles a sequence of ProdutoListaOLD items with a ConfiguracaoProduto settings object and a
 * ProdutoFiltroBusca filter. Each setter calls OnPropertyChanged only when the static Equals finds
 * the new value different. Whether two sequences or two settings objects match depends on the
 * Equals of their runtime types.
 */
using System.Collections.Generic;
using ProdutoEntities.Entities;
using ProdutoEntities.Filters;
using ProdutoEntities.Settings;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Results
{
    public class ResultadoProdutoListaOLD : BaseDomain
    {
        /// <summary>
        /// Held as IEnumerable, and this class never enumerates it, so a lazily evaluated query
        /// assigned here is not run by this class.
        /// </summary>
        private IEnumerable<ProdutoListaOLD> _produtos;
        private ConfiguracaoProduto _settings;
        private ProdutoFiltroBusca _filter;

        public IEnumerable<ProdutoListaOLD> Produtos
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
