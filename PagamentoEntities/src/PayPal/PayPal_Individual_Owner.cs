/*
 * Gathers an individual owner's names, addresses and phones as lists, plus citizenship, birth
 * details and a type string. List and object properties are compared with object.Equals and
 * strings ordinally. On a match a setter returns; otherwise it stores the value and then calls
 * OnPropertyChanged with the property name.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Individual_Owner : BaseDomain
    {
        private List<PayPal_Individual_Owner_Name> names1;
        private string citizenship1;
        private List<PayPal_Address> addresses1;
        private List<PayPal_Phone_Contact> phones1;
        private PayPal_Birth_Details birth_details1;
        private string type1;

        public List<PayPal_Individual_Owner_Name> names {
            get { return names1; }
            set {
                // For a list this is a reference check: assigning a new list with identical
                // entries notifies, but names.Add on the stored list does not, because the getter
                // returns that same list.
                if (object.Equals(names1, value))
                    return;
                names1 = value;
                OnPropertyChanged("names");
            }
        }

        public string citizenship {
            get { return citizenship1; }
            set {
                if (string.Equals(citizenship1, value, StringComparison.Ordinal))
                    return;
                citizenship1 = value;
                OnPropertyChanged("citizenship");
            }
        }

        public List<PayPal_Address> addresses {
            get { return addresses1; }
            set {
                if (object.Equals(addresses1, value))
                    return;
                addresses1 = value;
                OnPropertyChanged("addresses");
            }
        }

        public List<PayPal_Phone_Contact> phones {
            get { return phones1; }
            set {
                if (object.Equals(phones1, value))
                    return;
                phones1 = value;
                OnPropertyChanged("phones");
            }
        }

        public PayPal_Birth_Details birth_details {
            get { return birth_details1; }
            set {
                // PayPal_Birth_Details may define its own Equals; object.Equals uses it when both
                // sides are non-null, and otherwise only the same reference or two nulls count as
                // equal.
                if (object.Equals(birth_details1, value))
                    return;
                birth_details1 = value;
                OnPropertyChanged("birth_details");
            }
        }

        public string type {
            get { return type1; }
            set {
                if (string.Equals(type1, value, StringComparison.Ordinal))
                    return;
                type1 = value;
                OnPropertyChanged("type");
            }
        }
    }
}
