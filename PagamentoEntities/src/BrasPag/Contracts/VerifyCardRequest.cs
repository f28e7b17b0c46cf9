/*
 * Card verification request pairing a card with a provider.
 */
using PagamentoEntities.Entities.BrasPag.Contracts;
using PagamentoEntities.Entities.BrasPag.Contracts.Enum;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PagamentoEntities.Entities.BrasPag.Contracts
{

    public class VerifyCardRequest
    {
        public Card Card { get; set; }

        /// <summary>
        /// Newtonsoft StringEnumConverter writes Provider as the member name text instead of its
        /// number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ProviderEnum Provider { get; set; }
    } 

}
