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
        Pendente = 13
    }
}
