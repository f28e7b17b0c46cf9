/*
 * Holds a list of PayPal_Bank_Details behind one notifying property.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Financial_Instrument_Data : BaseDomain
    {
        private List<PayPal_Bank_Details> bank_details1;

        public List<PayPal_Bank_Details> bank_details {
            get { return bank_details1; }
            set {
                // List<T> does not override Equals, so only assigning a different list instance
                // notifies; adding or removing items in the returned list raises nothing.
                if (object.Equals(bank_details1, value))
                    return;
                bank_details1 = value;
                OnPropertyChanged("bank_details");
            }
        }
    }
}
