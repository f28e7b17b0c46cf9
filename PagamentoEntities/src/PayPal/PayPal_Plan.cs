/*
 * Holds a plan's type string and its merchant preferences object; each setter skips an unchanged
 * value and otherwise stores it before calling the inherited OnPropertyChanged.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Plan : BaseDomain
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

        private PayPal_Merchant_Preferences merchant_preferences_;
        public PayPal_Merchant_Preferences merchant_preferences
        {
            get { return merchant_preferences_; }
            set
            {
                // object.Equals treats two nulls or the same instance as equal and otherwise uses
                // the preferences type's own Equals.
                if (object.Equals(merchant_preferences_, value)) { return; }
                merchant_preferences_ = value;
                OnPropertyChanged("merchant_preferences");
            }
        }
    }
}
