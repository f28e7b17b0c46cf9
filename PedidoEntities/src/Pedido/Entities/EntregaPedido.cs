/*
 * Holds an order's delivery value and address fields as auto-properties; unlike the BaseDomain
 * classes, setting them performs no comparison and raises no notification.
 */
namespace Pedido.Entities
{
    public class EntregaPedido
    {
        public decimal Valor { get; set; }

        public string Cep { get; set; }

        public string Endereco { get; set; }

        public string Numero { get; set; }        

        public string Bairro { get; set; }

        public string Complemento { get; set; }
        
        public string Cidade { get; set; }

        public string Estado { get; set; }
    }
}
