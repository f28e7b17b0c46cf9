using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    /// <summary>
    /// A list of unique 
    /// or non-unique IDs that represent this merchant:
    /// - provided by the merchant, or system entity.
    /// Example:
    /// - ID of the packager, biller. 
    /// - ID that identifies the billing entity for the merchant.
    /// </summary>
    public class PayPal_Partner_Specific_Identifiers : BaseDomain
    {
        /// <summary>
        /// Both fields are plain strings. The type is not checked against a fixed set here, so any
        /// text, including null, is accepted.
        /// </summary>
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
                // Inside this setter, "value" names the incoming value, and value_ holds the
                // stored field. Renaming either one would silently break the equality check.
                if (string.Equals(value_, value, System.StringComparison.Ordinal)) { return; }
                value_ = value;
                OnPropertyChanged("value");
            }
        }
    }
}
