/*
 * Describes one payment within an outgoing order: its type, a payment method id, the number of
 * installments, the amount and an optional card. Each property raises a change notification only
 * when the assigned value differs from the stored one.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class OrderMundiPaggItem : BaseDomain
    {
        private OrderMundiPaggType type;
        private int paymentMethodId;
        private int installment;
        private decimal value;
        private OrderMundiPaggCard card;

        public OrderMundiPaggType Type
        {
            get => type;
            set
            {
                if (type == value)
                {
                    return;
                }

                type = value;
                OnPropertyChanged("Type");
            }
        }

        public int PaymentMethodId
        {
            get => paymentMethodId;
            set
            {
                if (paymentMethodId == value)
                {
                    return;
                }

                paymentMethodId = value;
                OnPropertyChanged("PaymentMethodId");
            }
        }

        /// <summary>
        /// No lower bound: zero or a negative installment count is stored unchanged.
        /// </summary>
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

        public decimal Value
        {
            // A getter has no implicit value parameter, so here value names the field.
            get => value;
            set
            {
                // In the setter the keyword value is the incoming argument and hides the field, so
                // this.value is required. Without it the test would compare the argument with
                // itself, always succeed, and the field would never be set.
                if (this.value == value)
                {
                    return;
                }

                this.value = value;
                OnPropertyChanged("Value");
            }
        }

        public OrderMundiPaggCard Card
        {
            get => card;
            set
            {
                if (object.Equals(card, value))
                {
                    return;
                }

                card = value;
                OnPropertyChanged("Card");
            }
        }
    }
}
