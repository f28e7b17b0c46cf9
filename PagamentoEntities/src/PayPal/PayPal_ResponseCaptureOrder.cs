/*
 * Carries a capture status flag, order and error, without change notification.
 */
namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_ResponseCaptureOrder
    {
        public bool status { get; set; }
        public PayPal_Order order { get; set; }
        public PayPal_Error error { get; set; }
    }
}
