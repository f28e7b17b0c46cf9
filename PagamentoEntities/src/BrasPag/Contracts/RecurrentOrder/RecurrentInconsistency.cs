/*
 * One recorded inconsistency for a recurrent customer order, with a message and nullable product,
 * order and shipping flags, null meaning unset.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.RecurrentOrder
{
    public class RecurrentInconsistency
    {
        public int IdRecurrentCustomer { get; set; }
        public int IdRecurrentCustomerOrder { get; set; }
        public string Message { get; set; }
        public bool? InconsistencyProduct { get; set; }
        public bool? InconsistencyOrder { get; set; }
        public bool? InconsistencyShipping { get; set; }
        public int IdOrderRecurrentInconsistency { get; set; }
    }
}
