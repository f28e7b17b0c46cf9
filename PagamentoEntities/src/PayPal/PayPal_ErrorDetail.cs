/*
 * Describes one error detail by field, value, location, issue and description, all as plain
 * auto-properties.
 */
namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_ErrorDetail
    {
        public string field { get; set; }
        public string value { get; set; }
        public string location { get; set; }
        public string issue { get; set; }
        public string description { get; set; }
    }
}
