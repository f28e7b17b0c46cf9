/*
 * Holds the stored record of an order placed with the gateway: its own id, the seller and store
 * order it belongs to, the total, a status, the date, the gateway's order id, a closed flag, the
 * per-operation items, the installment count, the order type and a card flag string. All
 * properties share one setter pattern: they return early on an equal value, and otherwise store it
 * and call OnPropertyChanged with the property name. Nothing here keeps the items consistent with
 * the header, for example by making their amounts sum to OrderValue.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;
using PagamentoEntities.Entities.MundiPagg;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class OrderSyraBexMundiPagg : BaseDomain
    {
        /// <summary>
        /// An integer record id, separate from the string OrderId held below.
        /// </summary>
        private int idOrderMundipagg;
        private int idVendedorUsuario;
        private int idPedidoSyraBex;
        /// <summary>
        /// Decimal equality ignores scale, so with 10.0 stored, assigning 10.00 counts as no change
        /// and the stored value keeps its single decimal place.
        /// </summary>
        private decimal orderValue;
        private string orderStatus;
        /// <summary>
        /// Holds DateTime.MinValue until assigned.
        /// </summary>
        private DateTime orderDate;
        private string orderId;
        private bool closed;
        private List<OrderSyraBexMundiPaggItem> items;
        private int installment;
        private OrderMundiPaggType typeOrder;
        private string flagCardOrder;

        public int IdOrderMundipagg
        {
            get => idOrderMundipagg;
            set
            {
                if (idOrderMundipagg == value)
                {
                    return;
                }

                idOrderMundipagg = value;
                OnPropertyChanged("IdOrderMundipagg");
            }
        }

        public int IdVendedorUsuario
        {
            get => idVendedorUsuario;
            set
            {
                if (idVendedorUsuario == value)
                {
                    return;
                }

                idVendedorUsuario = value;
                OnPropertyChanged("IdVendedorUsuario");
            }
        }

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

        public decimal OrderValue
        {
            get => orderValue;
            set
            {
                if (orderValue == value)
                {
                    return;
                }

                orderValue = value;
                OnPropertyChanged("OrderValue");
            }
        }

        /// <summary>
        /// Free text; no set of allowed statuses is enforced here.
        /// </summary>
        public string OrderStatus
        {
            get => orderStatus;
            set
            {
                if (orderStatus == value)
                {
                    return;
                }

                orderStatus = value;
                OnPropertyChanged("OrderStatus");
            }
        }

        public DateTime OrderDate
        {
            get => orderDate;
            set
            {
                // DateTime equality compares ticks only. Assigning the same instant with a
                // different Kind, such as Utc instead of Local, is skipped, and the stored Kind
                // stays as it was.
                if (orderDate == value)
                {
                    return;
                }

                orderDate = value;
                OnPropertyChanged("OrderDate");
            }
        }

        public string OrderId
        {
            get => orderId;
            set
            {
                if (orderId == value)
                {
                    return;
                }

                orderId = value;
                OnPropertyChanged("OrderId");
            }
        }

        public bool Closed
        {
            get => closed;
            set
            {
                if (closed == value)
                {
                    return;
                }

                closed = value;
                OnPropertyChanged("Closed");
            }
        }
        public List<OrderSyraBexMundiPaggItem> Items
        {
            get => items;
            set
            {
                // Compared by reference: changing the current list raises nothing, and only
                // swapping in another list does.
                if (items == value)
                {
                    return;
                }

                items = value;
                OnPropertyChanged("Items");
            }
        }
        public int Installment
        {
            get => installment;
            set
            {
                if (installment == value)
                {
                    return;
                }

                installment = value;
                OnPropertyChanged("Installment");
            }
        }

        public OrderMundiPaggType TypeOrder
        {
            get => typeOrder;
            set
            {
                if (typeOrder == value)
                {
                    return;
                }

                typeOrder = value;
                OnPropertyChanged("TypeOrder");
            }
        }

        public string FlagCardOrder
        {
            get => flagCardOrder;
            set
            {
                if (flagCardOrder == value)
                {
                    return;
                }

                flagCardOrder = value;
                OnPropertyChanged("FlagCardOrder");
            }
        }
    }
}
