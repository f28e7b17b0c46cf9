/*
 * Holds the buyer's details: contact strings, identifiers, a tax identifier with its type, a
 * country code and a nested shipping address. Seven of the eight setters compare strings
 * ordinally, and the address setter uses object.Equals. In every case a matching value returns
 * early, and a different one is stored before the inherited OnPropertyChanged is called with the
 * property's name.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    /// <summary>
    /// Property.Description: Describes the buyer in detail (Buyer Specific).
    /// </summary>
    public class PayPal_PayerInfo : BaseDomain
    {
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

        private string first_name_;
        public string first_name
        {
            get { return first_name_; }
            set
            {
                if (string.Equals(first_name_, value, System.StringComparison.Ordinal)) { return; }
                first_name_ = value;
                OnPropertyChanged("first_name");
            }
        }

        private string last_name_;
        public string last_name
        {
            get { return last_name_; }
            set
            {
                if (string.Equals(last_name_, value, System.StringComparison.Ordinal)) { return; }
                last_name_ = value;
                OnPropertyChanged("last_name");
            }
        }

        private string payer_id_;
        public string payer_id
        {
            get { return payer_id_; }
            set
            {
                if (string.Equals(payer_id_, value, System.StringComparison.Ordinal)) { return; }
                payer_id_ = value;
                OnPropertyChanged("payer_id");
            }
        }

        private PayPal_Shipping_Address shipping_address_;
        public PayPal_Shipping_Address shipping_address
        {
            get { return shipping_address_; }
            set
            {
                // Both null or the same instance means no change; otherwise the address type's own
                // Equals decides, so assigning a new instance may notify even when its fields
                // match the old one.
                if (object.Equals(shipping_address_, value)) { return; }
                shipping_address_ = value;
                OnPropertyChanged("shipping_address");
            }
        }

        private string tax_id_type_;
        public string tax_id_type
        {
            get { return tax_id_type_; }
            set
            {
                // tax_id_type and tax_id are separate properties with separate notifications;
                // nothing here ties one to the other, so setting one leaves the other as it was.
                if (string.Equals(tax_id_type_, value, System.StringComparison.Ordinal)) { return; }
                tax_id_type_ = value;
                OnPropertyChanged("tax_id_type");
            }
        }

        private string tax_id_;
        public string tax_id
        {
            get { return tax_id_; }
            set
            {
                if (string.Equals(tax_id_, value, System.StringComparison.Ordinal)) { return; }
                tax_id_ = value;
                OnPropertyChanged("tax_id");
            }
        }

        private string country_code_;
        public string country_code
        {
            get { return country_code_; }
            set
            {
                // Case-sensitive comparison means "BR" replaced by "br" is a change that stores
                // the value and notifies, while assigning "BR" again does nothing.
                if (string.Equals(country_code_, value, System.StringComparison.Ordinal)) { return; }
                country_code_ = value;
                OnPropertyChanged("country_code");
            }
        }
    }
}
