/*
 * Central client the app uses to call its HTTP APIs and to keep session state on the device. Every
 * Get, Post, Put and Delete first checks connectivity. InitializeApiObject then rebuilds the
 * shared Api client for the given base URL. For authenticated calls it also logs in again with the
 * stored Usuario credentials when the token is missing or past TokenTimeout, then attaches a
 * Bearer header. GetNewToken logs in and stores Token and TokenTimeout, after which SetUserId
 * loads the user, payment gateway, custom layout and campaign link in that order. Session values
 * live in Preferences, or SecureStorage for Usuario, and ClearAllDataApp wipes them while keeping
 * the environment and partner settings.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using SyraBex.ApiAccess;
using SyraBex.Models;
using SyraBex.Models.Authentication;
using Xamarin.Essentials;
using SyraBexSegurancaCadastro;
using Polly;
using ConfiguracaoEntities.Entities;
using ConfiguracaoEntities.Entities.Device;
using Rg.Plugins.Popup.Extensions;
using Prism.Services;
using Xamarin.CommunityToolkit.Extensions;
using System.Collections.Generic;
using UsuarioEntities;
using Prism;
using Prism.Ioc;
using Xamarin.CommunityToolkit.Effects;
using SyraBex.Core.Domains.Security;
using Flurl.Http;
using SyraBex.Core.Domain;
using PagamentoEntities.Entities;

namespace SyraBex.Services
{
    /// <summary>
    /// Persisted properties below read storage on every get instead of caching, so values survive
    /// restarts. Setters compare against a freshly read copy before writing and raising
    /// PropertyChanged.
    /// </summary>
    public class ApiServiceModel : ObservableObject
    {
        /// <summary>
        /// DefaultRetryCount is used by the login calls in GetNewToken; most other requests here
        /// pass 3 directly. Several overloads default their timeout to a literal 15, the same as
        /// DefaultApiTimeoutSeconds.
        /// </summary>
        public const int DefaultRetryCount = 3;
        public const int DefaultApiTimeoutSeconds = 15;

		#region Construtor

        public ApiServiceModel(IPageDialogService alertService, ISnackBarService snackBarService, IPushWooshService pushWooshService)
        {
            AlertService = alertService;
            SnackBarService = snackBarService;
            PushWooshService = pushWooshService;
        }

        #endregion

        #region Propriedades
		public IPageDialogService AlertService { get; }
        public ISnackBarService SnackBarService { get; }
        public IPushWooshService PushWooshService { get; }

        #endregion

        /// <summary>
        /// Replaced by SetApiObject on every request, so any header added to it lasts only until
        /// the next call.
        /// </summary>
        FlurlCalls _api;

        public FlurlCalls Api
		{
			get { return _api; }
			private set 
			{
				if (Equals(_api, value))
					return;

				_api = value;

				OnPropertyChanged(nameof(Api));
            }
		}

        /// <summary>
        /// Always creates a fresh client and drops the headers of the previous one;
        /// InitializeApiObject adds the Authorization header back afterwards.
        /// </summary>
        public void SetApiObject(string baseUrl)
        {
            Api = new FlurlCalls(baseUrl, 30);
        }

		/// <summary>
		/// Stored as a plain DateTime with default(DateTime) meaning none, so the getter never
		/// returns null. A cleared timeout reads as DateTime.MinValue, which InitializeApiObject
		/// treats as already past, so it logs in again.
		/// </summary>
		internal DateTime? TokenTimeout
		{
			get 
			{
				return Preferences.Get("TokenTimeoutKeyConst", default(DateTime));
			}
			private set 
			{
				if (Equals(TokenTimeout, value))
					return;

				// Null is stored as default(DateTime), because Preferences holds a non-nullable
				// DateTime here.
				Preferences.Set("TokenTimeoutKeyConst", value ?? default(DateTime));

				OnPropertyChanged(nameof(TokenTimeout));
			}
		}

        //CampanhaVinculo
        public CampanhaVinculo CampanhaVinculo
        {
            get 
            {
                // An empty stored string deserializes to null, which starts the fetch below.
                var obj = JsonConvert.DeserializeObject<CampanhaVinculo>(Preferences.Get("CampanhaVinculoKey", ""));

                if(obj is null)
				{
                    // On the UI thread the fetch runs in the background and this call returns the
                    // zero-id placeholder. Once the fetch finishes, PropertyChanged is raised on
                    // the main thread so bindings read again and pick up the stored value.
                    // SetCampanhaVinculo writes Preferences directly and raises nothing, which is
                    // why the notification is sent here.
                    if (Xamarin.Essentials.MainThread.IsMainThread)
                    {
                        Task.Run(async () =>
                        {
                            await SetCampanhaVinculo();
                            Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() => OnPropertyChanged(nameof(CampanhaVinculo)));
                        });
                    }
                    else
                    {
                        // Off the UI thread the getter blocks until the fetch finishes, then
                        // re-reads the stored JSON, so the caller gets the fetched value in the
                        // same call.
                        Task.Run(async () => await SetCampanhaVinculo()).Wait();
                        obj = JsonConvert.DeserializeObject<CampanhaVinculo>(Preferences.Get("CampanhaVinculoKey", ""));
                    }
                }

                var retorno = obj;
                // Placeholder with all ids 0, the same shape SetCampanhaVinculo stores when the
                // request fails. Once that is stored, later reads find it and do not fetch again.
                if(obj is null)
				{
                    retorno = new CampanhaVinculo();
                    retorno.IdVinculo = 0;
					retorno.IdParceiro = 0;
					retorno.IdEmpresa = 0;
                }

                return retorno;
            }
            set 
            {
                // Reading CampanhaVinculo here runs the getter, which can start a fetch when
                // nothing is stored. The getter also returns a new deserialized instance, so this
                // check returns early only if the type compares by value.
                if (Equals(CampanhaVinculo, value))
                    return;

                var json = JsonConvert.SerializeObject(value);
                Preferences.Set("CampanhaVinculoKey", json);

                OnPropertyChanged(nameof(CampanhaVinculo));
            }
        }

        public Usuario Usuario
        {
            get 
            {
                // SecureStorage is async, so the value is read by blocking on a thread-pool task;
                // null means no secure copy exists.
                var json = Task.Run(async () => await SecureStorage.GetAsync("UserObjectKey")).Result;

                // Migration path: a user found only in plain Preferences is copied into
                // SecureStorage and the plain copy is removed, so later reads use the secure copy.
                if (json is null)
                {
                    json = Preferences.Get("UserObjectKey", "");

                    if (!string.IsNullOrEmpty(json))
                    {
                        var stored = json;
                        Task.Run(async () => await SecureStorage.SetAsync("UserObjectKey", stored)).Wait();
                        Preferences.Remove("UserObjectKey");
                    }
                }

                // With nothing stored anywhere, json is empty and this returns null.
                return JsonConvert.DeserializeObject<Usuario>(json);
            }
            set 
            {
                if (Equals(Usuario, value))
                    return;

                // Null serializes to the JSON text null, which the getter turns back into null, so
                // assigning null clears the user. The plain Preferences key is removed after each
                // write so only the secure copy remains.
                var json = JsonConvert.SerializeObject(value);
                Task.Run(async () => await SecureStorage.SetAsync("UserObjectKey", json)).Wait();
                Preferences.Remove("UserObjectKey");

                OnPropertyChanged(nameof(Usuario));
            }
        }

		public ApiEnvironment ApiEnvironment
		{
			get
			{
                var defaultEnvironment = ApiEnvironment.Production;
                // Stored as the enum's int value; Production is used when nothing is stored.
                var env = Preferences.Get("ApiEnvironmentKey", (int)defaultEnvironment);
                var environmentSetting = (ApiEnvironment)env;

                return environmentSetting;
            }
			set 
			{
				if (this.ApiEnvironment == value)
					return;

                Preferences.Set("ApiEnvironmentKey", (int)value);

				OnPropertyChanged(nameof(ApiEnvironment));
            }
		}

        public void ClearAllDataApp()
        {
            // Read before Preferences.Clear, because after the clear the getter would fall back to
            // Production.
            var currentEvironment = this.ApiEnvironment;

            // Partner settings are captured here and written back after the clear, so a reset
            // keeps them for all three environments.
            var idParceiroDev = (ParceiroServiceAbstraction.GetIdParceiro(ApiEnvironment.Development));
            var idParceiroHomol = (ParceiroServiceAbstraction.GetIdParceiro(ApiEnvironment.Homologation));
            var idParceiroProd = (ParceiroServiceAbstraction.GetIdParceiro(ApiEnvironment.Production));
            var registerEnabled = (ParceiroServiceAbstraction.GetRegisterEnabled());
            var fluxoLogin = (ParceiroServiceAbstraction.GetFluxoLogin());
            var baseUrlDev = (ParceiroServiceAbstraction.GetBaseWebUrl(ApiEnvironment.Development));
            var baseUrlHomol = (ParceiroServiceAbstraction.GetBaseWebUrl(ApiEnvironment.Homologation));
            var baseUrlProd = (ParceiroServiceAbstraction.GetBaseWebUrl(ApiEnvironment.Production));
            var layoutFirstScreen = (ParceiroServiceAbstraction.GetLayoutFirstScreen());
            var sendemailbvindas = (ParceiroServiceAbstraction.GetSendEmailBoasVindas());
            var urlindique = (ParceiroServiceAbstraction.GetUrlIndique());

            Preferences.Clear();

            // The email registered with the push service is replaced by the device value returned
            // by GetHwid.
            PushWooshService.SetEmail(PushWooshService.GetHwid());

            // Usuario is kept in SecureStorage, so it is cleared through its own setter rather
            // than by Preferences.Clear.
            Token = null;
			TokenTimeout = null;
            Usuario = null;
            GatewayPagamento = null;
            CustomLayout = null;
            // Restores the environment captured before the clear.
            ApiEnvironment = currentEvironment;

            ParceiroServiceAbstraction.SetIdParceiro(ApiEnvironment.Development, idParceiroDev);
            ParceiroServiceAbstraction.SetIdParceiro(ApiEnvironment.Homologation, idParceiroHomol);
            ParceiroServiceAbstraction.SetIdParceiro(ApiEnvironment.Production, idParceiroProd);
            ParceiroServiceAbstraction.SetRegisterEnabled(registerEnabled);
            ParceiroServiceAbstraction.SetBaseWebUrl(ApiEnvironment.Development, baseUrlDev);
            ParceiroServiceAbstraction.SetBaseWebUrl(ApiEnvironment.Homologation, baseUrlHomol);
            ParceiroServiceAbstraction.SetBaseWebUrl(ApiEnvironment.Production, baseUrlProd);
            ParceiroServiceAbstraction.SetLayoutFirstScreen(layoutFirstScreen);
            ParceiroServiceAbstraction.SetFluxoLogin(fluxoLogin);
            ParceiroServiceAbstraction.SetSendEmailBoasVindas(sendemailbvindas);
            ParceiroServiceAbstraction.SetUrlIndique(urlindique);

            // Current is cast to ZapApp so that InitStyles can run again after the layout data was
            // reset.
            var Myapp = Prism.PrismApplicationBase.Current as ZapApp;

            Myapp.InitStyles();
        }

        /// <summary>
        /// Stored as JSON in Preferences. When unset, the empty string reads back as null, and a
        /// failed SetUserGateway stores null.
        /// </summary>
        internal GatewayPagamento GatewayPagamento
		{
            get
            {
                var gatewayEncoded = Preferences.Get("GatewayPagamentoKey", "");

                var gateway = JsonConvert.DeserializeObject<GatewayPagamento>(gatewayEncoded);

                return gateway;
            }
            
            set
            {
                if (Equals(GatewayPagamento, value))
                    return;

                var jsonGateway = JsonConvert.SerializeObject(value);

                Preferences.Set("GatewayPagamentoKey", jsonGateway);

                OnPropertyChanged(nameof(GatewayPagamento));
            }
        }

        /// <summary>
        /// Same JSON-in-Preferences pattern as GatewayPagamento; SetUserCustomLayout always assigns
        /// a non-null value.
        /// </summary>
        public CustomLayout CustomLayout
        {
            get 
            {
                var customLayout = Preferences.Get("CustomLayoutObjectKey", "");

                var customLayoutObj = JsonConvert.DeserializeObject<CustomLayout>(customLayout);

                return customLayoutObj;
            }
            set 
            {
                if (Equals(CustomLayout, value))
                    return;

                var json = JsonConvert.SerializeObject(value);

                Preferences.Set("CustomLayoutObjectKey", json);

                OnPropertyChanged(nameof(CustomLayout));
            }
        }

        /// <summary>
        /// Fetches the layout types for the user id and wraps them in CustomLayout. If there is no
        /// connection, the request fails or Result is null, it stores a default layout with only
        /// the menu logo set.
        /// </summary>
        internal async Task SetUserCustomLayout(int id)
        {
            var customLayoutRetorno = await this.Get<ServiceResponseResult<List<LayoutTipo>>>(SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 2), 
                                                               $"configuracao/LayoutTipo/{id}", 
                                                               retryCount: 3,
                                                               secondsTimeout: DefaultApiTimeoutSeconds);

            if (customLayoutRetorno?.Result != null)
            {
                this.CustomLayout = new CustomLayout(customLayoutRetorno.Result);
            }
            else
            {
                this.CustomLayout = new CustomLayout()
                {
                    LogoMenuApp = "logo_syrabex_branca.png"
                };
            }
        }

        /// <summary>
        /// Writes straight to Preferences rather than through the CampanhaVinculo setter, so no
        /// PropertyChanged is raised here. A missing result stores a zero-id link, so the getter's
        /// lazy fetch is not repeated.
        /// </summary>
        internal async Task SetCampanhaVinculo()
        {
            var campanhaVinculo = await this.Get<ServiceResponseResult<CampanhaVinculo>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 2),
                                                               $"Usuario/capanhavinculo",
                                                               retryCount: 3,
                                                               secondsTimeout: DefaultApiTimeoutSeconds);

            if (campanhaVinculo?.Result != null)
            {
                var json = JsonConvert.SerializeObject(campanhaVinculo.Result);
                Preferences.Set("CampanhaVinculoKey", json);
            }
            else
            {
                var semVinculo = new CampanhaVinculo()
                {
                    IdVinculo = 0,
                    IdParceiro = 0,
                    IdEmpresa = 0
                };
                var json = JsonConvert.SerializeObject(semVinculo);
                Preferences.Set("CampanhaVinculoKey", json);
            }
        }

        public async Task<Parceiro> GetParceiro()
        {
            try
            {
                // No-op error handler: a failed request just makes Get return null, which falls
                // through to the empty Parceiro below.
                Action<ServiceResult<ServiceResponseResult<Parceiro>>> errorAction = (result) =>
                {

                    return;
                };

                // EXEMPLO DA CHAMADA DE API PREENCHENDO O ERRO
                var resultadoBusca =
                    await this.Get<ServiceResponseResult<Parceiro>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 1),
                                                               $"Parceiro/RetornaPorUsuario",
                                                               errorAction,
                                                               retryCount: 3,
                                                               secondsTimeout: DefaultApiTimeoutSeconds);

                // Callers get an empty Parceiro for no connection, a failed request or a null
                // Result. They get null only when an exception is caught.
                if (resultadoBusca != null)
                {
                    var funcionarios = resultadoBusca.Result;

                    return funcionarios ?? new Parceiro();
                }

                return new Parceiro();
            }
            catch (Exception)
            {
                return null;
            }

        }

        internal string Token
		{
			get 
			{
				// Null when no token is stored, which InitializeApiObject treats as needing a
				// login.
				return Preferences.Get("TokenKeyConst", null);
			}
			private set 
			{
				if (string.Equals(Token, value, StringComparison.Ordinal))
					return;

				Preferences.Set("TokenKeyConst", value);

				OnPropertyChanged(nameof(Token));
            }
		}

        public string GetLogonHash(string email, string senha)
        {
            // Resolved through DependencyService, for which ParceiroService.cs registers
            // IMainObjectParceiroInfrastructure.
            var idParceiro = Xamarin.Forms.DependencyService.Get<IMainObjectParceiroInfrastructure>().GetIdParceiro(this.ApiEnvironment);

            // Example: email user, password pw and partner 7 give user:syrabex:pw:syrabex:7 before
            // encryption. The encrypted string is the body of the login request in GetNewToken.
            var json = $"{email}:syrabex:{senha}:syrabex:{idParceiro}";
            var encrypted = new SegurancaCadastro().Encrypt(json);

            return encrypted;
        }

        public async Task<ConfiguracaoParceiro> GetConfiguracoesParceiro(ApiEnvironment environment)
        {
            int idParceiro = Xamarin.Forms.DependencyService.Get<IMainObjectParceiroInfrastructure>().GetIdParceiro(environment);

            var configuracao = await this.Get<ServiceResponseResult<ConfiguracaoParceiro>>(SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 2),
                                                                                           methodName: $"Configuracao/ConfiguracaoParceiro/{idParceiro}",
                                                                                           retryCount: 3,
                                                                                           secondsTimeout: DefaultApiTimeoutSeconds);

            // Null on no connection or a failed request, which makes GetBaseUrlWebAppParceiro use
            // its fallback.
            return configuracao?.Result;
        }

        public async Task<string> GetBaseUrlWebAppParceiro(ApiEnvironment environment)
        {
            var configuradaoParceiro = await this.GetConfiguracoesParceiro(environment);

            // Falls back to the app-wide web URL when the configuration or its UrlBaseWeb is null.
            var urlBaseWebParceiro = configuradaoParceiro?.UrlBaseWeb ?? SharedFunction.GetBaseUrlWebApp();

            return urlBaseWebParceiro;
        }

        internal async Task SetUserGateway(int id)
        {
            // The response is a GatewayPagamento itself, not wrapped in ServiceResponseResult; a
            // failed request stores null.
            GatewayPagamento = await this.Get<GatewayPagamento>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 2), 
                                                                $"pagamento",
                                                                retryCount: 3,
                                                                secondsTimeout: DefaultApiTimeoutSeconds);
        }

        internal int UsuarioId
		{
			get 
			{
				// Returns 0 when no user id has been stored.
				return Preferences.Get("UserIdKey", 0);
			}
		}

        internal async Task SetUserId(int id, string senha)
        {
            // Saved before the request, so UsuarioId is set even if loading the user fails.
            Preferences.Set("UserIdKey", id);

            var idParceiro = ParceiroServiceAbstraction.GetIdParceiro(this.ApiEnvironment);

            var resultadoUsuario = await this.Get<List<Usuario>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 2), 
                                                                 $"usuario/buscarporid?id={id}&idParceiro={idParceiro}",
                                                                 retryCount: 3,
                                                                 secondsTimeout: DefaultApiTimeoutSeconds);

            var usuario = resultadoUsuario?.FirstOrDefault();

            if (usuario != null)
            {
                // The plain password is kept on the stored Usuario because InitializeApiObject and
                // ResolveStatus log in again with Usuario.Email and Usuario.Senha when the token
                // is missing or expired.
                usuario.Senha = senha;

                if (usuario.Foto.IsNullOrEmpty())
                {
                    usuario.Foto = "user_circle_solid.png";
                }

                // Usuario is stored first, then the gateway, layout and campaign are loaded in
                // turn. Each of these requests is authenticated with the Token that GetNewToken
                // stored before calling this method.
                this.Usuario = usuario;
                await this.SetUserGateway(id);
                await this.SetUserCustomLayout(id);
                await this.SetCampanhaVinculo();
            }
            else
            {
                await AlertService.DisplayAlertAsync("Houve um problema ao recuperar os dados do usuário!" + "\r\n\r\nPor favor, tente novamente em alguns instantes.");
            }
        }

        internal async Task<AuthenticationResponse> GetNewToken(string email, string password, bool devModeEnable = false)
        {
            try
            {
                var responseToken = new AuthenticationResponse();

                // Runs only when the login request returns a failure result. Post awaits it, so
                // responseToken already holds the status and message by the time userToken is
                // checked.
                Action<ServiceResult<UsuarioToken>> errorAction = (result) =>
                {
                    responseToken.StatusCode = result.StatusCode;
                    responseToken.Message = result.StatusMessage;
                    responseToken.Success = false;
                    return;
                };

                UsuarioToken userToken = null;
                // Dev mode differs only in the login URL. Both calls send the encrypted logon hash
                // with useAuthentication false, so InitializeApiObject does not try to refresh a
                // token during login.
                if (devModeEnable == true)
                {
                    userToken = await this.Post<UsuarioToken>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 2),
                                                                $"usuario/logar/mododev?source={AuthenticationSource.AppWeb}",
                                                                this.GetLogonHash(email, password),
                                                                errorAction,
                                                                useAuthentication: false,
                                                                retryCount: DefaultRetryCount,
                                                                secondsTimeout: DefaultApiTimeoutSeconds);
                }
                else
                {
                    userToken = await this.Post<UsuarioToken>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 2),
                                                                $"usuario/logar?source={AuthenticationSource.AppWeb}",
                                                                this.GetLogonHash(email, password),
                                                                errorAction,
                                                                useAuthentication: false,
                                                                retryCount: DefaultRetryCount,
                                                                secondsTimeout: DefaultApiTimeoutSeconds);
                }

                if (userToken != null)
                {
                    responseToken.Success = true;
                    responseToken.StatusCode = System.Net.HttpStatusCode.OK;
                    responseToken.Message = "Autorizado com sucesso.";
                    responseToken.UserToken = userToken;

                    var tokenResult = userToken.Token;

                    // The timeout is the token's lifetime minus 10 minutes, counted from the
                    // device clock. A token created at 12:00 and expiring at 13:00 gives 50
                    // minutes, so a login at 09:00 local time sets TokenTimeout to 09:50 and the
                    // next request after that logs in anew.
                    var minutes = tokenResult.DataExpiracao - tokenResult.DataCriacao - TimeSpan.FromMinutes(10);
                    var newTimeOut = System.DateTime.Now.Add(minutes);
                    this.TokenTimeout = newTimeOut;

                    // Token must be stored before SetUserId, whose authenticated Get calls would
                    // otherwise find no token and start another login.
                    this.Token = tokenResult.Token;

                    await this.SetUserId(userToken.Usuario.IdUsuario, password);
                    // Device registration runs on a separate thread that is not awaited, so
                    // GetNewToken returns without waiting for it. It builds its own FlurlCalls, so
                    // the shared Api client and its headers stay untouched.
                    var th = new System.Threading.Thread(async () =>
                    {
                        PushWooshService.SetEmail(email);
                        var pushObj = new PushNotificationDevice()
                        {
                            Hwid = PushWooshService.GetHwid(),
                            IdUsuario = userToken.Usuario.IdUsuario,
                            Email = email,
                            DeviceAppVersion = AppInfo.Version.GetFormattedPlatformVersion()
                        };
                        // Registration is skipped when there is no internet; the push email was
                        // already set above.
                        if (!VerifyConnection())
                            return;

                        var deviceApi = new FlurlCalls(SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 2), 30);
                        deviceApi.AddHeader("Authorization", $"Bearer {this.Token}");
                        await deviceApi.PostAsync($"mensagem/registerdevice",
                                    pushObj,
                                    retryCount: 3,
                                    secondsTimeout: DefaultApiTimeoutSeconds,
                                    callerMemberName: nameof(GetNewToken));
                    });

                    th.Start();

                    return responseToken;
                }
                else
                {
                    return responseToken;
                }
            }
            catch (Exception)
            {
                return null;
            }

        }

        public bool VerifyConnection()
        {
            try
            {
                // Anything other than full internet access counts as offline. The snackbar is
                // posted to the main thread because this method is also reached from background
                // threads.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() => SnackBarService.Notify("Houve um problema com sua conexão, tente novamente.", SnackBarDuration.Short));
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Prepares Api for one request: a fresh client, then, for authenticated calls, a token
        /// check and a Bearer header. The login uses the stored Usuario email and password, or
        /// empty strings when no user is stored.
        /// </summary>
        private async Task InitializeApiObject(string baseUrl, bool useAuthentication = true, bool showTokenErrorSnackbar = true)
        {
            this.SetApiObject(baseUrl);

            if(useAuthentication)
            {
                if (string.IsNullOrEmpty(Token))
                {
                    await this.GetNewToken(Usuario?.Email ?? "", Usuario?.Senha ?? "", false);
                    // Api is rebuilt after GetNewToken because the login and the user-loading
                    // calls inside it replace Api with clients for other base URLs.
                    this.SetApiObject(baseUrl);
                }

                // Also catches a cleared timeout, which reads as DateTime.MinValue.
                if (TokenTimeout < DateTime.Now)
                {
                    await this.GetNewToken(Usuario?.Email ?? "", Usuario?.Senha ?? "", false);
                    this.SetApiObject(baseUrl);
                }

                // Headers are cleared first so the client carries exactly one Authorization
                // header, with the current token.
                Api.ClearHeaderList();
                Api.AddHeader("Authorization", $"Bearer {this.Token}");
            }
        }

        /// <summary>
        /// Used only by the non-generic Post. It refreshes the token only when an errorAction is
        /// given and the status reports the token as expired; the action then runs on the thread
        /// pool and is awaited.
        /// </summary>
        private async Task ResolveStatus(ServiceStatus result, Action<ServiceStatus> action)
        {
            if (action != null)
            {
                if (result.TheTokenIsExpired == true)
                {
                    await this.GetNewToken(Usuario?.Email ?? "", Usuario?.Senha ?? "", false);
                }

                await Task.Run(() => action(result));
            }
        }

        /// <summary>
        /// Runs the caller's error handler on the thread pool and waits for it; does nothing when
        /// no handler is given.
        /// </summary>
        private async Task ResolveResult<TResult>(ServiceResult<TResult> result, Action<ServiceResult<TResult>> action)
        {
            if (action != null)
            {
                await Task.Run(() => action(result));
            }
        }

        /// <summary>
        /// Shared shape of the typed request methods: connectivity check, client setup, request,
        /// then Result on success, or errorAction and default(TResult) on failure. With no
        /// connection, errorAction is not called and default is returned. callerMemberName is
        /// filled automatically with the calling member's name.
        /// </summary>
        public async Task<TResult> Get<TResult>(string baseUrl, string methodName, Action<ServiceResult<TResult>> errorAction = null, bool useAuthentication = true, int retryCount = 3, int secondsTimeout = DefaultApiTimeoutSeconds, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null, bool showTokenErrorSnackbar = true)
        {
            if (!this.VerifyConnection())
            {
                return default;
            }

            await this.InitializeApiObject(baseUrl, useAuthentication, showTokenErrorSnackbar);

            var resultado = await this.Api.GetAsync<TResult>(methodName, retryCount, secondsTimeout, callerMemberName);

            if (resultado.Success) 
            {
                return resultado.Result;
            }
            else
            {
                await this.ResolveResult(resultado, errorAction);
                return default;
            }
        }

        /// <summary>
        /// Returns true only on success; with no connection it returns false without calling
        /// errorAction.
        /// </summary>
        public async Task<bool> Post(string baseUrl, string methodName, object bodyObject, Action<ServiceStatus> errorAction = null, bool useAuthentication = true, int retryCount = 3, int secondsTimeout = DefaultApiTimeoutSeconds, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null, bool showTokenErrorSnackbar = true)
        {
            if (!VerifyConnection())
            {
                return false;
            }

            await this.InitializeApiObject(baseUrl, useAuthentication, showTokenErrorSnackbar);

            var resultado = await this.Api.PostAsync(methodName, bodyObject, retryCount: retryCount, secondsTimeout: secondsTimeout, callerMemberName: callerMemberName);
            
            if (resultado.Success)
            {
                return resultado.Success;
            }
            else
            {
                await this.ResolveStatus(resultado, errorAction);
                return false;
            }
        }

        public async Task<TResult> Post<TResult>(string baseUrl, string methodName, object bodyObject = null, Action<ServiceResult<TResult>> errorAction = null, bool useAuthentication = true, int retryCount = 3, int secondsTimeout = 15, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null, bool showTokenErrorSnackbar = true)
        {
            if (!this.VerifyConnection())
            {
                return default;
            }

            await this.InitializeApiObject(baseUrl, useAuthentication, showTokenErrorSnackbar);

            var resultado = await this.Api.PostAsync<TResult>(methodName, bodyObject, retryCount, secondsTimeout, callerMemberName);

            if (resultado.Success)
            {
                return resultado.Result;
            }
            else
            {
                await this.ResolveResult(resultado, errorAction);
                return default;
            }
        }

        /// <summary>
        /// Unlike the typed overloads, this one takes no error handler and returns the client's
        /// bool as it is.
        /// </summary>
        public async Task<bool> Delete(string baseUrl, string methodName, object bodyObject = null, bool useAuthentication = true, int retryCount = 3, int secondsTimeout = 15, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null)
        {
            if (!VerifyConnection())
            {
                return false;
            }

            await this.InitializeApiObject(baseUrl, useAuthentication);

            var result = await Api.DeleteAsync(methodName, bodyObject, retryCount, secondsTimeout, callerMemberName);

            return result;
        }

        public async Task<TResult> Delete<TResult>(string baseUrl, string methodName, object bodyObject = null, Action<ServiceResult<TResult>> errorAction = null, bool useAuthentication = true, int retryCount = 3, int secondsTimeout = 15, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null)
        {
            if (!this.VerifyConnection())
            {
                return default;
            }

            await this.InitializeApiObject(baseUrl, useAuthentication);

            var resultado = await this.Api.DeleteAsync<TResult>(methodName, bodyObject, retryCount, secondsTimeout, callerMemberName);

            var strRetorno = JsonConvert.SerializeObject(bodyObject);

            if(resultado.Success)
            {
                return resultado.Result;
            }
            else
            {
                await this.ResolveResult(resultado, errorAction);
                return default;
            }
        }

        /// <summary>
        /// Like the non-generic Delete, it has no error handler and returns the client's bool
        /// directly.
        /// </summary>
        public async Task<bool> Put(string baseUrl, string methodName, object bodyObject = null, bool useAuthentication = true, int retryCount = 3, int secondsTimeout = 15, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null, bool showTokenErrorSnackbar = true)
        {
            if (!this.VerifyConnection())
            {
                return false;
            }

            await this.InitializeApiObject(baseUrl, useAuthentication, showTokenErrorSnackbar);

            var result = await this.Api.PutAsync(methodName, bodyObject, retryCount: retryCount, secondsTimeout:  secondsTimeout, callerMemberName: callerMemberName);

            return result;
        }

        public async Task<TResult> Put<TResult>(string baseUrl, string methodName, object bodyObject = null, Action<ServiceResult<TResult>> errorAction = null, bool useAuthentication = true, int retryCount = 3, int secondsTimeout = 15, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null, bool showTokenErrorSnackbar = true)
        {
            if (!this.VerifyConnection())
            {
                return default;
            }

            await this.InitializeApiObject(baseUrl, useAuthentication, showTokenErrorSnackbar);

            var resultado = await this.Api.PutAsync<TResult>(methodName, bodyObject, retryCount, secondsTimeout, callerMemberName);

            if (resultado.Success)
            {
                return resultado.Result;
            }
            else
            {
                await this.ResolveResult(resultado, errorAction);
                return default;
            }
        }
    }
}
