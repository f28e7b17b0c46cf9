namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    /// <summary>
    /// Base of the gateway payments; Type tells which kind of payment the JSON holds.
    /// </summary>
    public class PaymentV2
    {
        public string Type { get; set; }
    }

    /// <summary>
    /// Payer of a sale or of a recurrence.
    /// </summary>
    public class CustomerV2
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Recurrence of a sale, with the transactions already made for it.
    /// </summary>
    public class RecurrentPaymentQueryModel
    {
        public System.Collections.Generic.List<RecurrentTransaction> RecurrentTransactions { get; set; }
    }
}
