/*
 * Ties a customer number to a billing agreement string, a name and an email. Unlike the other
 * entities here, its properties use PascalCase names, and the literals passed to the inherited
 * OnPropertyChanged follow them exactly. Strings are compared ordinally and the number with ==.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Reference : BaseDomain
    {
        private int IdCustomer_;
        public int IdCustomer
        {
            get { return IdCustomer_; }
            set
            {
                // The field defaults to 0, so assigning 0 to a new instance returns early without
                // notifying, and 0 cannot be told apart from a customer number that was never set.
                if (IdCustomer_ == value) { return; }
                IdCustomer_ = value;
                OnPropertyChanged("IdCustomer");
            }
        }

        private string BillingAgreement_;
        public string BillingAgreement
        {
            get { return BillingAgreement_; }
            set
            {
                if (string.Equals(BillingAgreement_, value, System.StringComparison.Ordinal)) { return; }
                BillingAgreement_ = value;
                OnPropertyChanged("BillingAgreement");
            }
        }

        private string Name_;
        public string Name
        {
            get { return Name_; }
            set
            {
                if (string.Equals(Name_, value, System.StringComparison.Ordinal)) { return; }
                Name_ = value;
                OnPropertyChanged("Name");
            }
        }

        private string Email_;
        public string Email
        {
            get { return Email_; }
            set
            {
                if (string.Equals(Email_, value, System.StringComparison.Ordinal)) { return; }
                Email_ = value;
                OnPropertyChanged("Email");
            }
        }
    }
}
