/*
 * Plain auto-property holder pairing an order id and a seller-user id with the owner's name, trade
 * name and email.
 */
using ProdutoEntities;

namespace PedidoEntities
{
    public class RelatorioPedidoRetornoProcedure
    {
        public int IdPedido { get; set; }
        public int IdVendedorUsuario { get; set; }
        public string NomeProprietario { get; set; }
        public string NomeComercialProprietario { get; set; }
        public string EmailProprietario { get; set; }   
    }
}
