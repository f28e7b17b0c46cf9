/*
 * Supplies partner-specific settings: partner id and web base URL per API environment, plus
 * register flag, hamburger menu color, first-screen layout, login flow, GetSendEmailBoasVindas
 * flag and GetUrlIndique URL.
 */
using Xamarin.Forms;
using SyraBex.Models;

namespace SyraBex.Services
{
    public interface IMainObjectParceiroInfrastructure
    {
        int GetIdParceiro(ApiEnvironment ambiente);
        string GetBaseUrlWeb(ApiEnvironment ambiente);
        bool GetRegisterEnabled();
        Color GetHamburgerMenuColor();
        LayoutFirstScreen GetLayoutFirstScreen();
        FluxoLogin GetFluxoLogin();
        bool GetSendEmailBoasVindas();
        string GetUrlIndique();
    }
}
