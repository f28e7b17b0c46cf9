/*
 * Both capture amounts are nullable, so either may be left null.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    public class CaptureRequest
    {
        public int? Amount { get; set; }
        public int? ServiceTaxAmount { get; set; }
    }
}
