/*
 * Carries one order line as plain auto-properties without change notification; PrecoTotal is
 * stored as assigned, not computed from Quantidade and PrecoUnitario.
 */
namespace PedidoEntities
{
    public class PedidoItemAdm
    {
        public int Quantidade { get; set; }

        public decimal PrecoUnitario { get; set; }

        public decimal PrecoTotal { get; set; }

        public int IdProduto { get; set; }

        public int? IdGrade { get; set; }

        public string IdExternoGrade { get; set; }

        public string IdExternoProduto { get; set; }

        public string Nome { get; set; }
    }
}
