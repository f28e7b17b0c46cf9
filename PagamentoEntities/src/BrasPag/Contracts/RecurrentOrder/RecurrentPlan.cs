/*
 * Four integer ids tying a recurrent customer and order to payment brand and installments.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.RecurrentOrder
{
    public class RecurrentPlan
    {
        public int IdRecurrentCustomer { get; set; }
        public int IdPaymentBrand { get; set; }
        public int IdInstallments { get; set; }
        public int IdRecurrentCustomerOrder { get; set; }
    }
}
