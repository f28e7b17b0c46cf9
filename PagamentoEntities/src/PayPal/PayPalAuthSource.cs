namespace PagamentoEntities.Entities.PayPal
{
  /// <summary>
  /// SyraBex is zero, so an unset value reads as SyraBex.
  /// </summary>
  public enum PayPalAuthSource
  {
    /// <summary>
    /// SyraBex
    /// </summary>
    SyraBex,
    /// <summary>
    /// Proprietario
    /// </summary>
    Proprietario
  }
}
