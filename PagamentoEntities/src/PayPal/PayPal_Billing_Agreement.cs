/*
 * Wraps a single billing agreement id whose setter compares ordinally, returning early on equal
 * text or null over null, and otherwise storing the id and raising
 * OnPropertyChanged("billing_agreement_id").
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Billing_Agreement : BaseDomain
    {
        private string _Billing_Agreement_Id;
        public string billing_agreement_id
        {
            get
            {
                return this._Billing_Agreement_Id;
            }
            set
            {
                if (String.Equals(this._Billing_Agreement_Id, value, System.StringComparison.Ordinal))
                    return;
                this._Billing_Agreement_Id = value;
                this.OnPropertyChanged("billing_agreement_id");
            }
        }

    }
}
