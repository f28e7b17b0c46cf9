/*
 * Holds an optional integer Amount; null means no amount is given.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    public class VoidRequest
    {
        public int? Amount { get; set; }
    }
}
