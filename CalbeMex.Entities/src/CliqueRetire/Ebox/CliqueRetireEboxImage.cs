/*
 * Pairs an image description with its URL string.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire.Ebox
{
    public class CliqueRetireEboxImage : BaseDomain
    {
        public string description { get; set; }
        public string url { get; set; }
    }
}
