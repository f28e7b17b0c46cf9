using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    /// <summary>
    /// Amount of a transaction; both fields stay text as PayPal sends them.
    /// </summary>
    public class PayPal_Transaction_Amount : BaseDomain
    {
        public string currency_code { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Fee charged on a sale.
    /// </summary>
    public class PayPal_Transaction_Fee : BaseDomain
    {
        public string currency { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// A webhook registered at PayPal, with the events it listens to.
    /// </summary>
    public class PayPal_WebHook : BaseDomain
    {
        public string id { get; set; }
        public string url { get; set; }
        public System.Collections.Generic.List<PayPal_Event_Types> event_types { get; set; }
    }
}
