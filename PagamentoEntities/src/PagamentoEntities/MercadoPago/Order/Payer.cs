/*
 * Describes a payer by first and last name, an AddressMercadoPago, an optional registration date
 * and a PhoneMercadoPago. Setters store a value and call OnPropertyChanged only when it differs
 * from the current one. The address and phone references use object.Equals, so replacing one with
 * an object its Equals treats as equal raises nothing.
 */
using System;
using PagamentoEntities.Entities.MercadoPago.Customer;
using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
    public class Payer : BaseDomain
    {
        private string _first_name;
        private string _last_name;
        private AddressMercadoPago _address;
        private DateTime? _registration_date;
        private PhoneMercadoPago _phone;

        public string first_name
        {
            get { return _first_name; }
            set
            {
                // Names compare ordinally, so a case-only edit such as "ana" to "Ana" counts as a
                // change.
                if (string.Equals(_first_name, value, System.StringComparison.Ordinal))
                    return;
                _first_name = value;
                OnPropertyChanged("first_name");
            }
        }
        public string last_name
        {
            get { return _last_name; }
            set
            {
                if (string.Equals(_last_name, value, System.StringComparison.Ordinal))
                    return;
                _last_name = value;
                OnPropertyChanged("last_name");
            }
        }
        public AddressMercadoPago address
        {
            get { return _address; }
            set
            {
                if (Equals(_address, value))
                    return;
                _address = value;
                OnPropertyChanged("address");
            }
        }
        public DateTime? registration_date
        {
            get { return _registration_date; }
            set
            {
                // With nullable arguments this call binds to object.Equals, so null equals null,
                // null differs from any date, and two dates compare by ticks.
                if (DateTime.Equals(_registration_date, value))
                    return;
                _registration_date = value;
                OnPropertyChanged("registration_date");
            }
        }
        public PhoneMercadoPago phone
        {
            get { return _phone; }
            set
            {
                if (Equals(_phone, value))
                    return;
                _phone = value;
                OnPropertyChanged("phone");
            }
        }
    }
}
