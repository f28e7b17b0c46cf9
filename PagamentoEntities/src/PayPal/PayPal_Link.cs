/*
 * Describes a link with href, rel, method, encType and description strings. Each setter compares
 * ordinally with its field and returns on a match; otherwise it stores the value and then calls
 * OnPropertyChanged with the property name.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Link : BaseDomain
    {
        private string href1;
        private string rel1;
        private string method1;
        private string encType1;
        private string description1;

        public string href {
            get { return href1; }
            set {
                // href is compared exactly as text, so URLs differing only in letter case or a
                // trailing slash count as a change.
                if (string.Equals(href1, value, StringComparison.Ordinal))
                    return;
                href1 = value;
                OnPropertyChanged("href");
            }
        }

        public string rel {
            get { return rel1; }
            set {
                if (string.Equals(rel1, value, StringComparison.Ordinal))
                    return;
                rel1 = value;
                OnPropertyChanged("rel");
            }
        }

        public string method {
            get { return method1; }
            set {
                // method is case-sensitive too: "GET" replacing "get" notifies, and nothing
                // normalizes it.
                if (string.Equals(method1, value, StringComparison.Ordinal))
                    return;
                method1 = value;
                OnPropertyChanged("method");
            }
        }

        public string encType {
            get { return encType1; }
            set {
                if (string.Equals(encType1, value, StringComparison.Ordinal))
                    return;
                encType1 = value;
                // The notified name keeps the camel-case encType spelling used by the property.
                OnPropertyChanged("encType");
            }
        }

        public string description {
            get { return description1; }
            set {
                if (string.Equals(description1, value, StringComparison.Ordinal))
                    return;
                description1 = value;
                OnPropertyChanged("description");
            }
        }
    }
}
