/*
 * Holds three text settings for a checkout context. Each is kept in a private field and exposed
 * through a property whose setter calls OnPropertyChanged with the property's lower-case name, but
 * only when the stored text actually changes.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Application_Context : BaseDomain
	{
        private string _Locale;
        public string locale
        {
            get
            {
                return this._Locale;
            }
            set
            {
                // Ordinal comparison matches code point by code point and ignores culture, so
                // changing "pt-BR" to "pt-br" counts as a change and notifies, while assigning
                // null over null returns early without a notification.
                if (String.Equals(this._Locale, value, System.StringComparison.Ordinal))
                    return;
                this._Locale = value;
                this.OnPropertyChanged("locale");
            }
        }

        private string _Brand_Name;
        public string brand_name
        {
            get
            {
                return this._Brand_Name;
            }
            set
            {
                if (String.Equals(this._Brand_Name, value, System.StringComparison.Ordinal))
                    return;
                this._Brand_Name = value;
                this.OnPropertyChanged("brand_name");
            }
        }

        private string _Shipping_Preference;
        public string shipping_preference
        {
            get
            {
                return this._Shipping_Preference;
            }
            set
            {
                if (String.Equals(this._Shipping_Preference, value, System.StringComparison.Ordinal))
                    return;
                this._Shipping_Preference = value;
                this.OnPropertyChanged("shipping_preference");
            }
        }

    }
}
