/*
 * Implements IMainObjectParceiroInfrastructure by forwarding each partner-setting query to the
 * static ParceiroServiceAbstraction, except the hamburger menu colour, which is fixed to black.
 * The assembly Dependency attribute registers it with DependencyService, which is how
 * ApiServiceModel obtains the partner id per ApiEnvironment.
 */
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using SyraBex.Models;

[assembly: Dependency(typeof(SyraBex.Services.ParceiroService))]
namespace SyraBex.Services
{
    public class ParceiroService : IMainObjectParceiroInfrastructure
    {
        public string GetBaseUrlWeb(ApiEnvironment ambiente)
        {
            return ParceiroServiceAbstraction.GetBaseWebUrl(ambiente);
        }

        public FluxoLogin GetFluxoLogin()
        {
            return ParceiroServiceAbstraction.GetFluxoLogin();
        }

        public Color GetHamburgerMenuColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Same per-environment value that ClearAllDataApp captures and restores, so ids survive a
        /// data reset.
        /// </summary>
        public int GetIdParceiro(ApiEnvironment enviroment)
        {
            return ParceiroServiceAbstraction.GetIdParceiro(enviroment);
        }

        public LayoutFirstScreen GetLayoutFirstScreen()
        {
            return ParceiroServiceAbstraction.GetLayoutFirstScreen();
        }

        public bool GetRegisterEnabled()
        {
            return ParceiroServiceAbstraction.GetRegisterEnabled();
        }

        public bool GetSendEmailBoasVindas()
        {
            return ParceiroServiceAbstraction.GetSendEmailBoasVindas();
        }

        public string GetUrlIndique()
        {
            return ParceiroServiceAbstraction.GetUrlIndique();
        }
    }
}
