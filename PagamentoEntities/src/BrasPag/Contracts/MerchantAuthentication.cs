/*
 * Merchant credential pair: a Guid identifier and a string key.
 */
using System;

namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    public class MerchantAuthentication
    {
        public Guid MerchantId { get; set; }
        public string MerchantKey { get; set; }
    }
}
