namespace PagamentoEntities.Entities.BrasPag.Contracts.Enum
{
    /// <summary>
    /// Card brand that overrides the one the acquirer detects from the BIN.
    /// </summary>
    public enum BrandEnum
    {
        Undefined,
        Visa,
        Master,
        Amex,
        Elo,
        Aura,
        Jcb,
        Diners,
        Discover,
        Hipercard,
        Hiper
    }

    /// <summary>
    /// Acquirer that verifies a card.
    /// </summary>
    public enum ProviderEnum
    {
        Undefined,
        Cielo,
        Rede,
        Getnet
    }
}
