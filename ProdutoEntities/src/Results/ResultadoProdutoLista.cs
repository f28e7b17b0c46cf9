/*
 * Groups a list of ProdutoLista rows with a ConfiguracaoProduto and a ProdutoSkuFiltroBusca
 * filter; each setter checks object.Equals against the stored value, returns on a match and
 * otherwise stores it and calls OnPropertyChanged.
 */
using ProdutoEntities.Filters;
using ProdutoEntities.Settings;
using ProdutoEntities.ViewModelApp;
using System.Collections.Generic;
using SyraBex.Core.Domain;


namespace ProdutoEntities.Results
{
    public class ResultadoProdutoLista : BaseDomain
    {
        #region ATRIBUTOS

        private List<ProdutoLista> _produtos;
        private ConfiguracaoProduto _settings;
        private ProdutoSkuFiltroBusca _filter;
        #endregion

        #region PROPRIEDADES

        public List<ProdutoLista> Produtos
        {
            get => _produtos;
            set
            {
                // Lists compare by reference here: adding items to the current list raises
                // nothing, and only assigning a different List instance notifies, even one with
                // the same contents.
                if (object.Equals(_produtos, value)) return;
                _produtos = value;
                OnPropertyChanged(nameof(Produtos));
            }
        }
        public ConfiguracaoProduto  Settings
        {
            get => _settings;
            set
            {
                if (object.Equals(_settings, value)) return;
                _settings = value;
                OnPropertyChanged(nameof(Settings));
            }
        }
        public ProdutoSkuFiltroBusca Filter
        {
            get => _filter;
            set
            {
                if (object.Equals(_filter, value)) return;
                _filter = value;
                OnPropertyChanged(nameof(Filter));
            }
        }
        #endregion
    }
}
