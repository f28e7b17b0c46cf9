/*
 * Wraps a single name string; its setter ignores an ordinal-equal value and otherwise stores it
 * and calls OnPropertyChanged("name").
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public  class PayPal_Event_Types : BaseDomain
    {
        private string name1;

        public string name {
            get { return name1; }
            set {
                if (string.Equals(name1, value, StringComparison.Ordinal))
                    return;
                name1 = value;
                OnPropertyChanged("name");
            }
        }
    }
}
