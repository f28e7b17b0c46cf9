/*
 * Backs a forced-update screen. It exposes the installed app version and a parameter object
 * received through navigation, and its one command opens that parameter's UrlApp through the base
 * OpenBrowser helper.
 */
using ConfiguracaoEntities.Entities;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelForcarAtualizacao : BaseViewModel
    {
        public ViewModelForcarAtualizacao(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            GoToStoreCommand = CreateCommandAsync(GoToStore);
        }
        /// <summary>
        /// Read once, when the view model is created, from Xamarin.Essentials AppInfo, and
        /// formatted for display.
        /// </summary>
        public string VersaoAtual { get; } = AppInfo.Version.GetFormattedPlatformVersion();
        private ParametroAplicacaoValor _parametro;
        public override void Initialize(INavigationParameters parameters)
        {
            // Parametro is assigned only when the "parametro" key is present. Otherwise it keeps
            // its previous value, which GoToStore reads when the command runs.
            if (parameters.ContainsKey("parametro"))
            {
                Parametro = parameters.GetValue<ParametroAplicacaoValor>("parametro");
            }
        }
        public ParametroAplicacaoValor Parametro
        {
            get { return _parametro; }
            set
            {
                if (Equals(_parametro, value))
                {
                    return;
                }
                _parametro = value;
                OnPropertyChanged(nameof(Parametro));
            }
        }

        private async Task GoToStore()
        {
            await OpenBrowser(Parametro.UrlApp);
        }

        public ICommand GoToStoreCommand { get; }
    }
}
