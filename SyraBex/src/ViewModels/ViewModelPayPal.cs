/*
 * Drives a screen where a seller links a PayPal business account to the app. On initialization or
 * retry, CheckGateWayPayPal loads the stored gateway record through GetGateWayPayPal, fetches
 * partner referral links through CreatePartnerReferral, then blocks configuration if the user has
 * no CNPJ or CNPJCPF. ConfigurePayPal opens the second referral link in a web authenticator, reads
 * the callback values and posts a gateway record, and RemovePayPal deletes that record. Every
 * outcome is reported through the shared Error, ErrorType, HandleMessage, ShowWarning and
 * IsConfigured properties, with text from ErrorMessage. ConfigurePayPal depends on PayPal_Links
 * having been filled by an earlier successful CreatePartnerReferral.
 */
using PagamentoEntities.Entities.PayPal;
using SyraBex.Core.Domain;
using SyraBex.Models;
using Xamarin.Essentials;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Prism.Commands;
using Flurl.Http;
using PagamentoEntities.Entities;

namespace SyraBex.ViewModels
{
	/// <summary>
	/// Each bound property raises OnPropertyChanged only when its value actually changes, so the
	/// view refreshes once per real change.
	/// </summary>
	public class ViewModelPayPal : BaseViewModel
    {
		private ICommand tryAgain;
        /// <summary>
        /// Unlike the other commands this one has a setter, but the constructor is the only place
        /// here that assigns it.
        /// </summary>
        public ICommand TryAgainCommand
        {
            get => tryAgain;
            set
            {
                if (Equals(tryAgain, value))
                {
                    return;
                }

                tryAgain = value;
                OnPropertyChanged();
            }
        }
        public ICommand ConfigurePayPalCommand { get; }
        public ICommand RemovePayPalAccountCommand { get; }

        bool error;
        /// <summary>
        /// True when a request or the browser step failed. A closed browser leaves it false and
        /// shows a warning instead.
        /// </summary>
        public bool Error
        {
            get => error;
            set
            {
                if (error == value) { return; }
                error = value;
                OnPropertyChanged();
            }
        }

        bool isConfigured;
        /// <summary>
        /// Set from the server's active flag during the check, set true after a successful insert,
        /// and cleared by a failed insert, a failed or cancelled browser step, or a successful
        /// removal.
        /// </summary>
        public bool IsConfigured
        {

            get => isConfigured;
            set
            {
                if (isConfigured == value) { return; }

                isConfigured = value;
                OnPropertyChanged();
            }
        }

        PayPal_List_Links payPal_Links;
        /// <summary>
        /// ConfigurePayPal opens the link at index 1, so this must hold at least two links. If it
        /// is null or shorter, the resulting exception is caught there and reported as Unknow.
        /// </summary>
        public PayPal_List_Links PayPal_Links
        {
            get => payPal_Links;
            set
            {
                if (Equals(payPal_Links, value))
                {
                    return;
                }

                payPal_Links = value;
                OnPropertyChanged();
            }
        }

