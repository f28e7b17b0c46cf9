/*
 * The only member is braspag at one; zero maps to no name.
 */
namespace PagamentoEntities.Entities.BrasPag
{
    public enum TypeGateway
    {
        braspag = 1
    }
}
