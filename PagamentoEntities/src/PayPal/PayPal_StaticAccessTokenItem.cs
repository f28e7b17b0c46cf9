/*
 * Pairs an IdVendedorUsuario number with a PayPal_AccessToken, without change notification.
 */
namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_StaticAccessTokenItem
    {
        public int IdVendedorUsuario { get; set; }
        public PayPal_AccessToken access_token { get; set; }
    }
}