        string handleMessage;
        public string HandleMessage
        {
            get => handleMessage;
            set
            {
                // Ordinal comparison, so only an exact text change raises a notification.
                if (string.Equals(handleMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                handleMessage = value;
                OnPropertyChanged();
            }
        }

        PayPalErrorType errorType;
        public PayPalErrorType ErrorType
        {
            get => errorType;
            set
            {
                if (errorType == value) { return; }

                errorType = value;
                OnPropertyChanged();
            }
        }

        bool showWarning;
        /// <summary>
        /// A non-error notice shown with HandleMessage for a missing CPF/CNPJ, an unconfirmed email
        /// or a closed browser.
        /// </summary>
        public bool ShowWarning
        {
            get => showWarning;
            set
            {
                if (showWarning == value) { return; }

                showWarning = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true so configuring is possible before the first check. CheckGateWayPayPal resets
        /// it to true on every run and turns it off only for a missing document.
        /// </summary>
        bool canConfigure = true;
        public bool CanConfigure
        {
            get => canConfigure;
            set
            {
                if (canConfigure == value) { return; }
                canConfigure = value;
                OnPropertyChanged();
            }
        }

        public ViewModelPayPal(Prism.Navigation.INavigationService navigationService,
                                            Prism.Services.IPageDialogService alertService,
                                            Prism.Services.Dialogs.IDialogService dialogService,
                                            Prism.Events.IEventAggregator eventAggregator,
                                            Services.ISnackBarService snackBarService,
											  Services.IPushWooshService pushWooshService
											  )
        : base(navigationService, alertService, dialogService, eventAggregator, snackBarService,
              pushWooshService)
        {
            // ObservesCanExecute ties each command's enabled state to the base CanExecute
            // property, which Prism re-evaluates whenever that property raises a change
            // notification.
            ConfigurePayPalCommand = new DelegateCommand(async () => await ConfigurePayPal()).ObservesCanExecute(() => CanExecute);
            RemovePayPalAccountCommand = new DelegateCommand(async () => await RemovePayPal()).ObservesCanExecute(() => CanExecute);
            TryAgainCommand = new DelegateCommand(async () => await TryAgain()).ObservesCanExecute(() => CanExecute);
        }

        /// <summary>
        /// The navigation parameters are not used; initialization just starts the load sequence.
        /// </summary>
        public override async void Initialize(Prism.Navigation.INavigationParameters parameters)
        {
            await CheckGateWayPayPal();
        }

        /// <summary>
        /// Cria link de acesso com o PayPal via APP
        /// </summary>
        public async Task CreatePartnerReferral()
        {
            // The seller id travels in the route.
            string url = string.Format("/paypal/CreatePartnerReferral/{0}", Usuario.IdVendedorUsuario);

            // The request is retried up to three times. A null response is handled below as a
            // failure.
            var linkResult = await Post<ServiceResponseResult<PayPal_List_Links>>(
                                       baseUrl: SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 1),
                                       methodName: url,
                                       retryCount: 3,
                                       callerMemberName: nameof(CreatePartnerReferral));

            // Success replaces the links and clears Error, so after this call Error reflects only
            // the referral request. A null response or any other code sets the
            // CreatePartnerReferral error.
            if (linkResult != null && linkResult.Code == ServiceResponseCode.Ok)
            {
                PayPal_Links = linkResult.Result;
                Error = false;
            }
            else
            {
                Error = true;
                ErrorType = PayPalErrorType.CreatePartnerReferral;
                HandleMessage = ErrorMessage(ErrorType);
            }
        }

        /// <summary>
        /// Recupera a configuração do PayPal
        /// </summary>
        public async Task CheckGateWayPayPal()
        {
            try
            {
                // The flags are reset before the requests so that a retry starts without a stale
                // document warning.
                IsBusy = true;
                CanConfigure = true;
                ShowWarning = false;

                // GetGateWayPayPal can itself set ShowWarning and HandleMessage for an unconfirmed
                // email, which is why the reset above must come first.
                IsConfigured = await GetGateWayPayPal();

                await CreatePartnerReferral();

                // Checked only when the referral succeeded, so a referral error keeps its own
                // message. For example, with both CNPJ and CNPJCPF empty and referral Ok,
                // CanConfigure becomes false and the CPF_CNPJ message replaces any email warning
                // text set earlier.
                if (Usuario.CNPJ.IsNullOrEmpty() && Usuario.CNPJCPF.IsNullOrEmpty() && !Error)
                {
                    CanConfigure = false;
                    ErrorType = PayPalErrorType.CPF_CNPJ;
                    HandleMessage = ErrorMessage(ErrorType);
                    ShowWarning = true;
                }
            }
            finally
            {
                // Clears the busy flag even if a request throws; the exception still propagates to
                // the caller.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Configura a conta do PayPal
        /// </summary>
        async Task ConfigurePayPal()
        {
            try
            {
                // Opens the second referral link and waits for the redirect to the app callback
                // URI; the result carries the callback's key/value pairs. If the browser is closed
                // first, a TaskCanceledException is raised and handled below.
                var result = await WebAuthenticator.AuthenticateAsync
                                  (new Uri(PayPal_Links.links[1].href),
                                   new Uri("app://syrabex.paypal"));

                var merchantId = result?.Get("merchantId");
                var merchantIdInPayPal = result?.Get("merchantIdInPayPal");
                var accountStatus = result?.Get("accountStatus");
                // Convert.ToBoolean turns a null string into false, so missing values count as
                // false. Text that is not a boolean throws FormatException, which is reported as
                // Unknow.
                var permissionsGranted = Convert.ToBoolean(result?.Get("permissionsGranted"));
                var isEmailConfirmed = Convert.ToBoolean(result?.Get("isEmailConfirmed"));

                // Both conditions are required: granted permissions with any status other than
                // BUSINESS_ACCOUNT, or the reverse, ends in the PermissionsGranted error.
                if (permissionsGranted && (accountStatus == "BUSINESS_ACCOUNT"))
                {
                    var gatewayPayPal = new GatewayPayPal();
                    gatewayPayPal.IdVendedorUsuario = Usuario.IdVendedorUsuario;
                    gatewayPayPal.MerchantId = merchantId;
                    gatewayPayPal.MerchantIdInPayPal = merchantIdInPayPal;
                    gatewayPayPal.AccountStatus = accountStatus;
                    gatewayPayPal.PermissionsGranted = permissionsGranted;
                    gatewayPayPal.IsEmailConfirmed = isEmailConfirmed;
                    gatewayPayPal.Ativo = true;

                    // Set only after the browser returns, so the busy indicator covers just the
                    // insert request.
                    IsBusy = true;
                    var result2 = await Post<ServiceResponseResult<bool>>(baseUrl: SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 1),
                                                                                            methodName: $"/paypal/gateway/inserir",
                                                                                            bodyObject: gatewayPayPal,
                                                                                            retryCount: 3,
                                                                                            callerMemberName: nameof(ConfigurePayPal));
                    // A null response counts as failure.
                    bool status = result2 == null ? false : result2.Code == ServiceResponseCode.Ok;
                    if (status)
                    {
                        Error = false;
                        IsConfigured = true;

                        // The account is saved even when the email is unconfirmed; this case shows
                        // a warning rather than an error.
                        if(!isEmailConfirmed)
                        {
                            //Alerta para email não confirmado
                            ErrorType = PayPalErrorType.EmailConfirmed;
                            HandleMessage = ErrorMessage(ErrorType);
                            ShowWarning = true;
                        }
                        else
                        {
                            ShowWarning = false;
                        }
                        

                    }
                    else
                    {
                        // The browser step succeeded but the record was not stored, so the account
                        // is reported as not configured.
                        Error = true;
                        IsConfigured = false;
                        ErrorType = PayPalErrorType.InsertGateWayPayPal;
                        HandleMessage = ErrorMessage(ErrorType);
                    }
                    
                }
                else
                {
                    Error = true;
                    IsConfigured = false;
                    ErrorType = PayPalErrorType.PermissionsGranted;
                    HandleMessage = ErrorMessage(ErrorType);
                }
            }
            catch (TaskCanceledException)
            {
                //Navegador fechado antes de concluir as configurações
                Error = false;
                // Closing the browser is treated as a warning, not an error, so Error stays false
                // while ShowWarning is raised.
                IsConfigured = false;
                ShowWarning = true;
                ErrorType = PayPalErrorType.BrowserClosed;
                HandleMessage = ErrorMessage(ErrorType);
            }
            catch (Exception)
            {
                // Any other exception, including a bad links list or unparsable callback text,
                // falls back to the generic Unknow message.
                Error = true;
                IsConfigured = false;
                ErrorType = PayPalErrorType.Unknow;
                HandleMessage = ErrorMessage(ErrorType);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Remove a conta do PayPal
        /// </summary>
        async Task RemovePayPal()
        {
            try
            {
                // Only an Ok response clears IsConfigured. A failed or null response leaves the
                // state as it was and sets no error message.
                IsBusy = true;
                // The seller id travels in the route.
                var result = await Delete<ServiceResponse>(baseUrl: SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 1),
                                                $"/paypal/DeleteGateWayPayPal/{Usuario.IdVendedorUsuario}",
                                                retryCount: 3,
                                                callerMemberName: nameof(RemovePayPal));

                if (result == null ? false : result.Code == ServiceResponseCode.Ok)
                {
                    IsConfigured = false;
                }
            }
            finally
            {
                IsBusy = false;
                // The warning is hidden whatever the outcome of the delete.
                ShowWarning = false;
            }
        }

        /// <summary>
        /// Recupera a configuração de integração do PayPal com sistema
        /// </summary>
        /// <returns></returns>
        async Task<bool> GetGateWayPayPal()
        {
            // Loads the stored gateway record for the seller. Only an Ok response with an active
            // record counts as configured.
            var result = await Get<ServiceResponseResult<GatewayPayPal>>(baseUrl: SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 1),
                                                                         methodName: $"/paypal/GetGateWayPayPal/{Usuario.IdVendedorUsuario}",     
                                                                         retryCount: 3,  
                                                                         callerMemberName: nameof(GetGateWayPayPal));

            // The null-conditional check makes a missing Result count as not configured, so the
            // method returns false.
            if (result != null && result.Code == ServiceResponseCode.Ok && result?.Result?.Ativo == true)
            {
                //Se o email não estiver confirmado
                if(result?.Result?.IsEmailConfirmed == false)
                {
                    //Verifica se o email foi confirmado via API
                    var resultConfirmEmail = await Get<ServiceResponseResult<PayPal_Account_Status>>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 1),
                                                                                                     $"/paypal/CheckPayPalAccountStatus/{ result?.Result.MerchantIdInPayPal}",
                                                                                                     retryCount: 3,
                                                                                                     callerMemberName: nameof(GetGateWayPayPal));

                    // If the status request fails, no warning is shown and the method still
                    // reports the gateway as configured.
                    if(resultConfirmEmail != null && resultConfirmEmail.Code == ServiceResponseCode.Ok)
                    {
                        // Compared to false, so a null flag shows no warning. Only HandleMessage
                        // is set here; ErrorType keeps its previous value.
                        if(resultConfirmEmail?.Result?.primary_email_confirmed == false)
                        {
                            //Apresenta aviso
                            ShowWarning = true;
                            HandleMessage = ErrorMessage(PayPalErrorType.EmailConfirmed);
                        }
                    }
                }

                // An active record counts as configured whether or not the email is confirmed.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Maps each error kind to a user message. CreatePartnerReferral, InsertGateWayPayPal,
        /// Unknow and any unlisted value share the same generic retry text, and PermissionsGranted
        /// and AccountStatus share one message.
        /// </summary>
        string ErrorMessage(PayPalErrorType errorType)
        {
            switch (errorType)
            {
                case PayPalErrorType.CreatePartnerReferral:
                    return "Algo aconteceu ao conectarmos você ao PayPal, tente novamente.";
                case PayPalErrorType.InsertGateWayPayPal:
                    return "Algo aconteceu ao conectarmos você ao PayPal, tente novamente.";
                case PayPalErrorType.PermissionsGranted:
                    return "É necessário vincular sua conta PayPal Business ao aplicativo.";
                case PayPalErrorType.AccountStatus:
                    return "É necessário vincular sua conta PayPal Business ao aplicativo.";
                case PayPalErrorType.EmailConfirmed:
                    return "É necesário confirmar o e-mail vinculado a sua conta PayPal.";
                case PayPalErrorType.BrowserClosed:
                    return "O navegador finalizou e suas configurações da conta do PayPal não foram realizadas.";
                case PayPalErrorType.CPF_CNPJ:
                    return "Para configurar sua conta PayPal, é necessário que preencha seu CPF ou CNPJ em \"Meus Dados\".";
                case PayPalErrorType.Unknow:
                    return "Algo aconteceu ao conectarmos você ao PayPal, tente novamente.";

                default:
                    return "Algo aconteceu ao conectarmos você ao PayPal, tente novamente.";
            }

        }

        /// <summary>
        /// Reruns the whole check, which resets the flags, reloads the gateway record and fetches
        /// fresh referral links.
        /// </summary>
        async Task TryAgain()
        {
            await CheckGateWayPayPal();
        }
    }

}
