/*
 * Groups a payer's payment method, status, detail object and list of funding instruments into
 * properties that notify on change. Strings are compared ordinally, while the detail object and
 * the list go through object.Equals; for the list that is a reference check, because List<T> keeps
 * the default Equals.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    /// <summary>
    /// Payer's Data Model (as sent in creating the payment)
    /// </summary>
    public class PayPal_Payer : BaseDomain
    {
        private string payment_method_;
        public string payment_method
        {
            get { return payment_method_; }
            set
            {
                if (string.Equals(payment_method_, value, System.StringComparison.Ordinal)) { return; }
                payment_method_ = value;
                OnPropertyChanged("payment_method");
            }
        }

        private string status_;
        public string status
        {
            get { return status_; }
            set
            {
                if (string.Equals(status_, value, System.StringComparison.Ordinal)) { return; }
                status_ = value;
                OnPropertyChanged("status");
            }
        }

        private PayPal_PayerInfo payer_info_;
        public PayPal_PayerInfo payer_info
        {
            get { return payer_info_; }
            set
            {
                if (object.Equals(payer_info_, value)) { return; }
                payer_info_ = value;
                OnPropertyChanged("payer_info");
            }
        }

        private List<PayPal_Payer_Funding_Instruments> funding_instruments_;
        public List<PayPal_Payer_Funding_Instruments> funding_instruments
        {
            get { return funding_instruments_; }
            set
            {
                // Adding or removing instruments through the getter changes the stored list in
                // place and bypasses this setter, so no notification is raised; assigning a new
                // list raises one even if its entries match.
                if (object.Equals(funding_instruments_, value)) { return; }
                funding_instruments_ = value;
                OnPropertyChanged("funding_instruments");
            }
        }
    }
}
