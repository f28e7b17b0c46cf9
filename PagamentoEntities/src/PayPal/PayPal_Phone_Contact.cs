/*
 * Holds a phone number split into country code, national number, extension and type, all as
 * strings. Each setter returns early when the new value equals the stored one ordinally, and
 * otherwise stores it and calls the inherited OnPropertyChanged with the property's name.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Phone_Contact : BaseDomain
    {
        private string country_code_;
        public string country_code
        {
            get { return country_code_; }
            set
            {
                if (string.Equals(country_code_, value, System.StringComparison.Ordinal)) { return; }
                country_code_ = value;
                OnPropertyChanged("country_code");
            }
        }

        private string national_number_;
        public string national_number
        {
            get { return national_number_; }
            set
            {
                // Because the number is a string, it is compared character by character, so "0123"
                // and "123" differ and a leading zero is kept; a space or dash inserted into the
                // same digits also counts as a change.
                if (string.Equals(national_number_, value, System.StringComparison.Ordinal)) { return; }
                national_number_ = value;
                OnPropertyChanged("national_number");
            }
        }

        private string extension_number_;
        public string extension_number
        {
            get { return extension_number_; }
            set
            {
                if (string.Equals(extension_number_, value, System.StringComparison.Ordinal)) { return; }
                extension_number_ = value;
                OnPropertyChanged("extension_number");
            }
        }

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
    }
}
