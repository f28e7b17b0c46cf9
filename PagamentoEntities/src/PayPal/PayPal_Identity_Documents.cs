/*
 * Describes an identity document by type, value text, a partial_value flag and
 * issuer_country_code; strings use ordinal comparison and the flag plain equality before storing
 * and notifying.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Identity_Documents : BaseDomain
    {
        private string type1;
        private string value1;
        /// <summary>
        /// partial_value starts false, so assigning false to a fresh instance raises no
        /// notification.
        /// </summary>
        private bool partial_value1;
        private string issuer_country_code1;

        public string type {
            get { return type1; }
            set {
                if (string.Equals(type1, value, StringComparison.Ordinal))
                    return;
                type1 = value;
                OnPropertyChanged("type");
            }
        }

        public string value {
            get { return value1; }
            set {
                // Here too the comparison is against value1 because `value` names the incoming
                // parameter.
                if (string.Equals(value1, value, StringComparison.Ordinal))
                    return;
                value1 = value;
                OnPropertyChanged("value");
            }
        }

        public bool partial_value {
            get { return partial_value1; }
            set {
                if (partial_value1 == value)
                    return;
                partial_value1 = value;
                OnPropertyChanged("partial_value");
            }
        }

        public string issuer_country_code {
            get { return issuer_country_code1; }
            set {
                // An empty string and null are not equal ordinally, so switching between them
                // notifies.
                if (string.Equals(issuer_country_code1, value, StringComparison.Ordinal))
                    return;
                issuer_country_code1 = value;
                OnPropertyChanged("issuer_country_code");
            }
        }
    }
}
