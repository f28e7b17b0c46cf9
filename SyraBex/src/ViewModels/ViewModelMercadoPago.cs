/*
 * Connects the user's Mercado Pago account to the app or removes it, and shows whether one is
 * active. Initialize runs CheckGatewayMercadoPago, which stores the configuration and sets
 * IsConfigured from the gateway's Ativo flag. ConfigureMercadoPago uses that stored configuration
 * to build an authorization URL, gets an authorization code through WebAuthenticator and posts it
 * to create credentials, while RemoveAccount deletes the gateway. Each of the three methods clears
 * ErrorMessage, sets IsBusy and clears CanRunCommand, then restores both in finally. Both commands
 * observe CanRunCommand, so neither can start while one of them runs.
 */
using ConfiguracaoEntities.Entities;
using Microsoft.AppCenter.Analytics;
using PagamentoEntities.Entities.MercadoPago;
using PagamentoEntities.MercadoPago;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelMercadoPago : BaseViewModel
    {
        #region Commands

        private ICommand _configureMercadoPagoCommand;
        public ICommand ConfigureMercadoPagoCommand
        {
            get => _configureMercadoPagoCommand;
            set
            {
                if (Equals(_configureMercadoPagoCommand, value))
                    return;

                _configureMercadoPagoCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand _removeMercadoPagoAccountCommand;
        public ICommand RemoveMercadoPagoAccountCommand
        {
            get => _removeMercadoPagoAccountCommand;
            set
            {
                if (Equals(_removeMercadoPagoAccountCommand, value))
                    return;

                _removeMercadoPagoAccountCommand = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Properties

        private ConfigMercadoPago _configMercadoPago;

        /// <summary>
        /// Null until CheckGatewayMercadoPago succeeds. If it is still null, building the URL in
        /// ConfigureMercadoPago throws, the general catch ends the attempt and ErrorMessage stays
        /// empty.
        /// </summary>
        private ConfigMercadoPago ConfigMercadoPago
        {
            get => _configMercadoPago;
            set
            {
                if (Equals(_configMercadoPago, value))
                    return;

                _configMercadoPago = value;
                OnPropertyChanged();
            }
        }

        private bool _isConfigured;
        public bool IsConfigured
        {
            get => _isConfigured;
            set
            {
                if (_isConfigured == value)
                    return;

                _isConfigured = value;
                OnPropertyChanged();
            }
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                // Uses ordinal comparison, and null differs from empty, so setting string.Empty
                // over null raises a notification.
                if (string.Equals(_errorMessage, value))
                    return;

                _errorMessage = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Constructors

        public ViewModelMercadoPago(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // ObservesCanExecute makes CanRunCommand the can-execute condition and re-queries it
            // on every change. The async lambda is async void, so Execute returns before the work
            // ends.
            this.ConfigureMercadoPagoCommand = new DelegateCommand(async () => await ConfigureMercadoPago()).ObservesCanExecute(() => CanRunCommand);
            this.RemoveMercadoPagoAccountCommand = new DelegateCommand(async () => await RemoveAccount()).ObservesCanExecute(() => CanRunCommand);
        }

        #endregion

        #region Private methods

        private async Task RemoveAccount()
        {
            this.ErrorMessage = string.Empty;

            try
            {
                this.IsBusy = true;
                this.CanRunCommand = false;

                var result = await this.Delete<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 1), $"mercadopago/deletegatewaymercadopago/{this.Usuario.IdUsuario}");

                // A null response or a non-Ok code leaves IsConfigured as it was; the finally
                // block still resets IsBusy and CanRunCommand.
                if (result == null || result.Code != ServiceResponseCode.Ok)
                {
                    this.ErrorMessage = "Ops, houve um problema ao remover sua conta, tente novamente.";
                    return;
                }

                this.IsConfigured = false;
            }
            catch (Exception)
            {
            }
            finally
            {
                this.IsBusy = false;
                this.CanRunCommand = true;
            }
        }
        #endregion

        #region Overrides

        public override async void Initialize(INavigationParameters parameters)
        {
            // Initialize is async void, so navigation continues while the check runs.
            await this.CheckGatewayMercadoPago();
        }
        #endregion

        #region Methods

        private async Task CheckGatewayMercadoPago()
        {
            this.ErrorMessage = string.Empty;

            try
            {
                if (!this.IsBusy)
                {
                    this.IsBusy = true;
                }
                this.CanRunCommand = false;

                var configResult = await this.Get<ServiceResponseResult<ConfigMercadoPago>>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 1), $"mercadopago/getmercadopagoconfig/{this.Usuario.IdUsuario}");

                // A null response or a null Result keeps the previous configuration and
                // IsConfigured value.
                if (configResult?.Result == null)
                {
                    this.ErrorMessage = "Ops, houve um problema ao buscar suas informações, tente novamente.";
                    return;
                }

                this.ConfigMercadoPago = configResult.Result;

                // A gateway that exists but has Ativo false counts as not configured.
                this.IsConfigured = this.ConfigMercadoPago.GatewayMercadoPago != null && this.ConfigMercadoPago.GatewayMercadoPago.Ativo;
            }
            catch (Exception)
            {
            }
            finally 
            {
                this.IsBusy = false;
                this.CanRunCommand = true;
            }
        }

        private async Task ConfigureMercadoPago()
        {
            this.ErrorMessage = string.Empty;

            try
            {
                this.IsBusy = true;
                this.CanRunCommand = false;

                // The parts are concatenated without encoding, so ClientId and the redirect URL
                // must already be valid in a query string.
                var myUrl = new Uri(this.ConfigMercadoPago.UrlAutenticacaoMercadoPago + "/authorization?client_id=" + this.ConfigMercadoPago.ClientId + "&response_type=code&platform_id=mp&redirect_uri=" + this.ConfigMercadoPago.UrlRedirectMercadoPago);
                // WebAuthenticator completes when the browser redirects to this URI, so the scheme
                // must match the one the app registers.
                var callback = new Uri("app://syrabex");

                var authResult = await WebAuthenticator.AuthenticateAsync(myUrl, callback);
                // A null result or a missing "code" yields null, and that null is still posted to
                // create credentials.
                var codeLogin = authResult?.Get("code");

                var result = await this.Post<ServiceResponseResult<GatewayMercadoPago>>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 1), $"mercadopago/createcredentials/{this.Usuario.IdUsuario}", codeLogin);

                if (result?.Result == null)
                {
                    this.ErrorMessage = "Ops, houve um problema ao gerar suas credenciais, por favor tente novamente.";
                    return;
                }

                // Set only when the credential call returns a Result.
                this.IsConfigured = true;
            }
            //Verificando se o webBrowser foi fechado manualmente.
            catch (TaskCanceledException)
            {
                this.ErrorMessage = "O navegador finalizou e suas configurações da conta do MercadoPago não foram realizadas.";
            }
            catch (Exception)
            {
            }
            finally
            {
                // Also runs after the early return and after either catch, so the commands are
                // always enabled again.
                this.IsBusy = false;
                this.CanRunCommand = true;
            }
        }

        #endregion
    }
}
