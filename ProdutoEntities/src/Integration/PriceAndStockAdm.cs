/*
 * Carries one grade's stock, price, promotional price and active state, together with IdGrade and
 * IdExterno; every field is nullable.
 */
namespace ProdutoEntities.Integration
{
    public class PriceAndStockAdm
    {
        public int? Estoque { get; set; }
        public decimal? Preco { get; set; }
        public decimal? PrecoPromocional { get; set; }
        public int? IdGrade { get; set; }
        public string IdExterno { get; set; }
        public bool? Ativo { get; set; }
    }
}
