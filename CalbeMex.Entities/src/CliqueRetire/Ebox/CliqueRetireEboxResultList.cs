/*
 * Models one ebox entry with nested objects for instructions, images, location, facilities,
 * compartment types and working hours. Beside it are eight small classes, each holding start and
 * end strings for one weekday or for holidays.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire.Ebox
{
    /// <summary>
    /// The day classes share the same two strings, but each is a separate type deriving only from
    /// BaseDomain, so an instance of one cannot be assigned to another.
    /// </summary>
    public class Sunday : BaseDomain
    {
        public string start { get; set; }
        public string end { get; set; }
    }

    public class Saturday : BaseDomain
    {
        public string start { get; set; }
        public string end { get; set; }
    }

    public class Tuesday : BaseDomain
    {
        public string start { get; set; }
        public string end { get; set; }
    }

    public class Wednesday : BaseDomain
    {
        public string start { get; set; }
        public string end { get; set; }
    }

    public class Thursday : BaseDomain
    {
        public string start { get; set; }
        public string end { get; set; }
    }

    public class Friday : BaseDomain
    {
        public string start { get; set; }
        public string end { get; set; }
    }

    public class Holiday : BaseDomain
    {
        public string start { get; set; }
        public string end { get; set; }
    }

    public class Monday : BaseDomain
    {
        public string start { get; set; }
        public string end { get; set; }
    }

    public class CliqueRetireEboxResultList : BaseDomain
    {
        public CliqueRetireEboxInstructions instructions { get; set; }
        /// <summary>
        /// images, compartimentType and tags are arrays with no initializer, so each is null until
        /// set.
        /// </summary>
        public CliqueRetireEboxImage[] images { get; set; }
        public string orderNo { get; set; }
        public CliqueRetireEboxWarehouse_Location warehouse_location { get; set; }
        public string external_id { get; set; }

        /// <summary>
        /// operator is a C# keyword, so the property is named _operator, and this attribute maps it
        /// to the JSON key "operator" when Newtonsoft.Json reads or writes it.
        /// </summary>
        [JsonProperty("operator")]
        public string _operator { get; set; }
        public CliqueRetireEboxCompartimenttype[] compartimentType { get; set; }
        public string[] tags { get; set; }
        public CliqueRetireEboxWorking_Hours working_hours { get; set; }
        public string name { get; set; }
        public CliqueRetireEboxLocation location { get; set; }
        public CliqueRetireEboxFacilities facilities { get; set; }
        public string group { get; set; }
        public string type { get; set; }
    }
}
