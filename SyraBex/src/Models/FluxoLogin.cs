/*
 * Login flow choice and authorization status codes, where each code's numeric value is also
 * written into its Description attribute.
 */
namespace SyraBex.Models
{
    /// <summary>
    /// Default is the zero value, so an unset FluxoLogin means the default flow.
    /// </summary>
    public enum FluxoLogin
    {
        Default,
        OAuth
    }

    /// <summary>
    /// Values are explicit and sparse, so casting an arbitrary int needs Enum.IsDefined; there is
    /// no zero member, so default(AuthorizationStatus) names no status.
    /// </summary>
    public enum AuthorizationStatus
    {
        [System.ComponentModel.Description("Produto ou serviço autorizado = 1")]
        ProdutoServicoAutorizado = 1,

        [System.ComponentModel.Description("Inscrição que tem o produto ou serviço expirada = 100")]
        InscricaooTemProdutoOuServiçoExpirada = 100,

        [System.ComponentModel.Description("Inscrição que tem o produto ou serviço cancelada = 150")]
        InscricaoTemProdutoOuServiçoCancelada = 150,

        [System.ComponentModel.Description("Inscrição que tem o produto ou serviço suspensa = 200")]
        InscricaoTemProdutoOuServiçoSuspensa = 200,

        [System.ComponentModel.Description("Inscrição que tem o produto ou serviço não autorizada = 250")]
        InscricaoTemProdutoOuServiçoNaoAutorizada = 250,

        [System.ComponentModel.Description("Conta que tem o produto ou serviço não autorizado = 600")]
        ContaTemProdutoOuServicoNaoAutorizado = 600,

        [System.ComponentModel.Description("Conta que tem o produto ou serviço expirada = 650")]
        ContaTemProdutoServicoExpirada = 650,

        [System.ComponentModel.Description("Usuário não tem o produto ou serviço = 700")]
        UsuarioNaoTemProdutoServico = 700
    }
}
