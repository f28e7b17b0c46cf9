/*
 * Plain auto-property holder of an IdAntiFraude, Provider and Nome strings, and an Ativo flag,
 * with no change notifications.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
    public class Antifraude
    {
        public int IdAntiFraude { get; set; }
        public string Provider { get; set; }
        public string Nome { get; set; }
        public bool Ativo { get; set; }
    }
}
