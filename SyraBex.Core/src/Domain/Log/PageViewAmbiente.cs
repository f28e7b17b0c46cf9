/*
 * Records one page view: the user, session, IP, HTTP origin and method, plus the environment it
 * came from.
 */
using SyraBex.Core.Domain;

namespace SyraBex.Core.Domain.Log
{
    /// <summary>
    /// Each member has an explicit value, so stored numbers keep their meaning if members are
    /// reordered.
    /// </summary>
    public enum EnumAmbiente
    {
        GestaoWeb = 0,
        App = 1,
        Web = 2,
        Outros = 3
    }

    public class PageViewAmbiente : BaseDomain
    {
        public int IdUsuario { get; set; }
        public int Sessao { get; set; }
        public string IP { get; set; }
        public string OrigemHttp { get; set; }
        public string Metodo { get; set; }
        public EnumAmbiente Ambiente { get; set; }
        public string Descricao { get; set; }
    }
}
