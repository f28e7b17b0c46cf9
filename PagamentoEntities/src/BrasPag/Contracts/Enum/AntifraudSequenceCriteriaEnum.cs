/*
 * Two criteria; OnSuccess is zero, so it is the default.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Enum
{
    public enum AntifraudSequenceCriteriaEnum
    {
        OnSuccess,
        Always
    }
}
