/*
 * Mirrors the OrigemProduto values: ProdutosDaLoja is 1 and MeusProdutos is 2.
 */
namespace ProdutoEntities.ViewModelApp
{
    public enum OrigemProdutoGrade
    {
        MeusProdutos = 2,
        ProdutosDaLoja = 1
    }
}
