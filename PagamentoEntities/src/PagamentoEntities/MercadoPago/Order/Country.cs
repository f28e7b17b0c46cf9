/*
 * Holds a country as two strings, id and name, compared ordinally, so only a case-sensitive
 * difference counts as a change.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
    public class Country : BaseDomain
    {
        private string _id;
        private string _name;

        public string id
        {
            get { return _id; }
            set
            {
                // Null and "" are distinct here: setting "" on a new instance, whose id is null,
                // raises a change.
                if (string.Equals(_id, value, System.StringComparison.Ordinal))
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
