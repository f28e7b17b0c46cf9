/*
 * One product line: ids, quantity, three optional prices, and IdShipping, the same key
 * RecurrentOrderShipping carries.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.RecurrentOrder
{
    public class RecurrentOrderProducts
    {
        public int IdProduct { get; set; }
        public int IdSku { get; set; }
        public int Quantity { get; set; }
        public decimal? PriceProduct { get; set; }
        public decimal? PricePromotion { get; set; }
        public decimal? PriceTotalProduct { get; set; }
        public int IdShipping { get; set; }
    }
}
