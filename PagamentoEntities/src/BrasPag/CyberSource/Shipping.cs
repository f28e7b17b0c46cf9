/*
 * Delivery address plus recipient name, phone and shipping method. The address keys match
 * Billing's one for one, so the same address values can be written to both.
 */
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.BrasPag.CyberSource
{
    public class Shipping
    {

        [JsonProperty("Street")]
        public string Street { get; set; }

        [JsonProperty("Number")]
        public string Number { get; set; }

        [JsonProperty("Complement")]
        public string Complement { get; set; }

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

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("LastName")]
        public string LastName { get; set; }

        [JsonProperty("ShippingMethod")]
        public string ShippingMethod { get; set; }

        [JsonProperty("Phone")]
        public string Phone { get; set; }
    }
}
