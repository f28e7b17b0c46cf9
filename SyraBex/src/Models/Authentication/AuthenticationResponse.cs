/*
 * Carries the outcome of an authentication call: a success flag, the HTTP status, a message and
 * the user token.
 */
using System.Net;
using SyraBex.Core.Domains.Security;

namespace SyraBex.Models.Authentication
{
    public class AuthenticationResponse
    {
        public bool Success { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public string Message { get; set; }
        public UsuarioToken UserToken { get; set; }
    }
}
