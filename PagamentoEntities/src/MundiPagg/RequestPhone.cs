/*
 * Groups a home number and a mobile number, each a RequestPhoneItem holding country_code,
 * area_code and number strings; RequestCustomer exposes an instance through its phones property.
 * The container compares its two entries with object.Equals, and each item compares its strings
 * ordinally. Both return early on a match; otherwise they store the value and raise
 * OnPropertyChanged.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestPhone : BaseDomain
    {
        private RequestPhoneItem _home_phone;
        public RequestPhoneItem home_phone
        {
            get { return _home_phone; }
            set
            {
                // Either entry may be null. Swapping the home and mobile references raises one
                // notification for each of the two properties.
                if (Equals(_home_phone, value))
                {
                    return;
                }

                _home_phone = value;
                OnPropertyChanged(nameof(home_phone));
            }
        }
        private RequestPhoneItem _mobile_phone;
        public RequestPhoneItem mobile_phone
        {
            get { return _mobile_phone; }
            set
            {
                if (Equals(_mobile_phone, value))
                {
                    return;
                }

                _mobile_phone = value;
                OnPropertyChanged(nameof(mobile_phone));
            }
        }
    }

    public class RequestPhoneItem : BaseDomain
    {
        /// <summary>
        /// Each phone part is a separate string, so leading zeros survive: area_code "011" stays
        /// distinct from "11", and changing between them notifies.
        /// </summary>
        private string _country_code;
        public string country_code
        {
            get { return _country_code; }
            set
            {
                if (string.Equals(_country_code, value, StringComparison.Ordinal))
                {
                    return;
                }

                _country_code = value;
                OnPropertyChanged(nameof(country_code));
            }
        }
        private string _number;
        public string number
        {
            get { return _number; }
            set
            {
                if (string.Equals(_number, value, StringComparison.Ordinal))
                {
                    return;
                }

                _number = value;
                OnPropertyChanged(nameof(number));
            }
        }
        private string _area_code;
        public string area_code
        {
            get { return _area_code; }
            set
            {
                if (string.Equals(_area_code, value, StringComparison.Ordinal))
                {
                    return;
                }

                _area_code = value;
                OnPropertyChanged(nameof(area_code));
            }
        }
    }
}
