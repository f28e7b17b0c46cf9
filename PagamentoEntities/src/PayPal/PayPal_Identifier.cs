/*
 * Holds a typed identifier as a type string and a value string, each notifying only on an ordinal
 * change.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Identifier : BaseDomain
    {
        private string type1;
        private string value1;

        public string type {
            get { return type1; }
            set {
                if (string.Equals(type1, value, StringComparison.Ordinal))
                    return;
                type1 = value;
                OnPropertyChanged("type");
            }
        }

        /// <summary>
        /// In the setter, `value` is the setter's parameter and value1 is the stored field, since
        /// the property itself is named value.
        /// </summary>
        public string value {
            get { return value1; }
            set {
                if (string.Equals(value1, value, StringComparison.Ordinal))
                    return;
                value1 = value;
                OnPropertyChanged("value");
            }
        }
    }
}
