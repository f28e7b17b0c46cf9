/*
 * Wraps an OrderDeliveryCenter together with two int identifiers. Each setter stores the new value
 * and then calls the inherited OnPropertyChanged, but only when the value differs from the stored
 * one.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.DeliveryCenter
{
    public class SendOrderDeliveryCenter : BaseDomain
    {
        private int _IdPedido;

        public int IdPedido
        {
            get => _IdPedido;
            set
            {
                if (_IdPedido == value) return;
                _IdPedido = value;
                OnPropertyChanged();
            }
        }

        private int _IdVendedorUsuario;

        public int IdVendedorUsuario
        {
            get => _IdVendedorUsuario;
            set
            {
                if (_IdVendedorUsuario == value) return;
                _IdVendedorUsuario = value;
                OnPropertyChanged();
            }
        }

        private OrderDeliveryCenter _OrderDeliveryCenter;

        public OrderDeliveryCenter OrderDeliveryCenter
        {
            get => _OrderDeliveryCenter;
            set
            {
                // The nested order is compared with Equals(object, object), so edits made inside
                // the current instance raise nothing here; only assigning a different, unequal
                // object notifies.
                if (Equals(_OrderDeliveryCenter, value)) return;
                _OrderDeliveryCenter = value;
                OnPropertyChanged();
            }
        }
    }
}
