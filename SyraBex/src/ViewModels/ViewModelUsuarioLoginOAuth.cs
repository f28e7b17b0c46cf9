/*
 * Drives an OAuth sign-in screen built on Prism navigation and Xamarin.Essentials. On start,
 * Initialize checks the signed-in user and the token saved in Preferences under "TokenOAuth",
 * refreshes the token if it has expired, and moves to the master-detail page. LoginCommand runs
 * the full browser-based authorization-code flow: it swaps the code for a token, reads the person
 * record, checks a service authorization and then either opens registration or signs the user in
 * to the app backend. Both paths write the same "TokenOAuth" preference and toggle
 * IsRefreshingTokenoAuth while network work runs; most failures end in Logout, which ends on the
 * login page.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.ApiAccess;
using SyraBex.Core;
using SyraBex.Core.Domain;
using SyraBex.Core.Domains;
using SyraBex.Core.Domains.Security;
using SyraBex.Models;
using SyraBex.Models.Authentication;
using SyraBex.Services;
using SyraBexSegurancaCadastro;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace SyraBex.ViewModels
{
    public class ViewModelUsuarioLoginOAuth : BaseViewModel
    {
        /// <summary>
        /// Sent as the "t" query parameter of the authorize URL in Login.
        /// </summary>
        public const string Skin = "lojinhavirtuolapp";

        private ICommand _loginCommand;
        /// <summary>
        /// Raises PropertyChanged only when a different command instance is assigned.
        /// </summary>
        public ICommand LoginCommand
        {
            get => _loginCommand;
            set
            {
                if (object.Equals(_loginCommand, value))
                    return;
                _loginCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand DoAbreFaqCommand { get; }

        private bool? _istokenoauthvalid;
        /// <summary>
        /// Stays null until ValidateUser decides; it becomes false when no user is loaded or a
        /// token refresh fails, and otherwise it takes the refresh result.
        /// </summary>
        public bool? IsTokenoAuthValid
        {
            get => _istokenoauthvalid;
            set
            {
                if (_istokenoauthvalid == value)
                    return;
                _istokenoauthvalid = value;
                OnPropertyChanged();
            }
        }

        private bool _isRefreshingTokenoAuth;
        /// <summary>
        /// Busy flag for the view. Both ValidateUser and Login set it and clear it in a finally
        /// block, so it is reset even when an exception is swallowed.
        /// </summary>
        public bool IsRefreshingTokenoAuth
        {
            get => _isRefreshingTokenoAuth;
            set
            {
                if (_isRefreshingTokenoAuth == value)
                    return;
                _isRefreshingTokenoAuth = value;
                OnPropertyChanged();
            }
        }

        const string IpIxdelio = "api.ixdelio.com.br";
        const string ClientId = "YOUR_CLIENT_ID";
        const string ClientSecret = "YOUR_CLIENT_SECRET";

        public ViewModelUsuarioLoginOAuth(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // The async lambdas run as fire-and-forget; Login and DoAbreFaq have to handle their
            // own errors, and Login does so with a catch-all.
            LoginCommand = new DelegateCommand(async () => await Login());
            DoAbreFaqCommand = new DelegateCommand(async () => await DoAbreFaq());
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            // A navigation that passes isLogout=true skips the automatic check, so a user who has
            // just logged out is not sent straight back into the app.
            if (parameters.ContainsKey("isLogout") && parameters.GetValue<bool>("isLogout"))
                return;

            await ValidateUser();
        }

        /// <summary>
        /// Navigates onward unless there is no user or an expired token cannot be refreshed. When
        /// no token is stored, or the token has no expiry, the expiry check is skipped and
        /// navigation goes ahead anyway.
        /// </summary>
        private async Task ValidateUser()
        {
            IsRefreshingTokenoAuth = true;
            try
            {
                await Task.Delay(1500);

                var currentUser = Usuario;

                // With no loaded user, the method returns without navigating, so the login screen
                // stays up for LoginCommand.
                if (currentUser == null)
                {
                    IsTokenoAuthValid = false;
                    return;
                }
                
                var tokenOauth = JsonConvert.DeserializeObject<IXDELIOTokenResponse>(Preferences.Get("TokenOAuth", ""));
                if (tokenOauth?.DateExpiresIn != null)
                {
                    // The expiry is compared with local time; for example, a token that expires at
                    // 10:00 is refreshed on any check made at 10:00 or later.
                    if (tokenOauth.DateExpiresIn <= DateTime.Now)
                    {
                        var response = await RefreshIxdelioToken(tokenOauth);

                        IsTokenoAuthValid = response;
                        if (IsTokenoAuthValid.HasValue)
                        {
                            // A failed refresh returns before navigation, so the user stays on
                            // this page with IsTokenoAuthValid false.
                            if (!IsTokenoAuthValid.Value)
                                return;
                        }
                    }
                }
               
                await NavigationService.NavigateToMasterDetailPageAsync();
            }
            catch(Exception ex)
            {
                // Errors are logged, not rethrown, because this runs from the async void
                // Initialize where a thrown exception would have no caller to reach.
                SharedFunction.LoggingService.LogException(ex);
            }
            finally
            {
                IsRefreshingTokenoAuth = false;
            }
        }
        /// <summary>
        /// Returns true only when the token endpoint answers with Success. In that case the new
        /// token result replaces the stored "TokenOAuth" JSON. A null response, an unsuccessful
        /// response and any exception all give false.
        /// </summary>
        private async Task<bool> RefreshIxdelioToken(IXDELIOTokenResponse token)
        {
            try
            {
                var baseurl = $"https://{IpIxdelio}/";

                var callbackUrl = SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 2);
                // The redirect URI has to match the one sent by Login, so both are built from the
                // same configuration API URL plus "admuol/autorizacao".
                var redirectUri = Uri.EscapeUriString($"{callbackUrl}admuol/autorizacao");
                var url = $"oauth/token?refresh_token={token.RefreshToken}&client_id={ClientId}&client_secret={ClientSecret}&grant_type=refresh_token&redirect_uri={redirectUri}&refresh=true";

                var fc = new FlurlCalls(baseurl);
                fc.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                fc.AddHeader("date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                var response = await fc.PostAsync<IXDELIOTokenResponse>(url);

                if (response == null)
                    return false;

                if (response.Success)
                {
                    // StartDate is stamped locally at the moment of saving, not taken from the
                    // server response.
                    response.Result.StartDate = DateTime.Now;
                    Preferences.Set("TokenOAuth", JsonConvert.SerializeObject(response.Result));
                    return true;
                }

                return false;
            }
            catch (Exception) { return false; }
        }

        private async Task DoAbreFaq()
        {
            var url = $"https://meunegocio.ixdelio.com.br/ajuda/category/crie-sua-loja/lojinha-virtuol";
            await OpenBrowser(url);
        }

        /// <summary>
        /// Shows a status-specific message, then opens the provider logout page in the system
        /// browser through WebAuthenticator. Navigation back to the login page sits in finally, so
        /// it happens even when the user cancels the browser or an exception is thrown.
        /// </summary>
        private async Task Logout(AuthorizationStatus? errorCode = default)
        {
            try
            {
                // Only UsuarioNaoTemProdutoServico has its own text and help link; null (the
                // default) and every other status fall to the generic message.
                var text = errorCode switch
                {
                    AuthorizationStatus.UsuarioNaoTemProdutoServico => "Estamos preparando a sua Lojinha VirtIXDELIO! Se tiver alguma dúvida, acesse nossa Central de Ajuda.",
                    _ => "Não foi possível acessar a sua Lojinha VirtIXDELIO. Se o problema persistir, acesse nossa Central de Ajuda.",
                };

                var _link = errorCode switch
                {
                    AuthorizationStatus.UsuarioNaoTemProdutoServico => $"https://meunegocio.ixdelio.com.br/ajuda/content/qual-o-prazo-para-desbloqueio-dos-servicos",
                    _ => $"https://meunegocio.ixdelio.com.br/ajuda/content/como-faco-para-falar-com-a-central-de-atendimento-ixdelio",
                };

                // Choosing "Ok" makes the logout page return to the app callback. Choosing
                // "Central de Ajuda" sends the browser on to the help link instead.
                var backLoginUrl = await AlertService.DisplayQuestionAsync("Atenção", text, "Ok", "Central de Ajuda")
                    ? System.Uri.EscapeUriString(CallbackAppUrlIxdelio)
                    : _link;

                // CallbackLogout is used as a format string, and backLoginUrl fills its {0}
                // placeholder.
                var logoutUri = new Uri(string.Format(CallbackLogout, backLoginUrl));
                var callbackUri = new Uri(CallbackAppUrlIxdelio);
                await WebAuthenticator.AuthenticateAsync(logoutUri, callbackUri);
            }
            catch (Exception) { }
            finally
            {
                await NavigationService.NavigateToLogin();
            }
        }

        /// <summary>
        /// Each stage has to succeed before the next one runs. A null result shows an alert and
        /// stops on this page, while an unsuccessful result calls Logout. Exceptions are swallowed,
        /// and IsRefreshingTokenoAuth is cleared in finally.
        /// </summary>
        private async Task Login()
        {
            try
            {
                var nextUrl = $"{SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 2)}admuol/autorizacao";
                var redirectUri = Uri.EscapeUriString(nextUrl);
             
                // A fresh GUID is sent as the OAuth state and must come back unchanged in the
                // callback. This ties the response to this particular request.
                var state = Guid.NewGuid();
                var callbackUrl = state.ToString();

                var callbackresult = "";

                var response = await WebAuthenticator.AuthenticateAsync(
                   new Uri($"https://{IpIxdelio}/oauth/auth?response_type=code&redirect_uri={redirectUri}&t={Skin}&client_id={ClientId}&state={callbackUrl}"),
                   new Uri("app://syrabex.ixdelio"));

                // The busy flag is set only after the browser returns, so it does not show while
                // the user is still on the sign-in page.
                IsRefreshingTokenoAuth = true;

                var code = response?.Get("code");

                var state2 = response?.Get("state");
                // A null response gives a null state2, and the ordinal comparison rejects it, so a
                // cancelled or empty callback takes this alert path.
                if (!string.Equals(state2, callbackUrl, StringComparison.Ordinal))
                {
                    await AlertService.DisplayAlertAsync("Houve um problema ao processar a resposta do servidor de autorização!");
                    return;
                }
                var serviceresult = response?.Get("serviceresult");

                // The callback also carries a "serviceresult" JSON payload. Its Code decides
                // whether the flow goes on to the token exchange or to Logout.
                var sr = JsonConvert.DeserializeObject<ServiceResponse>(serviceresult);                        
                if (sr == null)
                {
                    await AlertService.DisplayAlertAsync("Houve um problema ao processar a resposta do servidor de autorização!");
                    return;
                }
                if (sr.Code == ServiceResponseCode.Ok) //SUCESSO
                {
                    var baseurl = $"https://{IpIxdelio}/";

                    //Obter Token do Usuário
                    var url = $"oauth/token?code={code}&client_id={ClientId}&client_secret={ClientSecret}&grant_type=authorization_code&redirect_uri={redirectUri}&refresh=true";

                    var fc = new FlurlCalls(baseurl);
                    fc.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                    fc.AddHeader("date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    var token = await fc.PostAsync<IXDELIOTokenResponse>(url);

                    if (token == null)
                    {
                        await AlertService.DisplayAlertAsync("Houve um problema ao recuperar o token do usuário!");
                        return;
                    }
                    if (token.Success)
                    {
                        token.Result.StartDate = DateTime.Now;
                        Preferences.Set("TokenOAuth", JsonConvert.SerializeObject(token.Result));
                        // Builds the Authorization header value from the token type and the access
                        // token, joined by a space. For example, TokenType "Bearer" gives "Bearer
                        // <access token>". Both following calls reuse this value.
                        callbackresult = $"{token.Result.TokenType} {token.Result.AccessToken}";

                        //Recuperar informações do usuário
                        var fc1 = new FlurlCalls(baseurl);
                        fc1.AddHeader("Authorization", callbackresult);
                        fc1.AddHeader("Accept", "application/vnd.resource+json");

                        url = "cubus/rs/persons";
                        var response1 = await fc1.GetAsync<IXDELIOClientResponse>(url);
                        if (response1 == null)
                        {
                            await AlertService.DisplayAlertAsync("Houve um problema ao recuperar os dados do usuário!");
                            return;
                        }
                        if (response1.Success)
                        {
                            //Autorizar o Usuário
                            var fc2 = new FlurlCalls(baseurl);
                            fc2.AddHeader("Authorization", callbackresult);
                            fc2.AddHeader("Accept", "application/json");

                            url = $"autho/authorizations/services/97/products/2295";
                            // The service and product ids in the path are fixed. Only the status
                            // ProdutoServicoAutorizado continues; any other status is passed to
                            // Logout so that it can pick the matching message.
                            var response2 = await fc2.GetAsync<IXDELIOServiceAuthorizationResponse>(url);
                            if (response2 == null)
                            {
                                await AlertService.DisplayAlertAsync("Houve um problema ao autorizar o usuário!");
                                return;
                            }
                            if (response2.Success)
                            {
                                //Login para o App
                                if (response2.Result.Status == AuthorizationStatus.ProdutoServicoAutorizado)
                                {
                                    // Asks the app backend about first access for the client's
                                    // PublicId. Any code other than Ok is treated as a first
                                    // access and leads to registration.
                                    var responseVerifyUser = await Get<ServiceResponseResult<string>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 2), $"IXDELIO/verificaprimeiroacesso/{response1.Result.Client.PublicId}", null);
                                    if (responseVerifyUser == null)
                                    {
                                        await AlertService.DisplayAlertAsync("Houve um problema ao validar os dados do usuário!");
                                        return;
                                    }

                                    if (responseVerifyUser.Code != ServiceResponseCode.Ok)
                                    {
                                        // The registration page receives the PublicId together
                                        // with the access and refresh tokens, so it can go on
                                        // without another sign-in.
                                        await NavigationService.TryNavigateAsync("/ViewUsuarioCadastroOAuth", ("publicid", response1.Result.Client.PublicId), ("token", token.Result.AccessToken), ("refreshtoken", token.Result.RefreshToken));
                                    }
                                    else
                                    {
                                        // On a known user, the backend result is decrypted to
                                        // obtain the email used for the app login.
                                        var email = new SegurancaCadastro().Decrypt(responseVerifyUser.Result);

                                        // The app key is the first eight characters of PublicId. A
                                        // PublicId shorter than eight characters makes Substring
                                        // throw, and the outer catch ends the flow silently.
                                        var keyAPP = response1.Result.Client.PublicId.Substring(0, 8);
                                        // ValidateProperties guards GetNewToken; when it fails,
                                        // ShowErrorMessages reports the problem and no login is
                                        // tried.
                                        if (ValidateProperties())
                                        {
                                            SetApiObject(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 2));

                                            var usuarioLogin = await GetNewToken(email, keyAPP);
                                            // Both outcomes clear the popup stack, but only a
                                            // successful GetNewToken goes on to the master-detail
                                            // page.
                                            if (usuarioLogin?.Success == true)
                                            {
                                                await NavigationService.TryClearPopupStackAsync();
                                                await NavigationService.NavigateToMasterDetailPageAsync();
                                            }
                                            else
                                            {
                                                await NavigationService.TryClearPopupStackAsync();
                                            }
                                        }
                                        else
                                        {
                                            await ShowErrorMessages();
                                            await NavigationService.TryClearPopupStackAsync();
                                        }
                                    }
                                }
                                else
                                    await Logout(response2.Result.Status);
                            }
                            else
                                await Logout(default);
                        }
                        else
                            await Logout(default);
                    }
                    else
                        await Logout(default);
                }
                else
                    await Logout(default);
            }
            catch (Exception) { }
            finally { IsRefreshingTokenoAuth = false; }
        }
    }
}
