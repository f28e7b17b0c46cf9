/*
 * App-wide choices: which API environment to target, which placeholder view to show, and which
 * base API area a call goes to.
 */
namespace SyraBex
{
    public enum ApiEnvironment
    {
        Production,
        Development,
        Test,
        Homologation,
    }

    public enum ShowViewType
    {
        None,
        EmptyList,
        NoConnection,
        Error
    }

    public enum UrlApiBase
    {
        Pagamento,
        Usuario,
        Cliente,
        Pedido,
        Venda,
        Produto,
        Configuracao,
        Frete,
    }
}
