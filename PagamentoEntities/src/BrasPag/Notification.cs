/*
 * Carries a recurrent payment Guid, a payment Guid and a change type string.
 */
using System;

namespace PagamentoEntities.Entities.BrasPag
{
    public class Notification
    {
        public Guid RecurrentPaymentId { get; set; }
        public Guid PaymentId { get; set; }
        public string ChangeType { get; set; }
    }
}
