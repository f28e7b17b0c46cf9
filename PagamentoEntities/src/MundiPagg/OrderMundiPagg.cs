/*
 * Gathers what a caller assembles for a new gateway order: a session id, the client IP and the
 * list of payment items, each of which may carry its own card. Setters notify only on a real
 * change.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    /// <summary>
    /// An outgoing order sent to the gateway, tied to a store order by IdPedidoSyraBex and made
    /// of one or more payment items.
    /// </summary>
    public class OrderMundiPagg : BaseDomain
    {
        private int idPedidoSyraBex;
        private int sessionId;
        /// <summary>
        /// Null until assigned, and nothing checks that the list is non-empty.
        /// </summary>
        private List<OrderMundiPaggItem> items;
        private string iP;

        public int IdPedidoSyraBex
        {
            get => idPedidoSyraBex;
            set
            {
                if (idPedidoSyraBex == value)
                {
                    return;
                }

                idPedidoSyraBex = value;
                OnPropertyChanged("IdPedidoSyraBex");
            }
        }

        public int SessionId
        {
            get => sessionId;
            set
            {
                if (sessionId == value)
                {
                    return;
                }

                sessionId = value;
                OnPropertyChanged("SessionId");
            }
        }

        public List<OrderMundiPaggItem> Items
        {
            get => items;
            set
            {
                // The list is compared by reference, so adding or removing items on the current
                // list raises no notification; only assigning a different list instance does.
                if (items == value)
                {
                    return;
                }

                items = value;
                OnPropertyChanged("Items");
            }
        }

        public string IP
        {
            get => iP;
            set
            {
                if (iP == value)
                {
                    return;
                }

                iP = value;
                OnPropertyChanged("IP");
            }
        }
    }
}
