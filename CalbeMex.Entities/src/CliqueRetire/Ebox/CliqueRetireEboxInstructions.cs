/*
 * Holds the pickup and receipt instruction texts as two strings.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire.Ebox
{
    public class CliqueRetireEboxInstructions : BaseDomain
    {
        public string pickup { get; set; }
        public string receipt { get; set; }
    }
}
