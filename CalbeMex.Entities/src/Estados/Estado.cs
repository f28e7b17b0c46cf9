/*
 * Holds a state record: an Id, a name, and start and end CEP strings, the same shape as Cidade.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.Estados
{
    public class Estado : BaseDomain
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string CEPInicio { get; set; }
        public string CEPFim { get; set; }
    }
}
