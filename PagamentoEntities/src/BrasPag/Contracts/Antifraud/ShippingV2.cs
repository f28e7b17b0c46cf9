/*
 * Three optional shipping strings, the type of the fraud analysis Shipping property.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Antifraud
{
    public class ShippingV2
    {
        public string Addressee { get; set; }
        public string Method { get; set; }
        public string Phone { get; set; }
    }
}
