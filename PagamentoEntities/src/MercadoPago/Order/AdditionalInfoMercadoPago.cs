/*
 * Groups the items, payer and shipment attached to an order. Each is stored by reference and
 * reported through OnPropertyChanged when it is replaced by an unequal value.
 */
using System.Collections.Generic;
using PagamentoEntities.MercadoPago.Order;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago.Order
{
    public class AdditionalInfoMercadoPago : BaseDomain
    {
        private List<MercadoPagoItem> _items;
        private Payer _payer;
        private Shipment _shipments;

        public List<MercadoPagoItem> items
        {
            get { return _items; }
            // List<T> does not override Equals, so only assigning the very same list instance is
            // skipped; adding or removing items inside it raises nothing here.
            set { if (Equals(_items, value)) return; _items = value; OnPropertyChanged("items"); }
        }

        public Payer payer
        {
            get { return _payer; }
            set { if (Equals(_payer, value)) return; _payer = value; OnPropertyChanged("payer"); }
        }

        public Shipment shipments
        {
            get { return _shipments; }
            set { if (Equals(_shipments, value)) return; _shipments = value; OnPropertyChanged("shipments"); }
        }
    }
}
