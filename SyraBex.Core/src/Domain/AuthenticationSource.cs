/*
 * Lists the sources an authentication can come from, each with a fixed integer value.
 */
namespace SyraBex.Core.Domain
{
    public enum AuthenticationSource
    {
        App = 0,
        API = 1,
        Integracao = 2,
        GestaoWeb = 3,
        AppWeb = 4,
        IXDELIO = 5
    }
}
