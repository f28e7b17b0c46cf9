/*
 * Two orderings; AnalyseFirst is zero, so it is the default.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Enum
{
    public enum AntifraudSequenceEnum
    {
        AnalyseFirst,
        AuthorizeFirst
    }
}
