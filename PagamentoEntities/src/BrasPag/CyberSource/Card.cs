/*
 * Card data nested in SaleCyberSource; Brand is a plain string here, unlike the enum on the
 * Contracts card type.
 */
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.BrasPag.CyberSource
{
    public class Card
    {

        [JsonProperty("Number")]
        public string Number { get; set; }

        [JsonProperty("Holder")]
        public string Holder { get; set; }

        [JsonProperty("ExpirationDate")]
        public string ExpirationDate { get; set; }

        [JsonProperty("Cvv")]
        public string Cvv { get; set; }

        [JsonProperty("Brand")]
        public string Brand { get; set; }
    }
}
