/*
 * Card verification result on top of BaseResponseV2: a byte status and the provider's return code
 * and message.
 */
using PagamentoEntities.Entities.BrasPag.Contracts;
using Newtonsoft.Json;

namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    public class VerifyCardResponse : BaseResponseV2
    {
        /// <summary>
        /// Explicit JSON names equal to the property names.
        /// </summary>
        [JsonProperty(PropertyName = "Status")]
        public byte Status { get; set; }

        [JsonProperty(PropertyName = "ProviderReturnCode")]
        public string ProviderReturnCode { get; set; }

        [JsonProperty(PropertyName = "ProviderReturnMessage")]
        public string ProviderReturnMessage { get; set; }
    }
}
