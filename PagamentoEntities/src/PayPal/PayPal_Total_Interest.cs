/*
 * Holds total interest as a value string with two currency strings, currency and currency_code.
 * Setters skip ordinal-equal input and otherwise store and notify by property name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Total_Interest : BaseDomain
    {
        string _currency;
        string _currency_code;
        string _value;

        public string currency
        {
            get { return _currency; }
            set { if (string.Equals(_currency, value, StringComparison.Ordinal)) return; _currency = value; this.OnPropertyChanged("currency"); }
        }

        public string currency_code
        {
            get { return _currency_code; }
            set { if (string.Equals(_currency_code, value, StringComparison.Ordinal)) return; _currency_code = value; this.OnPropertyChanged("currency_code"); }
        }

        public string value
        {
            get { return _value; }
            // The amount is text, so "10.0" replacing "10.00" counts as a change and raises
            // "value".
            set { if (string.Equals(_value, value, StringComparison.Ordinal)) return; _value = value; this.OnPropertyChanged("value"); }
        }
    }
}
