using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    /// <summary>
    /// This represents the payment (funding) method, such as an external funding instrument like PayPal, Bank Direct Debit, or Pay Upon Invoice, or a PayPal balance.
    /// </summary>
    public class PayPal_Payer_Funding_Instruments : BaseDomain
    {
        /// <summary>
        /// Holds a single billing object. A null value is stored and notified like any other.
        /// </summary>
        private PayPal_Billing billing_;
        public PayPal_Billing billing
        {
            get { return billing_; }
            set
            {
                if (object.Equals(billing_, value)) { return; }
                billing_ = value;
                OnPropertyChanged("billing");
            }
        }
    }
}
