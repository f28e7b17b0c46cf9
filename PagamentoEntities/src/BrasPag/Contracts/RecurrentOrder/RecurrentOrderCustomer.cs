/*
 * Customer id, address id and CEP string for a recurrent order.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.RecurrentOrder
{
    public class RecurrentOrderCustomer
    {
        public int IdCustomer { get; set; }
        public int IdAddress { get; set; }
        public string CEP { get; set; }
    }
}
