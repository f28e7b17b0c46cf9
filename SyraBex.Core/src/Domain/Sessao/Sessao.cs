/*
 * Data object that links a session id to a seller user id and an IP address.
 */
using SyraBex.Core.Domain;

namespace SyraBex.Core.Domain.Sessao
{
    public class Sessao : BaseDomain
    {
        public int IdSessao { get; set; }
        public int IdVendedorUsuario { get; set; }
        public string IP { get; set; }
    }
}
