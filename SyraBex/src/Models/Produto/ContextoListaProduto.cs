/*
 * Contexts a product list can appear in; Nenhum is the zero default.
 */
namespace SyraBex.Models.Produto
{
    public enum ContextoListaProduto
    {
        Nenhum,
        Gestao,
        Adicao,
        Selecao
    }
}
