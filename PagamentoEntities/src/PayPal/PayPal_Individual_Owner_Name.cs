/*
 * Holds a person's name as seven separate strings, from prefix through suffix plus full_name and
 * type. Nothing here builds full_name from the other parts or keeps them in step; each property is
 * stored and notified on its own.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Individual_Owner_Name : BaseDomain
    {
        /// <summary>
        /// Every field starts null, so the first assignment of a non-null string to any of them
        /// notifies.
        /// </summary>
        private string prefix1;
        private string given_name1;
        private string surname1;
        private string middle_name1;
        private string suffix1;
        private string full_name1;
        private string type1;

        public string prefix {
            get { return prefix1; }
            set {
                // Ordinal comparison: "Dr." and "dr." differ and trigger a notification, while
                // reassigning the identical string returns before storing.
                if (string.Equals(prefix1, value, StringComparison.Ordinal))
                    return;
                prefix1 = value;
                OnPropertyChanged("prefix");
            }
        }

        public string given_name {
            get { return given_name1; }
            set {
                if (string.Equals(given_name1, value, StringComparison.Ordinal))
                    return;
                given_name1 = value;
                OnPropertyChanged("given_name");
            }
        }

        public string surname {
            get { return surname1; }
            set {
                if (string.Equals(surname1, value, StringComparison.Ordinal))
                    return;
                surname1 = value;
                OnPropertyChanged("surname");
            }
        }

        public string middle_name {
            get { return middle_name1; }
            set {
                if (string.Equals(middle_name1, value, StringComparison.Ordinal))
                    return;
                middle_name1 = value;
                OnPropertyChanged("middle_name");
            }
        }

        public string suffix {
            get { return suffix1; }
            set {
                if (string.Equals(suffix1, value, StringComparison.Ordinal))
                    return;
                suffix1 = value;
                OnPropertyChanged("suffix");
            }
        }

        public string full_name {
            get { return full_name1; }
            set {
                if (string.Equals(full_name1, value, StringComparison.Ordinal))
                    return;
                // Setting full_name does not touch given_name, middle_name or surname, and
                // changing those leaves full_name as it was.
                full_name1 = value;
                OnPropertyChanged("full_name");
            }
        }

        public string type {
            get { return type1; }
            set {
                if (string.Equals(type1, value, StringComparison.Ordinal))
                    return;
                // The field is written before OnPropertyChanged, so anything reading type in
                // response sees the new value.
                type1 = value;
                OnPropertyChanged("type");
            }
        }
    }
}
