/*
 * Five levels numbered from zero, Undefined, up to Off at four.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Enum
{
    public enum HedgeEnum
    {
        Undefined,
        Low,
        Normal,
        High,
        Off
    }
}
