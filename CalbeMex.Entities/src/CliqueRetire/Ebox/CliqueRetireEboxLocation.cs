using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire.Ebox
{
    /// <summary>
    /// Geographic position of a locker, as the partner sends it.
    /// </summary>
    public class CliqueRetireEboxLocation : BaseDomain
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    /// <summary>
    /// Address of the warehouse that serves the locker.
    /// </summary>
    public class CliqueRetireEboxWarehouse_Location : BaseDomain
    {
        public string address { get; set; }
        public double lat { get; set; }
        public double lng { get; set; }
    }

    /// <summary>
    /// Opening hours of a locker, one entry per day.
    /// </summary>
    public class CliqueRetireEboxWorking_Hours : BaseDomain
    {
        public Sunday sunday { get; set; }
        public Monday monday { get; set; }
        public Tuesday tuesday { get; set; }
        public Wednesday wednesday { get; set; }
        public Thursday thursday { get; set; }
        public Friday friday { get; set; }
        public Saturday saturday { get; set; }
        public Holiday holiday { get; set; }
    }
}
