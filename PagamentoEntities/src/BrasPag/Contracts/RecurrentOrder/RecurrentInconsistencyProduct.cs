/*
 * Product line tied to an inconsistency by IdOrderRecurrentInconsistency; IdSku is nullable,
 * Quantity is not.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.RecurrentOrder
{
    public class RecurrentInconsistencyProduct
    {
        public int IdOrderRecurrentInconsistency { get; set; }
        public int IdProduct { get; set; }
        public int? IdSku { get; set; }
        public int Quantity { get; set; }
    }
}
