/*
 * Links a nullable order id to gateway identifiers; PaymentId is a string here, while Notification
 * uses a Guid.
 */
namespace PagamentoEntities.Entities.BrasPag
{
    public class OrderBrasPag
    {
        public int? IdPedido { get; set; }
        public string AcquirerTransactionId { get; set; }
        public string ProofOfSale { get; set; }
        public string AuthorizationCode { get; set; }
        public string PaymentId { get; set; }
    }
}
