/*
 * The sign-in screen's view model binds the e-mail and password, checks them against their data
 * annotation attributes, asks the user API for a token and, depending on the response status,
 * moves to the main page or shows an alert. Every command is a DelegateCommand that observes
 * CanExecuteCommand, and each handler sets it false on entry and true on exit, so none of the five
 * can start while another is running. Both sign-in paths open the loading page before the token
 * request and must close it on each exit before any alert or further navigation. Developer sign-in
 * closes the loading page by navigating back instead of clearing the popup stack.
 */
using SyraBex.Models.Authentication;
using SyraBex.Services;

using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using System.Threading.Tasks;

using Xamarin.CommunityToolkit.Extensions;

using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;

namespace SyraBex.ViewModels
{
    /// <summary>
    /// View model for the sign-in screen. It handles e-mail and password login, developer-mode
    /// login, and links to register, password recovery and the FAQ.
    /// </summary>
    public class ViewModelUsuarioLogin : BaseViewModel
    {
        #region Properties

        public ICommand LoginCommand { get; }
        public ICommand LoginDevModeCommand { get; }
        public ICommand NavigateToRegisterPageCommand { get; }
        public ICommand NavigateToPasswordRecoveryPageCommand { get; }
        public ICommand OpenFAQCommand { get; }

        /// <summary>
        /// Starts true from its field initializer and is then set in the constructor from the
        /// partner settings. Assigning the same value returns early and raises no notification.
        /// </summary>
        public bool IsRegisterEnabled
        {
            get => isRegisterEnabled;
            set
            {
                if (isRegisterEnabled == value)
                    return;

                isRegisterEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true. Within this class only the field initializer gives it a value, so any
        /// change comes through the public setter.
        /// </summary>
        public bool IsPassword
        {
            get => isPassword;
            set
            {
                if (isPassword == value)
                    return;

                isPassword = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true and, like the other flags here, raises PropertyChanged only when the value
        /// actually changes.
        /// </summary>
        public bool PageIsVisible
        {
            get => pageIsVisible;
            set
            {
                if (pageIsVisible == value)
                    return;

                pageIsVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// LoginAsync proceeds only when ValidateProperties passes. Otherwise the messages are
        /// shown through ShowErrorMessages.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Preencha o campo e-mail.")]
        [EmailAddress(ErrorMessage = "E-mail inválido.")]
        public string UserEmail
        {
            get => this.userEmail;
            set
            {
                if (!string.Equals(this.userEmail, value))
                {
                    this.userEmail = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The password must have 4 or more characters.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Preencha o campo senha.")]
        [MinLength(4, ErrorMessage = "A senha deve ter no mínimo 4 caracteres.")]
        public string UserPassword
        {
            get => this.userPassword;
            set
            {
                if (!string.Equals(this.userPassword, value))
                {
                    this.userPassword = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Starts false, because the field has no initializer.
        /// </summary>
        public bool DevModeEnable
        {
            get => this.devModeEnable;
            set
            {
                if (this.devModeEnable == value)
                    return;

                this.devModeEnable = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Both text fields start as null, so the Required attributes fail until the user types
        /// something.
        /// </summary>
        private string userEmail;
        private string userPassword;
        private bool devModeEnable;
        /// <summary>
        /// These three flags start true, so registration, password masking and page visibility are
        /// all on before any binding or constructor code runs.
        /// </summary>
        private bool isRegisterEnabled = true;
        private bool isPassword = true;
        private bool pageIsVisible = true;

        #endregion

        #region Constructor

        /// <summary>
        /// ObservesCanExecute makes each command listen for PropertyChanged on CanExecuteCommand.
        /// Setting that one base property therefore enables or disables every bound button
        /// together.
        /// </summary>
        public ViewModelUsuarioLogin(
            INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService)
            : base(
                  navigationService,
                  alertService,
                  dialogService,
                  eventAggregator,
                  snackBarService,
                  pushWooshService
                  )
        {
            // Set Commands
            this.LoginCommand = new DelegateCommand(
                async () => { await this.LoginAsync(); })
                .ObservesCanExecute(() => CanExecuteCommand);

            // Shares the same CanExecuteCommand gate as normal login, so the two sign-in paths
            // cannot overlap.
            this.LoginDevModeCommand = new DelegateCommand(
                async () => { await this.LoginDevModeAsync(); })
                .ObservesCanExecute(() => CanExecuteCommand);

            this.NavigateToRegisterPageCommand = new DelegateCommand(
                async () => { await NavigateToRegisterPageAsync(); })
                .ObservesCanExecute(() => CanExecuteCommand);

            this.NavigateToPasswordRecoveryPageCommand = new DelegateCommand(
                async () => { await NavigateToPasswordRecoveryPageAsync(); })
                .ObservesCanExecute(() => CanExecuteCommand);

            this.OpenFAQCommand = new DelegateCommand(
                async () => { await OpenFaqAsync(); })
                .ObservesCanExecute(() => CanExecuteCommand);

            // Read once at construction, so the view model has to be rebuilt before a change takes
            // effect.
            this.IsRegisterEnabled = ParceiroServiceAbstraction.GetRegisterEnabled();

        }

        #endregion

        #region Commands

        /// <summary>
        /// Takes no action on navigation: the only state set up front comes from the constructor
        /// and the field initializers.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Commands stay disabled from the start of the call until OpenBrowser returns.
        /// </summary>
        private async Task OpenFaqAsync()
        {
            this.CanExecuteCommand = false;

            // The URL is built from the web app base, /faq/0/, the partner id and the #contato
            // anchor.
            string url = $"{SharedFunction.GetBaseUrlWebApp()}/faq/0/{SharedFunction.GetIdParceiro()}#contato";
            await this.OpenBrowser(url);

            this.CanExecuteCommand = true;
        }

        /// <summary>
        /// Commands are re-enabled only after NavigateFromRootAsync completes.
        /// </summary>
        private async Task NavigateToRegisterPageAsync()
        {
            this.CanExecuteCommand = false;
            await NavigationService.NavigateFromRootAsync("ViewUsuarioCadastro");
            this.CanExecuteCommand = true;
        }

        /// <summary>
        /// Works like the register navigation, with a different page name.
        /// </summary>
        private async Task NavigateToPasswordRecoveryPageAsync()
        {
            this.CanExecuteCommand = false;
            await NavigationService.NavigateFromRootAsync("ViewUsuarioRecuperarSenha");
            this.CanExecuteCommand = true;
        }

        /// <summary>
        /// CanExecuteCommand false disables all five commands. The finally block re-enables them on
        /// every exit, including exceptions. The loading page is always cleared before an alert or
        /// navigation.
        /// </summary>
        private async Task LoginAsync()
        {
            try
            {
                // Set inside the try, so the finally block re-enables the commands even when
                // validation fails and the method returns early.
                this.CanExecuteCommand = false;

                // Validar primeiro as propriedades
                if (this.ValidateProperties())
                {
                    // Opened only after validation passes. Each branch below starts with
                    // TryClearPopupStackAsync to remove this page.
                    await NavigationService.TryNavigateAsync("ViewLoading");
                    // The API object is pointed at the user API before the token request.
                    SetApiObject(SharedFunction.GetUrlApi(UrlApiBase.Usuario));

                    // Sends the e-mail and password exactly as they are bound, with nothing
                    // trimmed or changed.
                    var responseToken = await GetNewToken(UserEmail, UserPassword);
                    // A null response gets the same support message as an exception.
                    if (responseToken == null)
                    {
                        await NavigationService.TryClearPopupStackAsync();
                        await AlertService.DisplayAlertAsync("Houve um problema ao realizar a autenticação, por favor entre em contato com o suporte.");
                        return;
                    }
                    else
                    {
                        // A 400 shows the server's own message text. 401 and 404 both show a
                        // single wrong-credentials alert.
                        if (responseToken.StatusCode == System.Net.HttpStatusCode.BadRequest)
                        {
                            await NavigationService.TryClearPopupStackAsync();
                            await AlertService.DisplayAlertAsync(responseToken.Message);
                            return;
                        }
                        else if (responseToken.StatusCode == System.Net.HttpStatusCode.Unauthorized || responseToken.StatusCode == System.Net.HttpStatusCode.NotFound)
                        {
                            await NavigationService.TryClearPopupStackAsync();
                            await AlertService.DisplayAlertAsync("E-mail ou senha incorretos.");
                            return;
                        }
                        else if (responseToken.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            // The loading page is cleared before moving to the master-detail page,
                            // so it does not remain behind it.
                            await NavigationService.TryClearPopupStackAsync();
                            await NavigationService.NavigateToMasterDetailPageAsync();
                            return;
                        }
                        else
                        {
                            // Any other status, for example 500, only closes the loading page. The
                            // user stays on the form and sees no alert.
                            await NavigationService.TryClearPopupStackAsync();
                            return;
                        }
                    }
                }
                else
                {
                    // The loading page was never opened on this path, so there is nothing to clear
                    // before the messages are shown.
                    await ShowErrorMessages(false);
                    return;
                }

            }
            catch (Exception ex)
            {
                // Any exception from navigation or the token request ends here. The loading page
                // is cleared first and the support message is shown.
                await NavigationService.TryClearPopupStackAsync();
                await AlertService.DisplayAlertAsync("Houve um problema ao realizar a autenticação, por favor entre em contato com o suporte.");
                return;
            }
            finally
            {
                // Runs after every return above and after the catch block.
                this.CanExecuteCommand = true;
            }
        }

        /// <summary>
        /// Developer sign-in needs only an e-mail and sends a fixed placeholder password with the
        /// developer flag set. It leaves the loading page with TryNavigateBackAsync rather than by
        /// clearing the popup stack. Every status other than 401 and 404 continues to the main
        /// page.
        /// </summary>
        private async Task LoginDevModeAsync()
        {
            try
            {
                // Unlike LoginAsync, this path calls no ValidateProperties, so the password and
                // e-mail format rules do not apply here.
                this.CanExecuteCommand = false;

                // Opened before the e-mail check. The empty-e-mail branch therefore has to close
                // it as well.
                await NavigationService.TryNavigateAsync("ViewLoading");

                // The loading page is already open, so it is closed after the alert.
                if (string.IsNullOrEmpty(UserEmail))
                {
                    await AlertService.DisplayAlertAsync("Digite um e-mail válido.");
                    await NavigationService.TryNavigateBackAsync();
                    return;
                }

                // The third argument is true on this path only. The password typed in the form is
                // ignored.
                var responseToken = await GetNewToken(UserEmail, "DEV_MODE_PASSWORD_PLACEHOLDER", true);
                if (responseToken == null)
                {
                    // Here the loading page is closed before the alert, which is the reverse of
                    // the empty-e-mail branch above.
                    await NavigationService.TryNavigateBackAsync();
                    await AlertService.DisplayAlertAsync("Houve um problema ao realizar a autenticação, por favor entre em contato com o suporte.");
                    return;
                }
                else
                {
                    // There is no BadRequest branch here, unlike LoginAsync. A 400 falls through
                    // to the else branch.
                    if (responseToken.StatusCode == System.Net.HttpStatusCode.Unauthorized || responseToken.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        await NavigationService.TryNavigateBackAsync();
                        await AlertService.DisplayAlertAsync("E-mail ou senha incorretos.");
                        return;
                    }
                    else
                    {
                        // This branch covers every status other than 401 and 404, including 400
                        // and server errors, and each of them goes on to the main page.
                        await NavigationService.TryNavigateBackAsync();
                        await NavigationService.NavigateToMasterDetailPageAsync();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Leaves the loading page with a back navigation before showing the support
                // message, matching the other exits of this method.
                await NavigationService.TryNavigateBackAsync();
                await AlertService.DisplayAlertAsync("Houve um problema ao realizar a autenticação, por favor entre em contato com o suporte.");
                return;
            }
            finally
            {
                // Re-enables all five commands on every exit, including the empty-e-mail return
                // and the catch block.
                this.CanExecuteCommand = true;
            }
        }
    }

    #endregion
}
