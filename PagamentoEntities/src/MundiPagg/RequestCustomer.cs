/*
 * Describes a customer for a payment request with identifying strings, a birth date, and two
 * nested objects: a RequestAddress and a RequestPhone. Strings compare ordinally, while the date
 * and nested objects compare through object.Equals. For the nested objects, whether a notification
 * is raised depends on the assigned reference, or on that type's Equals override, not on
 * field-by-field contents. Changing a field inside the held address or phone goes through that
 * object's own setters and raises nothing on the customer.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestCustomer : BaseDomain
    {
        private string _code;
        public string code
        {
            get { return _code; }
            set
            {
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }

                _code = value;
                OnPropertyChanged(nameof(code));
            }
        }
        private string _name;
        public string name
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                OnPropertyChanged(nameof(name));
            }
        }
        private string _email;
        public string email
        {
            get { return _email; }
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                {
                    return;
                }

                _email = value;
                OnPropertyChanged(nameof(email));
            }
        }
        private string _type;
        public string type
        {
            get { return _type; }
            set
            {
                if (string.Equals(_type, value, StringComparison.Ordinal))
                {
                    return;
                }

                _type = value;
                OnPropertyChanged(nameof(type));
            }
        }
        private string _document;
        public string document
        {
            get { return _document; }
            set
            {
                if (string.Equals(_document, value, StringComparison.Ordinal))
                {
                    return;
                }

                _document = value;
                OnPropertyChanged(nameof(document));
            }
        }
        private DateTime _birthdate;
        public DateTime birthdate
        {
            get { return _birthdate; }
            set
            {
                // DateTime equality compares ticks and ignores Kind. A fresh instance reads
                // DateTime.MinValue, so an unset birthdate is that minimum value, not null.
                if (Equals(_birthdate, value))
                {
                    return;
                }

                _birthdate = value;
                OnPropertyChanged(nameof(birthdate));
            }
        }
        private RequestAddress _address;
        public RequestAddress address
        {
            get { return _address; }
            set
            {
                // Assigning a different RequestAddress instance with identical field values still
                // notifies unless an Equals override says otherwise. Null over an address
                // notifies; null over null returns early.
                if (Equals(_address, value))
                {
                    return;
                }

                _address = value;
                OnPropertyChanged(nameof(address));
            }
        }
        private RequestPhone _phone;
        /// <summary>
        /// Named phones but holds a single RequestPhone, which itself groups a home and a mobile
        /// entry. The backing field is _phone, and the notification uses nameof(phones).
        /// </summary>
        public RequestPhone phones
        {
            get { return _phone; }
            set
            {
                if (Equals(_phone, value))
                {
                    return;
                }

                _phone = value;
                OnPropertyChanged(nameof(phones));
            }
        }
    }
}
