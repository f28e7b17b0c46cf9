/*
 * Holds a payee's merchant identifier and email as two string properties; each setter skips a
 * value that matches the stored one under case-sensitive ordinal comparison, and otherwise stores
 * it and then calls the inherited OnPropertyChanged with the property's name, so null and an empty
 * string count as different.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    /// <summary>
    /// Payee's Data Model (as sent in creating the payment)
    /// </summary>
    public class PayPal_Payee : BaseDomain
    {
        private string merchant_id_;
        public string merchant_id
        {
            get { return merchant_id_; }
            set
            {
                if (string.Equals(merchant_id_, value, System.StringComparison.Ordinal)) { return; }
                merchant_id_ = value;
                OnPropertyChanged("merchant_id");
            }
        }

        private string email_;
        public string email
        {
            get { return email_; }
            set
            {
                if (string.Equals(email_, value, System.StringComparison.Ordinal)) { return; }
                email_ = value;
                OnPropertyChanged("email");
            }
        }
    }
}
