/*
 * Bundles a success response, the user record and the token result into one object.
 */
namespace SyraBex.Core.Domains.Security
{
    public class UsuarioToken
    {
        public SucessoResponse SucessoResponse { get; set; }
        public Usuario Usuario { get; set; }
        public TokenResult Token { get; set; }
    }
}
