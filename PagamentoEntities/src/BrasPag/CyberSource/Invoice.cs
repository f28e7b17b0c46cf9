/*
 * Invoice flags and tender; the JSON key is ReturnsAccept, not CartV2's ReturnsAccepted.
 */
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.BrasPag.CyberSource
{
    public class Invoice
    {
        [JsonProperty("IsGift")]
        public bool IsGift { get; set; }

        [JsonProperty("ReturnsAccept")]
        public bool ReturnsAccept { get; set; }

        [JsonProperty("Tender")]
        public string Tender { get; set; }
    }
}
