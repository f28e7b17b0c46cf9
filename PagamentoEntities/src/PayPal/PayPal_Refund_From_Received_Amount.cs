/*
 * Holds a currency code and an amount, both as strings compared ordinally in their setters, so
 * "10.0" and "10.00", or "usd" and "USD", are different values that are stored and announced
 * through the inherited OnPropertyChanged.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Refund_From_Received_Amount : BaseDomain
    {
        private string currency_;
        public string currency
        {
            get { return currency_; }
            set
            {
                if (string.Equals(currency_, value, System.StringComparison.Ordinal)) { return; }
                currency_ = value;
                OnPropertyChanged("currency");
            }
        }

        private string value_;
        public string value
        {
            get { return value_; }
            set
            {
                if (string.Equals(value_, value, System.StringComparison.Ordinal)) { return; }
                value_ = value;
                OnPropertyChanged("value");
            }
        }
    }
}
