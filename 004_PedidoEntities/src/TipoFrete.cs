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
        CliqueRetire = 6
    }
}
