/*
 * Data holder whose four ids are all nullable, so any of them may be absent.
 */
namespace ConfiguracaoEntities.Entities.BI
{
    public class BICompartilhamentoHistorico
    {
        public int? IdVendedorUsuario { get; set; }
        public int? IdCatalogo { get; set; }
        public int? IdProduto { get; set; }
        public int? IdPedido { get; set; }
    }
}
