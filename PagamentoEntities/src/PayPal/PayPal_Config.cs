/*
 * Holds PayPal settings: credentials and endpoint URLs for two environments, button appearance,
 * notification and store details, a partner merchant id and two flags. The Producao flag picks
 * which pair is live: ClientId, Secret and Url are read-only properties that read the production
 * fields when Producao is true and the sandbox fields otherwise. To keep listeners in sync, each
 * setter that feeds one of those computed values also raises OnPropertyChanged for the computed
 * name, and toggling Producao raises all three plus its own.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Config : BaseDomain
    {
        /// <summary>
        /// Defaults to 0, so assigning 0 to a new instance raises no notification.
        /// </summary>
        private int _IdVendedorUsuario;
        public int IdVendedorUsuario
        {
            get
            {
                return this._IdVendedorUsuario;
            }
            set
            {
                if (this._IdVendedorUsuario == value)
                    return;
                this._IdVendedorUsuario = value;
                this.OnPropertyChanged("IdVendedorUsuario");
            }
        }


        /// <summary>
        /// Status starts false; only a change raises its notification, and nothing in this class
        /// reads it.
        /// </summary>
        private bool _Status;
        public bool Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if (this._Status == value)
                    return;
                this._Status = value;
                this.OnPropertyChanged("Status");
            }
        }
        /// <summary>
        /// Environment switch: false, the default, selects the sandbox values, and true selects the
        /// production ones.
        /// </summary>
        private bool _Producao;
        public bool Producao
        {
            get
            {
                return this._Producao;
            }
            set
            {
                if (this._Producao == value)
                    return;
                this._Producao = value;
                // Toggling changes what ClientId, Secret and Url return without touching their
                // backing fields, so these three names must be raised here or listeners would keep
                // the previous environment's values.
                this.OnPropertyChanged("ClientId");
                this.OnPropertyChanged("Secret");
                this.OnPropertyChanged("Url");
                this.OnPropertyChanged("Producao");
            }
        }

        public string ClientId
        {
            // With Producao false, ClientId returns ClientIdSandBox. For example, sandbox "a" and
            // prod "b" give "a" until Producao becomes true, then "b". There is no setter; assign
            // the environment-specific property instead.
            get { return (!this._Producao ? this.ClientIdSandBox : this.ClientIdProd); }
        }

        public string Secret
        {
            // Resolved the same way as ClientId, from SecretSandBox or SecretProd.
            get { return (!this._Producao ? this.SecretSandBox : this.SecretProd); }
        }

        private string _ClientIdSandBox;
        public string ClientIdSandBox
        {
            get
            {
                return this._ClientIdSandBox;
            }
            set
            {
                if (String.Equals(this._ClientIdSandBox, value, System.StringComparison.Ordinal))
                    return;
                this._ClientIdSandBox = value;
                // ClientId is announced whether or not the sandbox is active, so a listener may
                // receive it while the returned value stays the same.
                this.OnPropertyChanged("ClientId");
                this.OnPropertyChanged("ClientIdSandBox");
            }
        }
        private string _SecretSandBox;
        public string SecretSandBox
        {
            get
            {
                return this._SecretSandBox;
            }
            set
            {
                if (String.Equals(this._SecretSandBox, value, System.StringComparison.Ordinal))
                    return;
                this._SecretSandBox = value;
                // Secret is raised here the same way, even when production is active and Secret is
                // unaffected.
                this.OnPropertyChanged("Secret");
                this.OnPropertyChanged("SecretSandBox");
            }
        }
        private string _ClientIdProd;
        public string ClientIdProd
        {
            get
            {
                return this._ClientIdProd;
            }
            set
            {
                if (String.Equals(this._ClientIdProd, value, System.StringComparison.Ordinal))
                    return;
                this._ClientIdProd = value;
                // Raised regardless of the current environment: with Producao false, setting this
                // changes nothing that ClientId returns, yet the ClientId notification still
                // fires.
                this.OnPropertyChanged("ClientId");
                this.OnPropertyChanged("ClientIdProd");
            }
        }

        private string _SecretProd;
        public string SecretProd
        {
            get
            {
                return this._SecretProd;
            }
            set
            {
                if (String.Equals(this._SecretProd, value, System.StringComparison.Ordinal))
                    return;
                this._SecretProd = value;
                this.OnPropertyChanged("Secret");
                this.OnPropertyChanged("SecretProd");
            }
        }
        /// <summary>
        /// The button, notification-URL and store settings below hold a single value for both
        /// environments, so unlike the credential and endpoint setters they raise only their own
        /// names.
        /// </summary>
        private string _ButtonFormat;
        public string ButtonFormat
        {
            get
            {
                return this._ButtonFormat;
            }
            set
            {
                if (String.Equals(this._ButtonFormat, value, System.StringComparison.Ordinal))
                    return;
                this._ButtonFormat = value;
                this.OnPropertyChanged("ButtonFormat");
            }
        }


        private string _ButtonColor;
        public string ButtonColor
        {
            get
            {
                return this._ButtonColor;
            }
            set
            {
                if (String.Equals(this._ButtonColor, value, System.StringComparison.Ordinal))
                    return;
                this._ButtonColor = value;
                this.OnPropertyChanged("ButtonColor");
            }
        }
        public string Url
        {
            // Resolved like ClientId: UrlSandBox while Producao is false, UrlProd once it is true;
            // either may be null if never set.
            get { return (!this._Producao ? this.UrlSandBox : this.UrlProd); }
        }

        private string _UrlProd;
        public string UrlProd
        {
            get
            {
                return this._UrlProd;
            }
            set
            {
                if (String.Equals(this._UrlProd, value, System.StringComparison.Ordinal))
                    return;
                this._UrlProd = value;
                // Announces Url alongside UrlProd so bindings on the resolved endpoint refresh;
                // the UrlSandBox setter below does the same.
                this.OnPropertyChanged("Url");
                this.OnPropertyChanged("UrlProd");
            }
        }
        private string _UrlSandBox;
        public string UrlSandBox
        {
            get
            {
                return this._UrlSandBox;
            }
            set
            {
                if (String.Equals(this._UrlSandBox, value, System.StringComparison.Ordinal))
                    return;
                this._UrlSandBox = value;
                this.OnPropertyChanged("Url");
                this.OnPropertyChanged("UrlSandBox");
            }
        }

        private string _UrlNotification;
        public string UrlNotification
        {
            get
            {
                return this._UrlNotification;
            }
            set
            {
                if (String.Equals(this._UrlNotification, value, System.StringComparison.Ordinal))
                    return;
                this._UrlNotification = value;
                this.OnPropertyChanged("UrlNotification");
            }
        }

        private string _StoreName;
        public string StoreName
        {
            get
            {
                return this._StoreName;
            }
            set
            {
                if (String.Equals(this._StoreName, value, System.StringComparison.Ordinal))
                    return;
                this._StoreName = value;
                this.OnPropertyChanged("StoreName");
            }
        }

        private string _StoreUrl;
        public string StoreUrl
        {
            get
            {
                return this._StoreUrl;
            }
            set
            {
                if (String.Equals(this._StoreUrl, value, System.StringComparison.Ordinal))
                    return;
                this._StoreUrl = value;
                this.OnPropertyChanged("StoreUrl");
            }
        }

        /// <summary>
        /// A single partner merchant id shared by both environments, compared ordinally like the
        /// other text settings.
        /// </summary>
        private string _PartnerMerchantId;
        public string PartnerMerchantId
        {
            get
            {
                return this._PartnerMerchantId;
            }
            set
            {
                if (String.Equals(this._PartnerMerchantId, value, System.StringComparison.Ordinal))
                    return;
                this._PartnerMerchantId = value;
                this.OnPropertyChanged("PartnerMerchantId");
            }
        }
    }
}
