/*
 * Represents a city with an object-typed id and a string name. Each setter calls OnPropertyChanged
 * only when the value changes.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
    public class City : BaseDomain
    {
        private object _id;
        private string _name;

        public object id
        {
            get { return _id; }
            set
            {
                // Because id is an object, a boxed 5 and a boxed 5L are not equal, so switching
                // numeric types raises a change.
                if (Equals(_id, value))
                    return;
                _id = value;
                OnPropertyChanged("id");
            }
        }
        public string name
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, System.StringComparison.Ordinal))
                    return;
                _name = value;
                OnPropertyChanged("name");
            }
        }
    }
}
