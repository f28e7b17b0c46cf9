/*
 * ByMerchant is zero, so an unset value means ByMerchant.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Enum
{
    public enum InterestTypeEnum
    {
        ByMerchant,
        ByIssuer
    }
}
