/*
 * Holds one credit financing record as change-notifying properties: the rate fields, country
 * fields and credit type as text, the term as an int and an enabled flag. Each setter compares the
 * incoming value with its backing field and returns early when they match. Otherwise it stores the
 * value and then calls the inherited OnPropertyChanged with the property's name, so a notification
 * only follows a real change.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Credit_Financing : BaseDomain
    {
        private string apr1;
        private string nominal_rate1;
        private int term1;
        private string country1;
        private string country_code1;
        private string credit_type1;
        private bool enabled1;

        public string apr {
            get { return apr1; }
            set {
                // Ordinal comparison is case-sensitive and culture-free: changing apr from "9.9"
                // to "9.90" notifies even though both read as the same number, while assigning
                // null over null does not.
                if (string.Equals(apr1, value, StringComparison.Ordinal))
                    return;
                apr1 = value;
                OnPropertyChanged("apr");
            }
        }

        public string nominal_rate {
            get { return nominal_rate1; }
            set {
                if (string.Equals(nominal_rate1, value, StringComparison.Ordinal))
                    return;
                nominal_rate1 = value;
                OnPropertyChanged("nominal_rate");
            }
        }

        public int term {
            get { return term1; }
            set {
                // term starts at 0 on a new instance, so setting 0 raises no notification.
                if (term1 == value)
                    return;
                term1 = value;
                OnPropertyChanged("term");
            }
        }

        public string country {
            get { return country1; }
            set {
                if (string.Equals(country1, value, StringComparison.Ordinal))
                    return;
                country1 = value;
                OnPropertyChanged("country");
            }
        }

        public string country_code {
            get { return country_code1; }
            set {
                if (string.Equals(country_code1, value, StringComparison.Ordinal))
                    return;
                country_code1 = value;
                OnPropertyChanged("country_code");
            }
        }

        public string credit_type {
            get { return credit_type1; }
            set {
                if (string.Equals(credit_type1, value, StringComparison.Ordinal))
                    return;
                credit_type1 = value;
                OnPropertyChanged("credit_type");
            }
        }

        public bool enabled {
            get { return enabled1; }
            set {
                // Likewise enabled starts false; only assigning true first triggers a
                // notification.
                if (enabled1 == value)
                    return;
                enabled1 = value;
                OnPropertyChanged("enabled");
            }
        }
    }
}
