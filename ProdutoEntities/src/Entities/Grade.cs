using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    /// <summary>
    /// One grade (SKU) of a product: its own price, promotional price, stock and status.
    /// </summary>
    public class Grade : BaseDomain
    {
        public int IdGrade { get; set; }
        public int IdProduto { get; set; }
        public int? Estoque { get; set; }
        public decimal? Preco { get; set; }
        public decimal? PrecoPromocional { get; set; }
        public string LabelPromocional { get; set; }
        public bool? Ativo { get; set; }
    }
}
