/*
 * Two-value enum whose zero member, Default, is what an unset field holds.
 */
namespace PagamentoEntities.Entities.BrasPag
{
    public enum AuthenticationType
    {
        Default,
        External
    }
}
