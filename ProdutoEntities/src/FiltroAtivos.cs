/*
 * Three-way filter codes: 0 inactive only, 1 active only, 2 both.
 */
namespace ProdutoEntities
{
    public enum FiltroAtivos
    {
        Inativos = 0,
        Ativos = 1,
        Todos = 2
    }
}
