/*
 * Plain auto-property holder of an IdBandeira, a Nome and a Status flag.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
    public class BandeiraPagamento
    {
        public int IdBandeira { get; set; }
        public string Nome { get; set; }
        public bool Status { get; set; }
    }
}
