/*
 * A sale with order id, customer, payment, recurrent payment, cart and merchant fields; it
 * inherits HTTP status and errors and also nests a separate BaseResponse.
 */
using System.Collections.Generic;

namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    [System.Serializable]
    public class Sale : BaseResponseV2
    {
        public string MerchantOrderId { get; set; }
        public CustomerV2 Customer { get; set; }
        public PaymentV2 Payment { get; set; }
        public RecurrentPaymentQueryModel RecurrentPayment { get; set; }
        public BaseResponseV2 BaseResponse { get; set; }
        public CartV2 Cart { get; set; }
        public List<MerchantDefinedFieldsV2> MerchantDefinedFields { get; set; }
    }
}
