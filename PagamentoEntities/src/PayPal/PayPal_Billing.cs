/*
 * Carries a billing agreement id and the chosen installment option; both setters store a value and
 * raise OnPropertyChanged only when it differs from the one already held.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Billing : BaseDomain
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

        private PayPal_Selected_Installment_Option _Selected_Installment_Option;
        public PayPal_Selected_Installment_Option selected_installment_option
        {
            get
            {
                return this._Selected_Installment_Option;
            }
            set
            {
                // For the installment option object, a matching reference or both values being
                // null skips the notification; any other pair is decided by that object's own
                // Equals.
                if (Object.Equals(this._Selected_Installment_Option, value))
                    return;
                this._Selected_Installment_Option = value;
                this.OnPropertyChanged("selected_installment_option");
            }
        }

    }
}
