/*
 * Holds an Id and a name for one freight type entry.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.TipoFretes
{
    public class TipoFrete : BaseDomain
    {
        public int Id { get; set; }
        public string Nome { get; set; }
    }
}
