namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    /// <summary>
    /// Free name and value pair attached to a request.
    /// </summary>
    public class ExtraData
    {
        /// <summary>
        /// Name of ExtraData
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Value of ExtraData
        /// </summary>
        public string Value { get; set; }
    }
}
