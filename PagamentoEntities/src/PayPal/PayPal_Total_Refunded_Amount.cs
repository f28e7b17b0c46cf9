/*
 * Holds a refunded total as a currency string and a value string. Each setter notifies only when
 * the ordinal comparison finds a difference.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Total_Refunded_Amount : BaseDomain
    {
        string _currency;
        string _value;

        public string currency
        {
            get { return _currency; }
            set { if (string.Equals(_currency, value, StringComparison.Ordinal)) return; _currency = value; this.OnPropertyChanged("currency"); }
        }

        public string value
        {
            get { return _value; }
            set { if (string.Equals(_value, value, StringComparison.Ordinal)) return; _value = value; this.OnPropertyChanged("value"); }
        }
    }
}
