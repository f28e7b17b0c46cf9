/*
 * Plain auto-property holder for an order owner's ids and contact data, with no validation or
 * change notification.
 */
namespace PedidoEntities
{
    public class PedidoProprietarioAdm
    {
        public int IdUsuario { get; set; }

        public string IdExterno { get; set; }

        public string Nome { get; set; }

        public string Telefone { get; set; }

        public string Email { get; set; }
    }
}
