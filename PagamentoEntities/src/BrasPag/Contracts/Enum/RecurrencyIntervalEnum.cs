/*
 * Starts at one, so a zero value matches no named interval.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts.Enum
{
    public enum RecurrencyIntervalEnum
    {
        Monthly = 1,
        Bimonthly = 2,
        Quarterly = 3,
        SemiAnnual = 4,
        Annual = 5
    }
}
