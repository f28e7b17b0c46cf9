/*
 * Bundles a merchant order id string with a Customer and a Payment.
 */
namespace DomainPayment.Entities.BrasPag.Transaction
{
    public class TransactionPayment
    {
        public string MerchantOrderId { get; set; }
        public Customer Customer { get; set; }
        public Payment Payment { get; set; }
    }
}
