/*
 * Defines order status codes as an enum whose later aliases reuse the numbers of the primary
 * members, so several names store and compare as the same value.
 */
namespace PedidoEntities
{
    /// <summary>
    /// There is no member with value 11; None (0) is the default for unset fields.
    /// </summary>
    public enum StatusPedido
    {
        None = 0,
        Novo = 1,
        Pago = 2,
        NaoAutorizado = 3,
        Enviado = 4,
        EntregueConcluido = 5,
        Cancelado = 6,
        Rascunho = 7,
        EmAnalise = 8,
        AguardandoFrete = 9,
        AguardandoPagamento = 10,
        Entregue = 12,
        Pendente = 13,
        Aberto = 14,
        AguardandoConfirmacaoSms = 15,
        Separacao = 16,
        EnviadoParaOsConcorrentes = 17,
        Devolucao = 18,
        PrevisaoTransporte = 19,

        // Names the app uses for the statuses above.
        PedidoEmAberto = Aberto,
        /// <summary>
        /// Both aliases equal Aberto (14), so PedidoEmAberto == ClienteNotificado is true, and a
        /// switch cannot have separate cases for them.
        /// </summary>
        ClienteNotificado = Aberto,
        NaoConcluido = Rascunho,
        Created = Novo,
        NovoNaoFinalizado = Novo,
        PaymentConfirmed = Pago,
        PagamentoConfirmado = Pago,
        NaoPago = NaoAutorizado,
        /// <summary>
        /// Faturado, EmTransporte and PedidoEncaminhadoTransportadora all equal Enviado (4), so
        /// ToString on 4 may return any of these names. Compare by value rather than by name.
        /// </summary>
        Faturado = Enviado,
        EmTransporte = Enviado,
        PedidoEncaminhadoTransportadora = Enviado,
        Finalizado = EntregueConcluido,
        Cancelled = Cancelado,
        AprovacaoPagamento = EmAnalise,
        AguardandoFreteTransportadora = AguardandoFrete,
        AwaitingPayment = AguardandoPagamento
    }
}
