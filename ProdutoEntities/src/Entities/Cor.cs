/*
 * Cor carries only what CorBase declares, under its own type name.
 */
namespace ProdutoEntities.Entities
{
    public class Cor : CorBase
    {
    }
}
