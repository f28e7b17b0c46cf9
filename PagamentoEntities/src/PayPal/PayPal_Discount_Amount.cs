/*
 * Represents a discount amount as currency, currency code and value strings, with each setter
 * notifying only on an ordinal change.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Discount_Amount : BaseDomain
    {
        private string currency1;
        private string currency_code1;
        private string value1;

        public string currency {
            get { return currency1; }
            set {
                if (string.Equals(currency1, value, StringComparison.Ordinal))
                    return;
                currency1 = value;
                OnPropertyChanged("currency");
            }
        }

        public string currency_code {
            get { return currency_code1; }
            set {
                if (string.Equals(currency_code1, value, StringComparison.Ordinal))
                    return;
                currency_code1 = value;
                OnPropertyChanged("currency_code");
            }
        }

        /// <summary>
        /// Inside this setter `value` is the implicit setter parameter, not the property; the
        /// stored text lives in value1.
        /// </summary>
        public string value {
            get { return value1;  }
            set {
                // Because of the name clash the backing field must be used on both sides; writing
                // this.value here instead would call this setter again.
                if (string.Equals(value1, value, StringComparison.Ordinal))
                    return;
                value1 = value;
                OnPropertyChanged("value");
            }
        }
    }
}
