/*
 * Holds a product's name and status as strings; each setter returns early when the incoming value
 * is ordinally equal to the stored one, so a case change such as "ACTIVE" to "active" stores the
 * value and notifies through the inherited OnPropertyChanged.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Product : BaseDomain
    {
        private string name_;
        public string name
        {
            get { return name_; }
            set
            {
                if (string.Equals(name_, value, System.StringComparison.Ordinal)) { return; }
                name_ = value;
                OnPropertyChanged("name");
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
    }
}
