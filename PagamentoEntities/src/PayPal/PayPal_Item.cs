/*
 * Describes an order item with name, currency, sku, quantity and price, all kept as strings and
 * never parsed or checked here.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Item : BaseDomain
    {
        private string name1;
        private string currency1;
        private string sku1;
        private string quantity1;
        private string price1;

        public string name {
            get { return name1; }
            set {
                if (string.Equals(name1, value, StringComparison.Ordinal))
                    return;
                name1 = value;
                // The literal passed is the property's own name, so renaming the property needs
                // the same change here.
                OnPropertyChanged("name");
            }
        }

        public string currency {
            get { return currency1; }
            set {
                if (string.Equals(currency1, value, StringComparison.Ordinal))
                    return;
                currency1 = value;
                OnPropertyChanged("currency");
            }
        }

        public string sku {
            get { return sku1; }
            set {
                if (string.Equals(sku1, value, StringComparison.Ordinal))
                    return;
                sku1 = value;
                OnPropertyChanged("sku");
            }
        }

        public string quantity {
            get { return quantity1; }
            set {
                // quantity is text, so "2" and "02" are different values: replacing one with the
                // other notifies, and any string, numeric or not, is accepted.
                if (string.Equals(quantity1, value, StringComparison.Ordinal))
                    return;
                quantity1 = value;
                OnPropertyChanged("quantity");
            }
        }

        public string price {
            get { return price1; }
            set {
                // Likewise price is compared as raw text, so "10.0" over "10.00" raises a
                // notification although the amount is the same.
                if (string.Equals(price1, value, StringComparison.Ordinal))
                    return;
                price1 = value;
                OnPropertyChanged("price");
            }
        }
    }
}
