using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire
{
    /// <summary>
    /// A pickup locker (e-Box) of the network, with the price charged for using it.
    /// </summary>
    public class CliqueRetireEbox : BaseDomain
    {
        public int IdCliqueRetireEbox { get; set; }
        public string Nome { get; set; }
        public string Codigo { get; set; }
        public decimal Valor { get; set; }
    }
}
