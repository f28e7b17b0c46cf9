/*
 * Plain carrier of optional price, stock and promotional data; its auto-properties raise no change
 * notifications.
 */
namespace ProdutoEntities.Entities
{
    public class UpdatePriceAndStock
    {
        public decimal? Price { get; set; }
        public int? Stock { get; set; }
        public decimal? PromotionalPrice { get; set; }
        public string PromotionalLabel { get; set; }
    }
}
