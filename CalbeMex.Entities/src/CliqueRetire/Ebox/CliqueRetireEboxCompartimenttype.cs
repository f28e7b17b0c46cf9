/*
 * Describes one compartment type: width, depth and height as floats, type and internalType
 * strings, and a hash key.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire.Ebox
{
    public class CliqueRetireEboxCompartimenttype : BaseDomain
    {
        public float width { get; set; }
        public float depth { get; set; }
        public string type { get; set; }
        public float height { get; set; }
        public string internalType { get; set; }
        public string hashKey { get; set; }
    }
}
