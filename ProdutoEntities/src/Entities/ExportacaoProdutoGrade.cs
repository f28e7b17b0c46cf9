/*
 * Flat export row of plain auto-properties; prices and stock are nullable so a row can leave them
 * empty, while Variacoes and Imagens are single strings rather than lists.
 */
namespace ProdutoEntities.Entities
{
    public class ExportacaoProdutoGrade
    {
        public string Codigo { get; set; }

        public string Nome { get; set; }

        public string Descricao { get; set; }

        public decimal? Preco { get; set; }

        public decimal? PrecoPromocional { get; set; }

        public float? Estoque { get; set; }

        public string Situacao { get; set; }

        public string Categoria { get; set; }

        public string LabelPromocional { get; set; }

        public string CodigoSKU { get; set; }

        public string Variacoes { get; set; }

        public string Imagens { get; set; }
    }
}
