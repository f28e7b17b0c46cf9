/*
 * Holds a list of feature strings. The setter notifies only when a different list instance is
 * assigned, because List<string> equality is by reference.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Third_Party_Details : BaseDomain
    {
        List<string> _features;

        public List<string> features
        {
            get { return _features; }
            set { if (Equals(_features, value)) return; _features = value; this.OnPropertyChanged("features"); }
        }
    }
}
