/*
 * Wraps a single AccessToken string in a BaseDomain type; its setter skips equal values and
 * otherwise stores the new one and passes "AccessToken" to OnPropertyChanged.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago
{
    public class MercadoPagoAccessToken : BaseDomain
    {
        #region [ Campos ]
        private string _AccessToken;
        #endregion
        #region [ Propriedades ]
        public string AccessToken
        {
            get { return _AccessToken; }
            set
            {
                if (_AccessToken == value)
                    return;
                _AccessToken = value;
                OnPropertyChanged(nameof(AccessToken));
            }
        }
        #endregion
    }
}
