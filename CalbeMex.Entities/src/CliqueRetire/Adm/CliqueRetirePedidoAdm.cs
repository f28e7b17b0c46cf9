/*
 * Carries three plain strings: an app id, an app key and an order number.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire.Adm
{
    public class CliqueRetirePedidoAdm : BaseDomain
    {
        public string appId { get; set; }
        public string appKey { get; set; }
        public string orderNo { get; set; }
    }
}
