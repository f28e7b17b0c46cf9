using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    /// <summary>
    /// Shipping mode chosen for a freight: id, name, delivery time, carrier, mode and hub.
    /// </summary>
    public class FreteDetalhe : BaseDomain
    {
        public int IdShippingMode { get; set; }
        public string Name { get; set; }
        public string DeliveryTime { get; set; }
        public string Carrier { get; set; }
        public string Mode { get; set; }
        public int hub { get; set; }
    }
}
