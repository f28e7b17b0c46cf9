/*
 * Holds a fee's currency and amount as two strings. Each setter returns early when the new text
 * equals the stored text under ordinal comparison; otherwise it stores the text and calls
 * OnPropertyChanged with the property name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Refund_From_Transaction_Fee : BaseDomain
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
