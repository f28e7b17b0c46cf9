/*
 * Holds an address as seven string auto-properties; unlike the BaseDomain entities, setting one
 * raises no change notification.
 */
namespace PedidoEntities
{
    public class PedidoEnderecoAdm
    {
        public string CEP { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Complemento { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
    }
}
