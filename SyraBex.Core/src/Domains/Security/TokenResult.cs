/*
 * Describes an authentication outcome with its token, message, and creation and expiry times.
 */
using System;

namespace SyraBex.Core.Domains.Security
{
    using Newtonsoft.Json;

    public class TokenResult
    {       
        /// <summary>
        /// Newtonsoft.Json leaves this id out of serialized output.
        /// </summary>
        [JsonIgnore]
        public int Idusuario { get; set; }

        public bool Autenticado { get; set; }

        public DateTime DataCriacao { get; set; }

        public DateTime DataExpiracao { get; set; }

        public string Mensagem { get; set; }

        public string Token { get; set; }
    }
}
