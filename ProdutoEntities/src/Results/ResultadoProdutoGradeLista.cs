/*
 * Groups a list of ProdutoGradeLista rows with a ConfiguracaoPagina and a ProdutoGradeFiltroBusca
 * filter; each setter compares with object.Equals, returns early on a match and otherwise stores
 * the value and calls OnPropertyChanged with the property's name.
 */
using ProdutoEntities.Filters;
using ProdutoEntities.Settings;
using ProdutoEntities.ViewModelApp;
using System.Collections.Generic;
using SyraBex.Core.Domain;


namespace ProdutoEntities.Results
{
    public class ResultadoProdutoGradeLista : BaseDomain
    {
        #region ATRIBUTOS

        private List<ProdutoGradeLista> _produtos;
        private ConfiguracaoPagina _settings;
        private ProdutoGradeFiltroBusca _filter;
        #endregion

        #region PROPRIEDADES
        
        public List<ProdutoGradeLista> Produtos
        {
            get => _produtos;
            set
            {
                // List<T> does not override Equals, so this is a reference check: reassigning the
                // same list instance raises nothing, while a new list with identical items still
                // raises a change.
                if (object.Equals(_produtos, value)) return;
                _produtos = value;
                OnPropertyChanged(nameof(Produtos));
            }
        }
        public ConfiguracaoPagina Settings
        {
            get => _settings;
            set
            {
                if (object.Equals(_settings, value)) return;
                _settings = value;
                OnPropertyChanged(nameof(Settings));
            }
        }
        public ProdutoGradeFiltroBusca Filter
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
