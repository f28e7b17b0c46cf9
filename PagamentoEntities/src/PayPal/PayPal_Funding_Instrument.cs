/*
 * Couples a funding type string with a PayPal_Billing_Agreement; each setter stores and notifies
 * only when the value differs.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Funding_Instrument : BaseDomain
    {
        private string type1;
        private PayPal_Billing_Agreement billing_agreement1;

        public string type {
            get { return type1; }
            set {
                if (string.Equals(type1, value, StringComparison.Ordinal))
                    return;
                type1 = value;
                OnPropertyChanged("type");
            }
        }

        public PayPal_Billing_Agreement billing_agreement {
            get { return billing_agreement1; }
            set {
                // Setting null while a billing agreement is present counts as a change and
                // notifies; null over null returns early.
                if (object.Equals(billing_agreement1, value))
                    return;
                billing_agreement1 = value;
                OnPropertyChanged("billing_agreement");
            }
        }
    }
}
