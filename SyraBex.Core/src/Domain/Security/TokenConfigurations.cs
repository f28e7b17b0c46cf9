/*
 * Holds the token settings: audience, issuer, a number of seconds and a key.
 */
using Newtonsoft.Json;

namespace SyraBex.Core.Domain.Security
{ 
    public class TokenConfigurations
    {
        public string Audience { get; set; }

        public string Issuer { get; set; }

        public int Seconds { get; set; }

        public string Key { get; set; }
    }
}
