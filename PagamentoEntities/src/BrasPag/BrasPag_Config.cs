/*
 * Holds one seller's gateway settings as two parallel sets of client id, secret and URL, one for
 * sandbox and one for production, plus button, store and notification values. The Producao flag
 * picks which set the read-only ClientId, Secret and Url return on each read. Every setter returns
 * early when the value is unchanged and otherwise stores it and raises OnPropertyChanged. Setters
 * behind a computed property also raise that computed name, so anything listening by name sees the
 * effective value change as well as the raw one.
 */
namespace PagamentoEntities.Entities.BrasPag
{
    public class BrasPag_Config : SyraBex.Core.Domain.BaseDomain
    {
        private int _idVendedorUsuario;
        private bool _status;
        /// <summary>
        /// Selects the environment; false, the default, makes ClientId, Secret and Url return the
        /// sandbox values.
        /// </summary>
        private bool _producao;
        private string _clientIdSandBox;
        private string _secretSandBox;
        private string _clientIdProd;
        private string _secretProd;
        private string _buttonFormat;
        private string _buttonColor;
        private string _urlProd;
        private string _urlSandBox;
        private string _urlNotification;
        private string _storeName;
        private string _storeUrl;
        private string _partnerMerchantId;

        public int IdVendedorUsuario
        {
            get { return this._idVendedorUsuario; }
            set
            {
                // The equality guard keeps a repeated assignment from raising a change event.
                if (this._idVendedorUsuario == value) return;
                this._idVendedorUsuario = value;
                this.OnPropertyChanged("IdVendedorUsuario");
            }
        }

        public bool Status
        {
            get { return this._status; }
            set
            {
                if (this._status == value) return;
                this._status = value;
                this.OnPropertyChanged("Status");
            }
        }

        /// <summary>
        /// Flipping the environment changes all three computed values at once, so ClientId, Secret
        /// and Url are announced before Producao itself; without them, listeners would keep the
        /// other environment's credentials.
        /// </summary>
        public bool Producao
        {
            get { return this._producao; }
            set
            {
                if (this._producao == value) return;
                this._producao = value;
                this.OnPropertyChanged("ClientId");
                this.OnPropertyChanged("Secret");
                this.OnPropertyChanged("Url");
                this.OnPropertyChanged("Producao");
            }
        }

        /// <summary>
        /// Computed on each read, never stored. With Producao false, ClientIdSandBox "s" and
        /// ClientIdProd "p", this returns "s"; setting Producao to true makes it return "p".
        /// </summary>
        public string ClientId
        { 
            get
            {
                if (!this.Producao)
                    return this.ClientIdSandBox;

                return this.ClientIdProd;
            } 
        }

        /// <summary>
        /// Same selection rule as ClientId, applied to the two secrets.
        /// </summary>
        public string Secret
        { 
            get
            {
                if (!this.Producao)
                    return this.SecretSandBox;

                return this.SecretProd;
            } 
        }

        /// <summary>
        /// ClientId is raised even while production is active, when the computed value does not
        /// actually change; listeners must tolerate that.
        /// </summary>
        public string ClientIdSandBox
        {
            get { return this._clientIdSandBox; }
            set
            {
                // Ordinal comparison is case-sensitive, so "ab" to "AB" counts as a change; null
                // to null is equal and raises nothing, while null to "" is a change.
                if (string.Equals(this._clientIdSandBox, value, System.StringComparison.Ordinal)) return;
                this._clientIdSandBox = value;
                this.OnPropertyChanged("ClientId");
                this.OnPropertyChanged("ClientIdSandBox");
            }
        }

        public string SecretSandBox
        {
            get { return this._secretSandBox; }
            set
            {
                if (string.Equals(this._secretSandBox, value, System.StringComparison.Ordinal)) return;
                this._secretSandBox = value;
                this.OnPropertyChanged("Secret");
                this.OnPropertyChanged("SecretSandBox");
            }
        }

        public string ClientIdProd
        {
            get { return this._clientIdProd; }
            set
            {
                if (string.Equals(this._clientIdProd, value, System.StringComparison.Ordinal)) return;
                this._clientIdProd = value;
                this.OnPropertyChanged("ClientId");
                this.OnPropertyChanged("ClientIdProd");
            }
        }

        public string SecretProd
        {
            get { return this._secretProd; }
            set
            {
                if (string.Equals(this._secretProd, value, System.StringComparison.Ordinal)) return;
                this._secretProd = value;
                this.OnPropertyChanged("Secret");
                this.OnPropertyChanged("SecretProd");
            }
        }

        public string ButtonFormat
        {
            get { return this._buttonFormat; }
            set
            {
                if (string.Equals(this._buttonFormat, value, System.StringComparison.Ordinal)) return;
                this._buttonFormat = value;
                this.OnPropertyChanged("ButtonFormat");
            }
        }

        public string ButtonColor
        {
            get { return this._buttonColor; }
            set
            {
                if (string.Equals(this._buttonColor, value, System.StringComparison.Ordinal)) return;
                this._buttonColor = value;
                this.OnPropertyChanged("ButtonColor");
            }
        }

        /// <summary>
        /// Uses the same Producao switch as ClientId and Secret, so the three always come from the
        /// same environment.
        /// </summary>
        public string Url
        { 
            get
            {
                if (!this.Producao)
                    return this.UrlSandBox;

                return this.UrlProd;
            } 
        }

        public string UrlProd
        {
            get { return this._urlProd; }
            set
            {
                if (string.Equals(this._urlProd, value, System.StringComparison.Ordinal)) return;
                this._urlProd = value;
                this.OnPropertyChanged("Url");
                this.OnPropertyChanged("UrlProd");
            }
        }

        public string UrlSandBox
        {
            get { return this._urlSandBox; }
            set
            {
                if (string.Equals(this._urlSandBox, value, System.StringComparison.Ordinal)) return;
                this._urlSandBox = value;
                this.OnPropertyChanged("Url");
                this.OnPropertyChanged("UrlSandBox");
            }
        }

        /// <summary>
        /// Only one notification URL exists; it is returned the same way in sandbox and production.
        /// </summary>
        public string UrlNotification
        {
            get { return this._urlNotification; }
            set
            {
                if (string.Equals(this._urlNotification, value, System.StringComparison.Ordinal)) return;
                this._urlNotification = value;
                this.OnPropertyChanged("UrlNotification");
            }
        }

        public string StoreName
        {
            get { return this._storeName; }
            set
            {
                if (string.Equals(this._storeName, value, System.StringComparison.Ordinal)) return;
                this._storeName = value;
                this.OnPropertyChanged("StoreName");
            }
        }

        public string StoreUrl
        {
            get { return this._storeUrl; }
            set
            {
                if (string.Equals(this._storeUrl, value, System.StringComparison.Ordinal)) return;
                this._storeUrl = value;
                this.OnPropertyChanged("StoreUrl");
            }
        }

        public string PartnerMerchantId
        {
            get { return this._partnerMerchantId; }
            set
            {
                if (string.Equals(this._partnerMerchantId, value, System.StringComparison.Ordinal)) return;
                this._partnerMerchantId = value;
                this.OnPropertyChanged("PartnerMerchantId");
            }
        }
    }
}
