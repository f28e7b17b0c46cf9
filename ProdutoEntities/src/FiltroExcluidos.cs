/*
 * Three-way filter codes: 0 not deleted, 1 deleted, 2 both.
 */
namespace ProdutoEntities
{
    public enum FiltroExcluidos
    {
        NaoExcluidos = 0,
        Excluidos = 1,
        Todos = 2
    }
}
