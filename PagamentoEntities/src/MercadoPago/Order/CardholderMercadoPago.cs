/*
 * Pairs a cardholder name with an IdentificationMercadoPago from the Customer namespace; each
 * setter notifies only when the value actually changes.
 */
using PagamentoEntities.Entities.MercadoPago.Customer;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Order
{
    public class CardholderMercadoPago : BaseDomain
    {
        private string _name;
        private IdentificationMercadoPago _identification;

        public string name
        {
            get { return _name; }
            set { if (string.Equals(_name, value, System.StringComparison.Ordinal)) return; _name = value; OnPropertyChanged("name"); }
        }

        public IdentificationMercadoPago identification
        {
            get { return _identification; }
            // Equality here is whatever IdentificationMercadoPago's Equals defines; without an
            // override, only the same instance is skipped.
            set { if (Equals(_identification, value)) return; _identification = value; OnPropertyChanged("identification"); }
        }
    }
}
