using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PagamentoOffline
{
    /// <summary>
    /// A payment method the seller settles outside the app (cash, transfer...): only its id and
    /// the name shown to the buyer. Id 0 means not saved yet.
    /// </summary>
    public class GatewayPagOffline : BaseDomain
    {
        #region [ Campos ]
        private int _IdGatewayPagamentoOffline;
        private string _Nome;
        #endregion
        #region [ Propriedades ]
        public int IdGatewayPagamentoOffline
        {
            get { return _IdGatewayPagamentoOffline; }
            set
            {
                if (_IdGatewayPagamentoOffline == value)
                    return;
                _IdGatewayPagamentoOffline = value;
                OnPropertyChanged(nameof(IdGatewayPagamentoOffline));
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
        #endregion
    }
}
