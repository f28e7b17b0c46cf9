/*
 * Holds three provider identifier strings, each null until a caller sets it.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Antifraud
{
   
    public class Fingerprint
    {
        public string ProviderOrgId { get; set; }
        public string ProviderMerchantId { get; set; }
        public string ProviderIdentifier { get; set; }
    }

}
