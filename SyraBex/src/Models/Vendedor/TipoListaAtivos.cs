/*
 * Filters a seller list by active state; the zero default is ApenasInativos.
 */
namespace SyraBex.Models.Vendedor
{
	public enum TipoListaAtivos
	{
		ApenasInativos,
		ApenasAtivos,
		Todos
	}
}
