/*
 * One link attached to an error, with plain href, rel and encType properties.
 */
namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_ErrorLink
    {
        public string href { get; set; }
        public string rel { get; set; }
        public string encType { get; set; }
    }
}
