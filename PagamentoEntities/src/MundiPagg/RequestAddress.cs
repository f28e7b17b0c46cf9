/*
 * Models a postal address as change-notifying string properties with lowercase,
 * underscore-separated names; RequestCustomer and RequestShipping each hold one in their address
 * property. Every setter compares with StringComparison.Ordinal and returns early on an exact
 * match. Otherwise it stores the value and calls the inherited OnPropertyChanged with the property
 * name.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    /// <summary>
    /// Nothing enforces required fields or formats: a fresh instance has every property null, and
    /// any mix of null and filled values is kept.
    /// </summary>
    public class RequestAddress : BaseDomain
    {
        private string _id;
        /// <summary>
        /// If this object is serialized by Json.NET with default settings, the property name is the
        /// emitted key, so renaming a property also renames its key in the output.
        /// </summary>
        public string id
        {
            get { return _id; }
            set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;
                OnPropertyChanged(nameof(id));
            }
        }
        private string _line_1;
        public string line_1
        {
            get { return _line_1; }
            set
            {
                // Exact code-unit comparison: replacing "Main St" with "main st" is a change and
                // notifies, while assigning the same text again does not.
                if (string.Equals(_line_1, value, StringComparison.Ordinal))
                {
                    return;
                }

                _line_1 = value;
                OnPropertyChanged(nameof(line_1));
            }
        }
        private string _line_2;
        public string line_2
        {
            get { return _line_2; }
            set
            {
                if (string.Equals(_line_2, value, StringComparison.Ordinal))
                {
                    return;
                }

                _line_2 = value;
                OnPropertyChanged(nameof(line_2));
            }
        }
        private string _zip_code;
        public string zip_code
        {
            get { return _zip_code; }
            set
            {
                // zip_code is free text compared literally, so "12345-678" replacing "12345678"
                // notifies even though the digits match.
                if (string.Equals(_zip_code, value, StringComparison.Ordinal))
                {
                    return;
                }

                _zip_code = value;
                OnPropertyChanged(nameof(zip_code));
            }
        }
        private string _city;
        public string city
        {
            get { return _city; }
            set
            {
                if (string.Equals(_city, value, StringComparison.Ordinal))
                {
                    return;
                }

                _city = value;
                OnPropertyChanged(nameof(city));
            }
        }
        private string _state;
        public string state
        {
            get { return _state; }
            set
            {
                if (string.Equals(_state, value, StringComparison.Ordinal))
                {
                    return;
                }

                _state = value;
                OnPropertyChanged(nameof(state));
            }
        }
        private string _country;
        public string country
        {
            get { return _country; }
            set
            {
                if (string.Equals(_country, value, StringComparison.Ordinal))
                {
                    return;
                }

                _country = value;
                OnPropertyChanged(nameof(country));
            }
        }
        private string _status;
        public string status
        {
            get { return _status; }
            set
            {
                // status is a plain string; no allowed set of values is enforced here.
                if (string.Equals(_status, value, StringComparison.Ordinal))
                {
                    return;
                }

                _status = value;
                OnPropertyChanged(nameof(status));
            }
        }
    }
}
