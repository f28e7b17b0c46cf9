/*
 * Buyer identity and browser data for a sale, each property pinned to a JSON key by attribute.
 */
using Newtonsoft.Json;
using System;

namespace PagamentoEntities.Entities.BrasPag.CyberSource
{
    public class Customer
    {
        [JsonProperty("MerchantCustomerId")]
        public string MerchantCustomerId { get; set; }

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("LastName")]
        public string LastName { get; set; }

        /// <summary>
        /// BirthDate is a non-nullable DateTime, so when never set it holds DateTime.MinValue and
        /// is serialized as that, not omitted.
        /// </summary>
        [JsonProperty("BirthDate")]
        public DateTime BirthDate { get; set; }

        [JsonProperty("Email")]
        public string Email { get; set; }

        [JsonProperty("Phone")]
        public string Phone { get; set; }

        [JsonProperty("Ip")]
        public string Ip { get; set; }

        [JsonProperty("BrowserHostName")]
        public string BrowserHostName { get; set; }

        /// <summary>
        /// Defaults to false when not assigned, which is indistinguishable from a customer who
        /// declined cookies.
        /// </summary>
        [JsonProperty("BrowserCookiesAccepted")]
        public bool BrowserCookiesAccepted { get; set; }

        [JsonProperty("BrowserEmail")]
        public string BrowserEmail { get; set; }

        [JsonProperty("BrowserType")]
        public string BrowserType { get; set; }

        [JsonProperty("BrowserFingerprint")]
        public string BrowserFingerprint { get; set; }
    }
}
