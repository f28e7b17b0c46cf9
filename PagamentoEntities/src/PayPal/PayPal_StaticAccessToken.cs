/*
 * One static list shared by all callers in the app domain; null until assigned.
 */
using System.Collections.Generic;

namespace PagamentoEntities.Entities.PayPal
{
    public static class PayPal_StaticAccessToken
    {
        public static List<PayPal_StaticAccessTokenItem> items { get; set; }
    }
}
