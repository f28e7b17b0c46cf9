/*
 * Container kinds for frete views; Padrao equals TipoFrete, which is also the zero default.
 */
namespace SyraBex.ViewModels
{
    public enum FreteContainerType
    {
        TipoFrete,
        Label,
        Frete,
        CliqueRetire,
        Padrao = TipoFrete
    }
}
