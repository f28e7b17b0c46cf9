/*
 * Holds MercadoPago gateway settings as change-tracked properties: an active flag, a production
 * flag, production and sandbox access tokens, several URLs, and client, public-key and sponsor
 * identifiers. Each setter compares the incoming value with its backing field and returns early
 * when they match, so OnPropertyChanged runs only on a real change and receives the public
 * property name as a string literal. Strings are compared ordinally, booleans with ==, and the
 * gateway reference with the static Equals. Renaming a property means updating its literal by
 * hand, because the literal is not derived from the member.
 */
using PagamentoEntities.Entities.MercadoPago;
using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago
{
    public class ConfigMercadoPago : BaseDomain
    {
        /// <summary>
        /// The gateway reference is compared with object.Equals(object, object), so two nulls count
        /// as equal; otherwise the gateway's own Equals decides.
        /// </summary>
        private GatewayMercadoPago _gatewayMercadoPago;
        private bool _ativo;
        private bool _producao;
        private string _accessTokenProducao;
        private string _accessTokenTest;
        private string _urlAutenticacaoMercadoPago;
        private string _urlRedirectMercadoPago;
        private string _urlAPIMercadoPago;
        private string _urlNotificacaoMercadoPagoProducao;
        private string _urlNotificacaoMercadoPagoSandbox;
        private string _clientId;
        private string _publicKey;
        private string _sponsorId;

        public GatewayMercadoPago GatewayMercadoPago
        {
            get { return _gatewayMercadoPago; }
            set
            {
                if (Equals(_gatewayMercadoPago, value)) return;
                _gatewayMercadoPago = value;
                OnPropertyChanged("GatewayMercadoPago");
            }
        }
        /// <summary>
        /// A new instance starts with Ativo false, so assigning false first raises no change.
        /// </summary>
        public bool Ativo
        {
            get { return _ativo; }
            set
            {
                if (_ativo == value) return;
                _ativo = value;
                OnPropertyChanged("Ativo");
            }
        }
        /// <summary>
        /// Producao is stored alongside both the production and sandbox variants of the access
        /// token and notification URL; nothing in this class chooses between them based on this
        /// flag.
        /// </summary>
        public bool Producao
        {
            get { return _producao; }
            set
            {
                if (_producao == value) return;
                _producao = value;
                OnPropertyChanged("Producao");
            }
        }
        public string AccessTokenProducao
        {
            get { return _accessTokenProducao; }
            set
            {
                // Ordinal comparison is case-sensitive and ignores culture: changing "abc" to
                // "ABC" notifies, and null and the empty string count as different values.
                if (string.Equals(_accessTokenProducao, value, System.StringComparison.Ordinal))
                    return;
                _accessTokenProducao = value;
                OnPropertyChanged("AccessTokenProducao");
            }
        }
        /// <summary>
        /// The backing field is _accessTokenTest, but the name passed to OnPropertyChanged is
        /// "AccessTokenSandbox", so listeners see the property name and not the field name.
        /// </summary>
        public string AccessTokenSandbox
        {
            get { return _accessTokenTest; }
            set
            {
                if (string.Equals(_accessTokenTest, value, System.StringComparison.Ordinal))
                    return;
                _accessTokenTest = value;
                OnPropertyChanged("AccessTokenSandbox");
            }
        }
        public string UrlAutenticacaoMercadoPago
        {
            get { return _urlAutenticacaoMercadoPago; }
            set
            {
                if (string.Equals(_urlAutenticacaoMercadoPago, value, System.StringComparison.Ordinal))
                    return;
                _urlAutenticacaoMercadoPago = value;
                OnPropertyChanged("UrlAutenticacaoMercadoPago");
            }
        }
        public string UrlRedirectMercadoPago
        {
            get { return _urlRedirectMercadoPago; }
            set
            {
                if (string.Equals(_urlRedirectMercadoPago, value, System.StringComparison.Ordinal))
                    return;
                _urlRedirectMercadoPago = value;
                OnPropertyChanged("UrlRedirectMercadoPago");
            }
        }
        public string UrlAPIMercadoPago
        {
            get { return _urlAPIMercadoPago; }
            set
            {
                if (string.Equals(_urlAPIMercadoPago, value, System.StringComparison.Ordinal))
                    return;
                _urlAPIMercadoPago = value;
                OnPropertyChanged("UrlAPIMercadoPago");
            }
        }
        /// <summary>
        /// Notification URLs come in a production variant and a sandbox variant, mirroring the
        /// access-token pair.
        /// </summary>
        public string UrlNotificacaoMercadoPagoProducao
        {
            get { return _urlNotificacaoMercadoPagoProducao; }
            set
            {
                if (string.Equals(_urlNotificacaoMercadoPagoProducao, value, System.StringComparison.Ordinal))
                    return;
                _urlNotificacaoMercadoPagoProducao = value;
                OnPropertyChanged("UrlNotificacaoMercadoPagoProducao");
            }
        }
        public string UrlNotificacaoMercadoPagoSandbox
        {
            get { return _urlNotificacaoMercadoPagoSandbox; }
            set
            {
                if (string.Equals(_urlNotificacaoMercadoPagoSandbox, value, System.StringComparison.Ordinal))
                    return;
                _urlNotificacaoMercadoPagoSandbox = value;
                OnPropertyChanged("UrlNotificacaoMercadoPagoSandbox");
            }
        }
        public string ClientId
        {
            get { return _clientId; }
            set
            {
                if (string.Equals(_clientId, value, System.StringComparison.Ordinal))
                    return;
                _clientId = value;
                OnPropertyChanged("ClientId");
            }
        }
        public string PublicKey
        {
            get { return _publicKey; }
            set
            {
                if (string.Equals(_publicKey, value, System.StringComparison.Ordinal))
                    return;
                _publicKey = value;
                OnPropertyChanged("PublicKey");
            }
        }

        public string SponsorId
        {
            get { return _sponsorId; }
            set
            {
                // The arguments are in the opposite order from the other setters, which has no
                // effect because string.Equals is symmetric.
                if (string.Equals(value, _sponsorId, System.StringComparison.Ordinal))
                    return;
                _sponsorId = value;
                OnPropertyChanged("SponsorId");
            }
        }

    }
}
