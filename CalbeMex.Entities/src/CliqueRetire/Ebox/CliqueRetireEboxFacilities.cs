/*
 * Lists a location's amenities, each kept as a string rather than a bool.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire.Ebox
{
    public class CliqueRetireEboxFacilities : BaseDomain
    {
        public string parking { get; set; }
        public string close_to_subway { get; set; }
        public string free_parking { get; set; }
        public string accessibility { get; set; }
        public string air_conditioned { get; set; }
    }
}
