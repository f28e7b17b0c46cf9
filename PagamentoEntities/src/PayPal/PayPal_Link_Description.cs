/*
 * A smaller link entity with only href, rel and method strings, using the same ordinal compare,
 * store and notify sequence as PayPal_Link.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Link_Description : BaseDomain
    {
        private string href1;
        private string rel1;
        private string method1;

        public string href {
            get { return href1; }
            set {
                // A null href and an empty one are distinct, so changing between them notifies.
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
                if (string.Equals(method1, value, StringComparison.Ordinal))
                    return;
                // The field is updated before the notification, so a handler reading method gets
                // the new string.
                method1 = value;
                OnPropertyChanged("method");
            }
        }
    }
}
