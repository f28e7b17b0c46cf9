/*
 * Billing address of a sale. Each JsonProperty repeats the C# name, pinning the JSON key even if a
 * property is renamed.
 */
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.BrasPag.CyberSource
{
    public class Billing
    {
        [JsonProperty("Street")]
        public string Street { get; set; }

        [JsonProperty("Number")]
        public string Number { get; set; }

        [JsonProperty("Complement")]
        public string Complement { get; set; }

        /// <summary>
        /// Spelled Neighborhood here, while PreOrderAddress uses Neighbourhood, so mapping between
        /// them must be written explicitly.
        /// </summary>
        [JsonProperty("Neighborhood")]
        public string Neighborhood { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        [JsonProperty("State")]
        public string State { get; set; }

        [JsonProperty("Country")]
        public string Country { get; set; }

        [JsonProperty("ZipCode")]
        public string ZipCode { get; set; }
    }
}
