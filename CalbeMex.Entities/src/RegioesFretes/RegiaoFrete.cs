/*
 * Holds an Id and a name for one freight region entry.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.RegioesFretes
{
    public class RegiaoFrete : BaseDomain
    {
        public int Id { get; set; }
        public string Nome { get; set; }
    }
}
