/*
 * Four options; Undefined is zero and is the unset default.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Enum
{
    public enum GiftCategoryEnum
    {
        Undefined,
        Yes,
        No,
        Off
    }
}
