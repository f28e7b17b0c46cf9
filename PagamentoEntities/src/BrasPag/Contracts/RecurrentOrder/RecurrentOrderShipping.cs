/*
 * Shipping id and an optional decimal value, null when not given.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.RecurrentOrder
{
    public class RecurrentOrderShipping
    {
        public int IdShipping { get; set; }
        public decimal? ShippingValue { get; set; }
    }
}
