/*
 * Holds an error with a name, message, debug id and lists of field details and links, as plain
 * auto-properties that raise no change notifications.
 */
using System.Collections.Generic;

namespace PagamentoEntities.Entities.PayPal

{
    public class PayPal_Error
    {
        public string name { get; set; }
        public string message { get; set; }
        public string debug_id { get; set; }
        public List<PayPal_ErrorDetail> details { get; set; }
        public List<PayPal_ErrorLink> links { get; set; }
    }
}
