/*
 * Plain holder of the Produto, Pedido and Catalogo strings, with no change notification.
 */
namespace UsuarioEntities
{
    public class UsuarioTextoCompartilhamento
    {
        public string Produto { get; set; }
        public string Pedido { get; set; }
        public string Catalogo { get; set; }
    }
}
