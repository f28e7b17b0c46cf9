/*
 * Same values as the Entities OrigemProduto: ProdutosDaLoja 1, MeusProdutos 2.
 */
namespace ProdutoEntities.ViewModelApp
{
    public enum OrigemProduto
    {
        MeusProdutos = 2,
        ProdutosDaLoja = 1
    }
}
