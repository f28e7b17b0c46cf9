/*
 * Pairs a type string with a value string; each setter returns early when the incoming value
 * matches the stored one ordinally and otherwise stores it before calling the inherited
 * OnPropertyChanged, so null and "" count as different.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Referral_User_Payer_Id : BaseDomain
    {
        private string type_;
        public string type
        {
            get { return type_; }
            set
            {
                if (string.Equals(type_, value, System.StringComparison.Ordinal)) { return; }
                type_ = value;
                OnPropertyChanged("type");
            }
        }

        private string value_;
        public string value
        {
            get { return value_; }
            set
            {
                if (string.Equals(value_, value, System.StringComparison.Ordinal)) { return; }
                value_ = value;
                OnPropertyChanged("value");
            }
        }
    }
}
