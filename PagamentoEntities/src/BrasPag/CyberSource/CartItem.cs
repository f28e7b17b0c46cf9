/*
 * One cart line of a sale. ProductName, Category, UnitPrice, Sku, Quantity and Risk are written to
 * JSON even when null or zero, whereas the fields from AddressRiskVerify onward are marked to be
 * ignored when null.
 */
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.BrasPag.CyberSource
{
    public class CartItem
    {
        [JsonProperty("ProductName")]
        public string ProductName { get; set; }

        [JsonProperty("Category")]
        public string Category { get; set; }

        /// <summary>
        /// UnitPrice and Quantity are non-nullable ints, so an unset item serializes them as 0
        /// rather than omitting them.
        /// </summary>
        [JsonProperty("UnitPrice")]
        public int UnitPrice { get; set; }

        [JsonProperty("Sku")]
        public string Sku { get; set; }

        [JsonProperty("Quantity")]
        public int Quantity { get; set; }

        [JsonProperty("Risk")]
        public string Risk { get; set; }

        /// <summary>
        /// NullValueHandling.Ignore makes the JSON serializer drop this key entirely when the value
        /// is null instead of writing null; the same holds for every hedge field and MerchantItemId
        /// below.
        /// </summary>
        [JsonProperty("AddressRiskVerify", NullValueHandling = NullValueHandling.Ignore)]
        public string AddressRiskVerify { get; set; }

        [JsonProperty("HostHedge", NullValueHandling = NullValueHandling.Ignore)]
        public string HostHedge { get; set; }

        [JsonProperty("NonSensicalHedge", NullValueHandling = NullValueHandling.Ignore)]
        public string NonSensicalHedge { get; set; }

        [JsonProperty("ObscenitiesHedge", NullValueHandling = NullValueHandling.Ignore)]
        public string ObscenitiesHedge { get; set; }

        [JsonProperty("TimeHedge", NullValueHandling = NullValueHandling.Ignore)]
        public string TimeHedge { get; set; }

        [JsonProperty("PhoneHedge", NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneHedge { get; set; }

        [JsonProperty("VelocityHedge", NullValueHandling = NullValueHandling.Ignore)]
        public string VelocityHedge { get; set; }

        [JsonProperty("MerchantItemId", NullValueHandling = NullValueHandling.Ignore)]
        public string MerchantItemId { get; set; }

    }
}
