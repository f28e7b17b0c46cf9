namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    /// <summary>
    /// Product line with an integer UnitPrice.
    /// </summary>
    public class ItemsProdutoBrasPag
    {
        /// <summary>
        /// Product name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Quantity of this product.
        /// </summary>
        public int Quantity { get; set; }
        /// <summary>
        /// Stock Keeping Unit (SKU) is a unique identifier for this product.
        /// </summary>
        public string Sku { get; set; }
        /// <summary>
        /// Item unit price.
        /// </summary>
        public int UnitPrice { get; set; }
    }
}
