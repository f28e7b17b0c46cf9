/*
 * Access-level flags stored in a single integer. Each base member is a distinct power of two, and
 * its Description gives display text. Usuario.Permissoes splits a stored sum back into members by
 * repeatedly taking the largest value that does not exceed the remainder.
 */
using System.ComponentModel;

namespace SyraBex.Core.Domains.Security
{
    /// <summary>
    /// For example, 40 splits into ProdutoCategoria (32) and then ProdutoPreco (8). Reusing a bit,
    /// or adding a value that is not a power of two, would make that split return the wrong
    /// members.
    /// </summary>
    public enum NivelAcessoUsuario
    {
        /// <summary>
        /// Total and Nenhum are ordinary bits here, so any odd stored sum includes Total.
        /// </summary>
        [Description("Total")]
        Total = 1,
        [Description("Nenhum")]
        Nenhum = 2,
        [Description("Produto - Editar nome")]
        ProdutoNome = 4,
        [Description("Produto - Editar preço")]
        ProdutoPreco = 8,
        [Description("Produto - Editar descrição")]
        ProdutoDescricao = 16,
        [Description("Produto - Editar categoria")]
        ProdutoCategoria = 32,
        [Description("Produto - Editar status")]
        ProdutoAtivo = 64,
        [Description("Produto - Editar imagens")]
        ProdutoImagens = 128,
        [Description("Produto - Cadastrar")]
        ProdutoInsert = 256,
        [Description("Definir retirar loja")]
        PedidoRetirarLoja = 512,
        [Description("Definir valor frete")]
        PedidoAceitarFrete = 1024,
        [Description("Produto - Habilitar edição")]
        ProdutoUpdate = 2048,
        [Description("Produto - Excluir")]
        ProdutoDelete = 4096,
        [Description("Menu - Catálogo de Produtos")]
        MenuCatalogoProduto = 8192,
        [Description("Estoque - Alterar")]
        ProdutoEstoque = 16384,
        [Description("Consultar")]
        Consultar = 32768,
        [Description("Gerenciar Produtos")]
        GerenciarProdutos = 65536,
        [Description("Produtos próprios - Manter")]
        ManterProdutoProprio = 131072,
        [Description("Pedidos da loja - Manter")]
        ManterPedidoLoja = 262144,
        [Description("Pedidos próprios - Manter")]
        ManterPedidoProprio = 524288,
        [Description("Cliente")]
        Cliente = 1048576,
        [Description("Vendedor")]
        Vendedor = 2097152,
        [Description("Vendedor Master")]
        VendedorMaster = 4194304,
        [Description("BackOffice Vendedor")]
        BOVendedor = 8388608,
        [Description("SAC")]
        SAC = 16777216,
        /// <summary>
        /// The highest bit is 2^25; a new base member would take 67108864, and the sum of all bits
        /// still fits in an int.
        /// </summary>
        [Description("Suporte")]
        SUPORTE = 33554432,

        // Names the app uses for the flags above (same values, so the decomposition is unchanged).
        Administrador = Total,
        ADMINISTRADOR = Total,
        Admin = Total,
        /// <summary>
        /// The aliases also appear in Enum.GetValues, and ToString on a shared value may return
        /// either name.
        /// </summary>
        AplicativoVendedorMenuRetirarNaLoja = PedidoRetirarLoja,
        AplicativoVendedorMenuAceitarFrete = PedidoAceitarFrete,
        AplicativoVendedorMenuCatalogoProdutos = MenuCatalogoProduto,
        CatalogoProdutos = MenuCatalogoProduto,
        Produtos = GerenciarProdutos,
        ModuloProduto = GerenciarProdutos,
        ManterProdutoLoja = GerenciarProdutos,
    }
}
