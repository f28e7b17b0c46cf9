/*
 * Handles the password-recovery screen: the user types an e-mail into EmailRecovery and
 * ReenviarSenhaCommand sends it to the user API, while ViewLoginUsuarioCommand just returns to
 * login. ReenviarSenha runs the whole request inside NavigationService.DoTaskWithLoadingAsync. On
 * success it confirms, steps back and opens login with the e-mail. On failure it uses the device's
 * network state to choose between an invalid-address alert and a connectivity snackbar, and then
 * steps back.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Essentials;
using Xamarin.Forms;
using SyraBex.ApiAccess;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelUsuarioRecuperarSenha : BaseViewModel
    {
        public ICommand ReenviarSenhaCommand { get; }
        public ICommand ViewLoginUsuarioCommand { get; }

        private string _emailRecovery;

        public ViewModelUsuarioRecuperarSenha(INavigationService navigationService, IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ViewLoginUsuarioCommand = new DelegateCommand(async () => { await ViewLoginUsuario(); });

            ReenviarSenhaCommand = new DelegateCommand(async () => { await ReenviarSenha(); });
        }

        public override void Initialize(INavigationParameters parameters)
        {
        }

        public string EmailRecovery
        {
            get { return _emailRecovery; }
            set
            {
                // Ordinal comparison, so a change in letter case alone still counts as a new value
                // and raises the notification.
                if (string.Equals(_emailRecovery, value, System.StringComparison.Ordinal))
                    return;
                _emailRecovery = value;
                OnPropertyChanged("EmailRecovery");
            }
        }

        private async Task ViewLoginUsuario()
        {
            await NavigationService.NavigateToLogin();
        }

        private async Task ReenviarSenha()
        {
            await NavigationService.DoTaskWithLoadingAsync(async () =>
            {
                try
                {
                    // The partner id comes from the platform service for the current
                    // ApiEnvironment and is sent with the e-mail so the server can scope the
                    // lookup.
                    var idParceiro = DependencyService.Get<IMainObjectParceiroInfrastructure>().GetIdParceiro(ApiEnvironment);

                    // The typed e-mail is placed as-is in the usuarioHash query parameter. The
                    // call yields a bool, with true meaning the server accepted the request.
                    var retorno = await this.Put(SharedFunction.GetUrlApi(UrlApiBase.Usuario),
                        $"Usuario/RecuperarSenha?usuarioHash={EmailRecovery}&idParceiro={idParceiro}");

                    if (retorno)
                    {
                        await (AlertService.DisplayAlertAsync($"Solicitação de Recuperação de Senha enviada com sucesso para o e-mail [{EmailRecovery}]!"));
                        // Backs out of the current page first, then opens login with the e-mail as
                        // its argument.
                        await NavigationService.TryNavigateBackAsync();
                        await NavigationService.NavigateToLogin(EmailRecovery);
                    }
                    else
                    {
                        // A false result with internet available is read as an unknown or bad
                        // address. Without internet the request likely never reached the server,
                        // so only a short snackbar is shown.
                        if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                        {
                            await (AlertService.DisplayAlertAsync("E-mail inválido ou não encontrado."));
                        }
                        else
                        {
                            SnackBarService.Notify(
                                $"Não foi possível executar a sua solicitação. Verifique a sua conexão com a Internet e tente novamente.",
                                SnackBarDuration.Short);
                        }

                        // Both failure branches leave the page by navigating back, after the
                        // message.
                        await NavigationService.TryNavigateBackAsync();
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception gets the same connectivity message as an alert rather than a
                    // snackbar, and then navigates back.
                    await (AlertService.DisplayAlertAsync(
                        "Não foi possível executar a sua solicitação. Verifique a sua conexão com a Internet e tente novamente."));
                    await NavigationService.TryNavigateBackAsync();
                }
            });
        }
    }
}
