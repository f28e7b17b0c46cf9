/*
 * Product-level counterpart of PriceAndStockAdm: nullable stock and prices with IdProduto and
 * IdExterno, and no Ativo field.
 */
namespace ProdutoEntities.Integration
{
    public class ProductPriceAndStockAdm
    {
        public int? Estoque { get; set; }
        public decimal? Preco { get; set; }
        public decimal? PrecoPromocional { get; set; }
        public int? IdProduto { get; set; }
        public string IdExterno { get; set; }
    }
}
