namespace PedidoEntities
{
    /// <summary>
    /// None (0) is the default when no delivery option is set.
    /// </summary>
    public enum TipoFrete
    {
        None = 0,
        RetirarLoja = 1,
        ValorFixo = 2,
        DeliveryCenter = 3,
        Neo = 4,
        GestaoFrete = 5,
        CliqueRetire = 6,
        Entrega = 7,
        TakeMe = 8,
        ColetaAgendada = 9,
        CIF = 10,
        FOB = 11,

        // Names the app uses for the options above (EFreteTipo keeps the same numbers).
        NaoDefinido = None,
        SemFrete = None,
        Retirada = RetirarLoja,
        Coleta = RetirarLoja,
        Combinado = ValorFixo,
        Manual = Entrega
    }
}
