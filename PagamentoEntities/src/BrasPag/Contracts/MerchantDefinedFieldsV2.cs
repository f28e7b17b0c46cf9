namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    /// <summary>
    /// Numbered merchant field. Id is an int, so an unset Id reads as 0.
    /// </summary>
    public class MerchantDefinedFieldsV2
    {
        /// <summary>
        /// Merchant defined fields Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Merchant defined fields Value
        /// </summary>
        public string Value { get; set; }
    }
}
