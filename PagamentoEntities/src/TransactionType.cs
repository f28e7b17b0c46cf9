namespace PagamentoEntities.Entities
{
    /// <summary>
    /// Representa o tipo de pagamento para o template
    /// </summary>
    public enum TransactionType
    {
        /// <summary>
        /// CreditCard is zero, so an unset value reads as CreditCard.
        /// </summary>
        CreditCard,
        Boleto
    }
}
