/*
 * Data for placing a recurrent order: customer, address, session, payment brand, optional
 * installment id, number, value and total, a mobile flag, metadata and optional seller and
 * delivery fields.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.RecurrentOrder
{
    public class RecurrentOrder
    {
        public int IdCustomer { get; set; }
        public int IdAddress { get; set; }
        public string SessionID { get; set; }
        public string Message { get; set; }
        public int IdPaymentBrand { get; set; }
        public int? IdInstallment { get; set; }
        public int? NumberInstallment { get; set; }
        public decimal? ValueInstallment { get; set; }
        public decimal? ValueTotalInstallment { get; set; }
        public bool Mobile { get; set; }
        public string MetaData { get; set; }
        public int? IdSeller { get; set; }
        public int? DeliveryTime { get; set; }
        /// <summary>
        /// Nullable flag, so null is distinct from false.
        /// </summary>
        public bool? UsefulDay { get; set; }
    }
}
