/*
 * Holds a postal address made of a zip code, a street name and an optional street number. Each
 * setter returns early when the new value equals the stored one; otherwise it stores the value and
 * calls OnPropertyChanged with the property's name.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Customer
{
    public class AddressMercadoPago : BaseDomain
    {
        private string _zip_code;
        private string _street_name;
        private int? _street_number;

        public string zip_code
        {
            get { return _zip_code; }
            set { if (string.Equals(_zip_code, value, System.StringComparison.Ordinal)) return; _zip_code = value; OnPropertyChanged("zip_code"); }
        }

        public string street_name
        {
            get { return _street_name; }
            set { if (string.Equals(_street_name, value, System.StringComparison.Ordinal)) return; _street_name = value; OnPropertyChanged("street_name"); }
        }

        public int? street_number
        {
            get { return _street_number; }
            // Equals on two null int? values returns true, so clearing a number that is already
            // empty raises nothing.
            set { if (Equals(_street_number, value)) return; _street_number = value; OnPropertyChanged("street_number"); }
        }
    }
}
