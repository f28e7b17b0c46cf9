/*
 * Links a MultiPagamento entry to a seller user by pairing IdMultiPagamento with IdVendedorUsuario
 * under its own IdMultiPagamentoUsuario key. Each setter skips unchanged values; otherwise it
 * stores the value and passes its name to OnPropertyChanged from BaseDomain.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MultiPagamento
{
    public class MultiPagamentoUsuario : BaseDomain
    {
        #region [ Campos ]
        private int _IdMultiPagamentoUsuario;
        private int _IdMultiPagamento;
        /// <summary>
        /// Uses the same field name as GatewayMercadoPago and OrderMercadoPagoZap. It defaults to 0
        /// and is stored without any check.
        /// </summary>
        private int _IdVendedorUsuario;
        #endregion
        #region [ Propriedades ]
        public int IdMultiPagamentoUsuario
        {
            get { return _IdMultiPagamentoUsuario; }
            set
            {
                if (_IdMultiPagamentoUsuario == value)
                    return;
                _IdMultiPagamentoUsuario = value;
                OnPropertyChanged(nameof(IdMultiPagamentoUsuario));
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
        public int IdVendedorUsuario
        {
            get { return _IdVendedorUsuario; }
            set
            {
                if (_IdVendedorUsuario == value)
                    return;
                _IdVendedorUsuario = value;
                OnPropertyChanged(nameof(IdVendedorUsuario));
            }
        }
        #endregion
    }
}
