/*
 * Stores a shipping address as nine independent strings, from city and postal code to recipient
 * name and normalization status. No field is validated or normalized here. Each setter ignores an
 * ordinal-equal value and otherwise stores it and calls OnPropertyChanged with its own name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Shipping_Address : BaseDomain
    {
        string _city;
        string _country_code;
        string _postal_code;
        string _line1;
        string _line2;
        string _state;
        string _phone;
        string _recipient_name;
        string _normalization_status;

        public string city
        {
            get { return _city; }
            // Case matters: setting "us" after "US" is a change and raises "country_code".
            set { if (string.Equals(_city, value, StringComparison.Ordinal)) return; _city = value; this.OnPropertyChanged("city"); }
        }

        public string country_code
        {
            get { return _country_code; }
            set { if (string.Equals(_country_code, value, StringComparison.Ordinal)) return; _country_code = value; this.OnPropertyChanged("country_code"); }
        }

        public string postal_code
        {
            get { return _postal_code; }
            set { if (string.Equals(_postal_code, value, StringComparison.Ordinal)) return; _postal_code = value; this.OnPropertyChanged("postal_code"); }
        }

        public string line1
        {
            get { return _line1; }
            // line1 and line2 are separate properties with separate notifications. Moving text
            // from one to the other raises two events, one per setter call.
            set { if (string.Equals(_line1, value, StringComparison.Ordinal)) return; _line1 = value; this.OnPropertyChanged("line1"); }
        }

        public string line2
        {
            get { return _line2; }
            set { if (string.Equals(_line2, value, StringComparison.Ordinal)) return; _line2 = value; this.OnPropertyChanged("line2"); }
        }

        public string state
        {
            get { return _state; }
            set { if (string.Equals(_state, value, StringComparison.Ordinal)) return; _state = value; this.OnPropertyChanged("state"); }
        }

        public string phone
        {
            get { return _phone; }
            set { if (string.Equals(_phone, value, StringComparison.Ordinal)) return; _phone = value; this.OnPropertyChanged("phone"); }
        }

        public string recipient_name
        {
            get { return _recipient_name; }
            set { if (string.Equals(_recipient_name, value, StringComparison.Ordinal)) return; _recipient_name = value; this.OnPropertyChanged("recipient_name"); }
        }

        public string normalization_status
        {
            get { return _normalization_status; }
            // normalization_status is stored verbatim; no value is checked or mapped here.
            set { if (string.Equals(_normalization_status, value, StringComparison.Ordinal)) return; _normalization_status = value; this.OnPropertyChanged("normalization_status"); }
        }
    }
}
