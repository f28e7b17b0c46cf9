/*
 * Stores an address as five strings (line1, state, city, country_code and postal_code) without
 * formatting or validating any of them. Every setter first compares with its backing field
 * ordinally and returns if they are equal. It then assigns the field before calling
 * OnPropertyChanged, so code reacting to the notification reads the new value.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Home_Address : BaseDomain
    {
        /// <summary>
        /// The backing field for line1 is named line11, the property name plus the 1 suffix used by
        /// every field here.
        /// </summary>
        private string line11;
        private string state1;
        private string city1;
        private string country_code1;
        private string postal_code1;

        public string line1 {
            get { return line11; }
            set {
                if (string.Equals(line11, value, StringComparison.Ordinal))
                    return;
                line11 = value;
                OnPropertyChanged("line1");
            }
        }

        public string state {
            get { return state1; }
            set {
                if (string.Equals(state1, value, StringComparison.Ordinal))
                    return;
                state1 = value;
                OnPropertyChanged("state");
            }
        }

        public string city {
            get { return city1; }
            set {
                if (string.Equals(city1, value, StringComparison.Ordinal))
                    return;
                city1 = value;
                OnPropertyChanged("city");
            }
        }

        public string country_code {
            get { return country_code1; }
            set {
                // Ordinal comparison means "br" and "BR" are different, so a case-only change
                // notifies.
                if (string.Equals(country_code1, value, StringComparison.Ordinal))
                    return;
                country_code1 = value;
                OnPropertyChanged("country_code");
            }
        }

        public string postal_code {
            get { return postal_code1; }
            set {
                if (string.Equals(postal_code1, value, StringComparison.Ordinal))
                    return;
                postal_code1 = value;
                OnPropertyChanged("postal_code");
            }
        }
    }
}
