/*
 * Bundles a list of PayPal_Item with a PayPal_Shipping_Address behind notifying setters.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Item_List : BaseDomain
    {
        private List<PayPal_Item> items1;
        private PayPal_Shipping_Address shipping_address1;

        public List<PayPal_Item> items {
            get { return items1; }
            set {
                // Only swapping in another list instance notifies; items added to or removed from
                // the returned list change it silently.
                if (object.Equals(items1, value))
                    return;
                items1 = value;
                OnPropertyChanged("items");
            }
        }

        public PayPal_Shipping_Address shipping_address {
            get { return shipping_address1; }
            set {
                // Clearing the address by assigning null notifies once; a second null assignment
                // returns early.
                if (object.Equals(shipping_address1, value))
                    return;
                shipping_address1 = value;
                OnPropertyChanged("shipping_address");
            }
        }
    }
}
