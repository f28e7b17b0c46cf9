/*
 * Keeps an amount breakdown as three strings (shipping, subtotal and discountTotalOrder); nothing
 * here parses, totals or checks them.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Details : BaseDomain
    {
        private string shipping1;
        private string subtotal1;
        private string discountTotalOrder1;

        public string shipping {
            get { return shipping1; }
            set {
                // Values are compared as raw text, so "5.00" replacing "5" counts as a change and
                // notifies although the amounts match.
                if (string.Equals(shipping1, value, StringComparison.Ordinal))
                    return;
                shipping1 = value;
                OnPropertyChanged("shipping");
            }
        }

        public string subtotal {
            get { return subtotal1; }
            set {
                if (string.Equals(subtotal1, value, StringComparison.Ordinal))
                    return;
                subtotal1 = value;
                OnPropertyChanged("subtotal");
            }
        }

        public string discountTotalOrder {
            get { return discountTotalOrder1; }
            set {
                if (string.Equals(discountTotalOrder1, value, StringComparison.Ordinal))
                    return;
                discountTotalOrder1 = value;
                // The notified name keeps this property's camel-case spelling; renaming the
                // property means updating this literal too.
                OnPropertyChanged("discountTotalOrder");
            }
        }
    }
}
