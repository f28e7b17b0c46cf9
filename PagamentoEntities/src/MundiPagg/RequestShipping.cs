/*
 * Describes delivery for a request: a description, an integer amount, recipient name and phone
 * strings, a RequestAddress, and a type string. Setters return early on an unchanged value, using
 * == for the int, ordinal comparison for strings and object.Equals for the address. Otherwise they
 * store the new value and raise OnPropertyChanged.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestShipping : BaseDomain
    {
        private string _description;
        public string description
        {
            get { return _description; }
            set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                _description = value;
                OnPropertyChanged(nameof(description));
            }
        }
        private int _amount;
        public int amount
        {
            get { return _amount; }
            set
            {
                // A fresh instance holds 0, so assigning 0 first raises no notification; negative
                // values are stored without a check.
                if (_amount == value)
                {
                    return;
                }

                _amount = value;
                OnPropertyChanged(nameof(amount));
            }
        }
        private string _recipient_name;
        public string recipient_name
        {
            get { return _recipient_name; }
            set
            {
                if (string.Equals(_recipient_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _recipient_name = value;
                OnPropertyChanged(nameof(recipient_name));
            }
        }
        private string _recipient_phone;
        /// <summary>
        /// recipient_phone is a single string, unlike the structured RequestPhoneItem used on the
        /// customer, and no format is checked.
        /// </summary>
        public string recipient_phone
        {
            get { return _recipient_phone; }
            set
            {
                if (string.Equals(_recipient_phone, value, StringComparison.Ordinal))
                {
                    return;
                }

                _recipient_phone = value;
                OnPropertyChanged(nameof(recipient_phone));
            }
        }
        private RequestAddress _address;
        public RequestAddress address
        {
            get { return _address; }
            set
            {
                // Compared through object.Equals. If the customer's RequestAddress instance is
                // shared here, an edit made through one reference is seen through the other, yet
                // neither parent raises a notification for it.
                if (Equals(_address, value))
                {
                    return;
                }

                _address = value;
                OnPropertyChanged(nameof(address));
            }
        }
        private string _type;
        /// <summary>
        /// type is free text; no allowed values are enforced here.
        /// </summary>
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
    }
}
