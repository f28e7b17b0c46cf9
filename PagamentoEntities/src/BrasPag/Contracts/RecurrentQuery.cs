/*
 * Query result extending BaseResponseV2 with the customer and the recurrent payment model.
 */
using PagamentoEntities.Entities.BrasPag.Contracts;

namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    public class RecurrentQuery : BaseResponseV2
    {
        public CustomerV2 Customer { get; set; }

        public RecurrentPaymentQueryModel RecurrentPayment { get; set; }
    }
}
