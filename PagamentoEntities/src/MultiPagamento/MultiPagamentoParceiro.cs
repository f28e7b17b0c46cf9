/*
 * Links a MultiPagamento entry to a partner by pairing IdMultiPagamento with IdParceiro under its
 * own IdMultiPagamentoParceiro key. Each setter skips unchanged values; otherwise it stores the
 * value and passes its name to OnPropertyChanged from BaseDomain.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MultiPagamento
{
    public class MultiPagamentoParceiro : BaseDomain
    {
        #region [ Campos ]
        private int _IdMultiPagamentoParceiro;
        /// <summary>
        /// An int that defaults to 0; this class does not check that it matches an existing
        /// MultiPagamento id.
        /// </summary>
        private int _IdMultiPagamento;
        private int _IdParceiro;
        #endregion
        #region [ Propriedades ]
        public int IdMultiPagamentoParceiro
        {
            get { return _IdMultiPagamentoParceiro; }
            set
            {
                if (_IdMultiPagamentoParceiro == value)
                    return;
                _IdMultiPagamentoParceiro = value;
                OnPropertyChanged(nameof(IdMultiPagamentoParceiro));
            }
        }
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
        public int IdParceiro
        {
            get { return _IdParceiro; }
            set
            {
                if (_IdParceiro == value)
                    return;
                _IdParceiro = value;
                OnPropertyChanged(nameof(IdParceiro));
            }
        }
        #endregion
    }
}
