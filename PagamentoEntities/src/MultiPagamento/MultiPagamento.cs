/*
 * Describes one payment provider entry: an id, a name, a description, the flags Ativo, Padrao and
 * Producao, and two URL strings, one named for production and one for sandbox. The class only
 * stores these values. Picking UrlProducao or UrlSandBox by Producao, or keeping a single Padrao
 * entry, is not done here. Each setter returns early on an equal value; otherwise it stores the
 * value and passes the property's name to OnPropertyChanged from BaseDomain.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MultiPagamento
{
    public class MultiPagamento : BaseDomain
    {
        #region [ Campos ]
        private int _IdMultiPagamento;
        private string _Nome;
        private string _Descricao;
        private bool _Ativo;
        /// <summary>
        /// Nothing in this class stops several instances from having Padrao set to true at the same
        /// time.
        /// </summary>
        private bool _Padrao;
        private string _UrlProducao;
        private string _UrlSandBox;
        /// <summary>
        /// Defaults to false, so a new instance reads as not Producao until it is set.
        /// </summary>
        private bool _Producao;
        #endregion
        #region [ Propriedade de MultiPagamento  ]
        public int IdMultiPagamento
        {
            get { return _IdMultiPagamento; }
            set
            {
                if (_IdMultiPagamento == value)
                    return;
                _IdMultiPagamento = value;
                OnPropertyChanged(nameof(IdMultiPagamento));
            }
        }
        public string Nome
        {
            get { return _Nome; }
            set
            {
                if (_Nome == value)
                    return;
                _Nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }
        public string Descricao
        {
            get { return _Descricao; }
            set
            {
                if (_Descricao == value)
                    return;
                _Descricao = value;
                OnPropertyChanged(nameof(Descricao));
            }
        }
        public bool Ativo
        {
            get { return _Ativo; }
            set
            {
                if (_Ativo == value)
                    return;
                _Ativo = value;
                OnPropertyChanged(nameof(Ativo));
            }
        }
        public bool Padrao
        {
            get { return _Padrao; }
            set
            {
                if (_Padrao == value)
                    return;
                _Padrao = value;
                OnPropertyChanged(nameof(Padrao));
            }
        }
        public string UrlProducao
        {
            get { return _UrlProducao; }
            set
            {
                if (_UrlProducao == value)
                    return;
                _UrlProducao = value;
                OnPropertyChanged(nameof(UrlProducao));
            }
        }
        public string UrlSandBox
        {
            get { return _UrlSandBox; }
            set
            {
                // String == compares contents, so assigning null while the field is already null
                // returns without a notification. Changing null to an empty string counts as a
                // change.
                if (_UrlSandBox == value)
                    return;
                _UrlSandBox = value;
                OnPropertyChanged(nameof(UrlSandBox));
            }
        }
        public bool Producao
        {
            get { return _Producao; }
            set
            {
                if (_Producao == value)
                    return;
                _Producao = value;
                OnPropertyChanged(nameof(Producao));
            }
        }
        #endregion
    }
}
