namespace DomainPayment.Entities.BrasPag.Transaction
{
    /// <summary>
    /// The payment of a transaction request: the gateway's PaymentV2.
    /// </summary>
    public class Payment : PagamentoEntities.Entities.BrasPag.Contracts.PaymentV2
    {
    }
}
