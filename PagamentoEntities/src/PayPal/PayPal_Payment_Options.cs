using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    /// <summary>
    /// Property.Description: Payment options requested for a payment. For example, you can specify an option to request Pay Upon Invoice as the funding source. For request applicable for PayPal payments, you can specify whether immediate payment is required.
    /// </summary>
    public class PayPal_Payment_Options : BaseDomain
    {
        /// <summary>
        /// A single free string holds the requested method, and it is not checked against allowed
        /// values.
        /// </summary>
        private string allowed_payment_method_;
        public string allowed_payment_method
        {
            get { return allowed_payment_method_; }
            set
            {
                if (string.Equals(allowed_payment_method_, value, System.StringComparison.Ordinal)) { return; }
                allowed_payment_method_ = value;
                OnPropertyChanged("allowed_payment_method");
            }
        }
    }
}
