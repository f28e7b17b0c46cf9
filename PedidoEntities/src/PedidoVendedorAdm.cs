/*
 * Plain auto-property holder for an order seller's id, contact data and external id, with no
 * change notification.
 */
namespace PedidoEntities
{
    public class PedidoVendedorAdm
    {
        public int IdVendedorUsuario { get; set; }
        
        public string Nome { get; set; }
        
        public string Telefone { get; set; }
        
        public string Email { get; set; }

        public string IdExterno { get; set; }
    }
}
