/*
 * Holds the payment data tied to one order. That data is its own id, IdVendedorUsuario and
 * IdPedido, gateway identifiers and links as strings, a Bandeira string, the Parcela count, an NSU
 * string, and the payment kind as MercadoPagoTipo.TipoMP. It depends on MercadoPagoTipo only for
 * that nested enum. Each setter returns at once when the value is unchanged; otherwise it stores
 * the value and passes the property's name to OnPropertyChanged from BaseDomain, so every
 * notification follows a real change.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago
{
    public class OrderMercadoPagoZap : BaseDomain
    {
        #region [ Campos ]
        private int _IdPedidoMercadoPago;
        private int _IdVendedorUsuario;
        private int _IdPedido;
        private string _PreferenceId;
        private string _IdPayment;
        private string _UrlBoleto;
        private string _UrlMercadoPagoPro;
        private string _Bandeira;
        /// <summary>
        /// Uses the enum nested in MercadoPagoTipo, so a member added there widens the values this
        /// field can hold. Left unset, it is TipoMP.Default, value 0.
        /// </summary>
        private MercadoPagoTipo.TipoMP _Tipo;
        /// <summary>
        /// A plain int with no range check: 0 or a negative number is stored as given.
        /// </summary>
        private int _Parcela;
        private string _NSU;
        #endregion
        #region [ Propriedades ]
        public int IdPedidoMercadoPago
        {
            get { return _IdPedidoMercadoPago; }
            set
            {
                if (_IdPedidoMercadoPago == value)
                    return;
                _IdPedidoMercadoPago = value;
                OnPropertyChanged(nameof(IdPedidoMercadoPago));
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
        public int IdPedido
        {
            get { return _IdPedido; }
            set
            {
                if (_IdPedido == value)
                    return;
                _IdPedido = value;
                OnPropertyChanged(nameof(IdPedido));
            }
        }
        public string PreferenceId
        {
            get { return _PreferenceId; }
            set
            {
                if (_PreferenceId == value)
                    return;
                _PreferenceId = value;
                OnPropertyChanged(nameof(PreferenceId));
            }
        }
        public string IdPayment
        {
            get { return _IdPayment; }
            set
            {
                if (_IdPayment == value)
                    return;
                _IdPayment = value;
                OnPropertyChanged(nameof(IdPayment));
            }
        }
        public string UrlBoleto
        {
            get { return _UrlBoleto; }
            set
            {
                if (_UrlBoleto == value)
                    return;
                _UrlBoleto = value;
                OnPropertyChanged(nameof(UrlBoleto));
            }
        }
        public string UrlMercadoPagoPro
        {
            get { return _UrlMercadoPagoPro; }
            set
            {
                if (_UrlMercadoPagoPro == value)
                    return;
                _UrlMercadoPagoPro = value;
                OnPropertyChanged(nameof(UrlMercadoPagoPro));
            }
        }
        public string Bandeira
        {
            get { return _Bandeira; }
            set
            {
                if (_Bandeira == value)
                    return;
                _Bandeira = value;
                OnPropertyChanged(nameof(Bandeira));
            }
        }
        public MercadoPagoTipo.TipoMP Tipo
        {
            get { return _Tipo; }
            set
            {
                // Enum == compares the underlying numbers, so setting Pix (3) when the field
                // already holds 3 returns without a notification.
                if (_Tipo == value)
                    return;
                _Tipo = value;
                OnPropertyChanged(nameof(Tipo));
            }
        }
        public int Parcela
        {
            get { return _Parcela; }
            set
            {
                if (_Parcela == value)
                    return;
                _Parcela = value;
                OnPropertyChanged(nameof(Parcela));
            }
        }
        public string NSU
        {
            get { return _NSU; }
            set
            {
                if (_NSU == value)
                    return;
                _NSU = value;
                OnPropertyChanged(nameof(NSU));
            }
        }
        #endregion
    }
}
