/*
 * Describes a payer by email, first name, last name, an IdentificationMercadoPago and an
 * AddressMercadoPago. The strings are compared ordinally and the two nested objects through
 * object.Equals. In each case a match returns early, and a difference is stored and passed to
 * OnPropertyChanged by name.
 */
using PagamentoEntities.Entities.MercadoPago.Customer;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Order
{
    public class PayerMP : BaseDomain
    {
        private string _email;
        private IdentificationMercadoPago _identification;
        private string _first_name;
        private string _last_name;
        private AddressMercadoPago _address;

        public string email
        {
            get { return _email; }
            set { if (string.Equals(_email, value, System.StringComparison.Ordinal)) return; _email = value; OnPropertyChanged("email"); }
        }

        public IdentificationMercadoPago identification
        {
            get { return _identification; }
            set { if (Equals(_identification, value)) return; _identification = value; OnPropertyChanged("identification"); }
        }

        public string first_name
        {
            get { return _first_name; }
            // Ordinal comparison makes case matter, so "abc" replacing "ABC" is stored and
            // reported.
            set { if (string.Equals(_first_name, value, System.StringComparison.Ordinal)) return; _first_name = value; OnPropertyChanged("first_name"); }
        }

        public string last_name
        {
            get { return _last_name; }
            set { if (string.Equals(_last_name, value, System.StringComparison.Ordinal)) return; _last_name = value; OnPropertyChanged("last_name"); }
        }

        public AddressMercadoPago address
        {
            get { return _address; }
            // Edits made to the fields of the held AddressMercadoPago notify from that object's
            // own setters, not through this property.
            set { if (Equals(_address, value)) return; _address = value; OnPropertyChanged("address"); }
        }
    }
}
