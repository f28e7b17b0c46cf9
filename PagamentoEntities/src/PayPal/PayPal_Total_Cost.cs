/*
 * Holds a total cost as a value string plus two currency strings, currency and currency_code. Each
 * setter returns early on an ordinal-equal value and otherwise stores it and notifies.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Total_Cost : BaseDomain
    {
        string _currency;
        string _currency_code;
        string _value;

        public string currency
        {
            get { return _currency; }
            set { if (string.Equals(_currency, value, StringComparison.Ordinal)) return; _currency = value; this.OnPropertyChanged("currency"); }
        }

        /// <summary>
        /// currency and currency_code are separate fields; setting one never updates or checks the
        /// other.
        /// </summary>
        public string currency_code
        {
            get { return _currency_code; }
            set { if (string.Equals(_currency_code, value, StringComparison.Ordinal)) return; _currency_code = value; this.OnPropertyChanged("currency_code"); }
        }

        public string value
        {
            get { return _value; }
            set { if (string.Equals(_value, value, StringComparison.Ordinal)) return; _value = value; this.OnPropertyChanged("value"); }
        }
    }
}
