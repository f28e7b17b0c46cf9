/*
 * Dashboard order categories are numbered 1 to 5, and zero is not a member.
 */
namespace PedidoEntities
{
    public enum TipoDashboard
    {
        PedidoNaoPago = 1,
        PedidoPagoNaoEnviado = 2,
        Desatualizado = 3,
        PedidoAguardandoFrete = 4,
        PedidoEntregue = 5
    }
}
