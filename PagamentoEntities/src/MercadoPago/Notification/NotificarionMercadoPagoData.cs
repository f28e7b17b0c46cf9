/*
 * Wraps a single string id and calls OnPropertyChanged("id") only when an ordinal, case-sensitive
 * comparison finds the new id different.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Notification
{
    public class NotificarionMercadoPagoData : BaseDomain
    {
        private string _id;

        public string id
        {
            get { return _id; }
            set { if (string.Equals(_id, value, System.StringComparison.Ordinal)) return; _id = value; OnPropertyChanged("id"); }
        }
    }
}
