/*
 * Key and value pair; SaleCyberSource carries a list of these.
 */
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.BrasPag.CyberSource
{
    public class MerchantDefinedData
    {
        [JsonProperty("Key")]
        public string Key { get; set; }

        [JsonProperty("Value")]
        public string Value { get; set; }
    }
}
