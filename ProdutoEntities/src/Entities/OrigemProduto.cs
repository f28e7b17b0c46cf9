/*
 * Two product origins with explicit values, ProdutosDaLoja 1 and MeusProdutos 2.
 */
namespace ProdutoEntities.Entities
{
    public enum OrigemProduto
    {
        MeusProdutos = 2,
        ProdutosDaLoja = 1
    }
}
