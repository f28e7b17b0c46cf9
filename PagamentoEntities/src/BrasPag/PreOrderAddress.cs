/*
 * A base address with PreOrderAddressBilling and PreOrderAddressDefault deriving from it. The two
 * subclasses add no members and exist as distinct types, so PedidoCompletoBrasPag can hold one of
 * each.
 */
namespace PagamentoEntities.Entities.BrasPag
{
    public class PreOrderAddress
    {
        public string Street { get; set; }
        public string Number { get; set; }
        public string Complement { get; set; }
        public string Neighbourhood { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string UF { get; set; }
        public string Country { get; set; }
    }

    public class PreOrderAddressBilling : PreOrderAddress
    {

    }

    public class PreOrderAddressDefault : PreOrderAddress
    {

    }
}
