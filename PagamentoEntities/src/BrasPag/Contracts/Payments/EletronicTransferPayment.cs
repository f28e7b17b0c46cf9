/*
 * PaymentV2 subtype whose constructor sets Type to EletronicTransfer and which adds a Url.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Payments
{
    public class EletronicTransferPayment : PaymentV2
    {
        public EletronicTransferPayment()
        {
            Type = "EletronicTransfer";
        }

        public string Url { get; set; }
    }
}
