/*
 * Permission codes spaced by 10, from GestaoWeb = 10 to GestaoPoliticaCheckout = 170; there is no
 * zero member, so default(EnumPermissaoUsuario) matches none of them.
 */
namespace UsuarioEntities.Enum
{
    public enum EnumPermissaoUsuario
    {
        GestaoWeb = 10,
        GestaoProprietario = 20,
        GestaoVendedor = 30,
        GestaoProdutos = 40,
        ImportacaoProdutos = 50,
        CadastraProprietario = 60,
        AtualizaPrecoEstoque = 70,
        GestaoParceiros = 80,
        CupomDesconto = 90,
        GestaoMensagemPush = 100,
        Estatisticas = 110,
        MeiosPagamento = 120,
        GestaoPedidos = 130,
        GestaoFaq = 140,
        GestaoProdutosParceiro = 150,
        GestaoAplicativos = 160,
        GestaoPoliticaCheckout = 170
    }
}
