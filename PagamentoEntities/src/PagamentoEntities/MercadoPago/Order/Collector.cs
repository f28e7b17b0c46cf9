/*
 * Holds an integer id and an object-typed nickname; each setter calls OnPropertyChanged only when
 * the new value differs.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
    public class Collector : BaseDomain
    {
        private int _id;
        private object _nickname;

        public int id
        {
            get { return _id; }
            set
            {
                // The id field starts at 0, so assigning 0 to a new instance raises no change.
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged("id");
            }
        }
        public object nickname
        {
            get { return _nickname; }
            set
            {
                if (Equals(_nickname, value))
                    return;
                _nickname = value;
                OnPropertyChanged("nickname");
            }
        }
    }
}
