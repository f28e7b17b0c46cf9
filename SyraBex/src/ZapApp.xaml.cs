/*
 * Sets up the Prism application at startup. OnInitialized configures the Material library, the
 * HTTP clients used by Flurl and by the image loader, the stored layout styles, the push handlers
 * and the app state, then picks the first page from the login flow and any stored user. Push
 * events reach the rest of the app only through the event aggregator.
 */
using System;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using Flurl.Http;
using FFImageLoading;
using FFImageLoading.Config;
using Newtonsoft.Json;
using Prism;
using Prism.DryIoc;
using Prism.Events;
using Prism.Ioc;
using XF.Material.Forms;
using SyraBex.ApiAccess;
using SyraBex.Core.Domains.Security;
using SyraBex.EventAggregatorEvents;
using SyraBex.Models;
using SyraBex.Services;
using SyraBex.Services.AppStateService;
using SyraBex.Services.LoggingService;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System.Net.Security;

namespace SyraBex
{
	public partial class ZapApp : PrismApplication {

        /// <summary>
        /// Key names for values kept in Preferences or SecureStorage; this class reads only
        /// UserObjectKey and CustomLayoutObjectKey itself.
        /// </summary>
        public const string ListaPedidos = "ListaPedidos";
        public const string ListaProdutos = "ListaProdutos";
        public const string UserObjectKey = "UserObjectKey";
        public const string UserIdKey = "UserIdKey";
        public const string TokenKeyConst = "TokenKeyConst";
        public const string ApiEnvironmentKey = "ApiEnvironmentKey";
        public const string TokenTimeoutKeyConst = "TokenTimeoutKeyConst";
        public const string GatewayPagamentoKey = "GatewayPagamentoKey";
        public const string CustomLayoutObjectKey = "CustomLayoutObjectKey";
        public const string TokenOAuth = "TokenOAuth";
        public const string CampanhaVinculoKey = "CampanhaVinculoKey";
        public const string ParceiroObjectKey = "ParceiroObjectKey";
        public const string CallbackAppUrlPayPal = "app://syrabex.paypal";
        public const string CallbackAppUrlMercadoPago = "app://syrabex";

        #region Services

        /// <summary>
        /// Each access asks the Prism container again; nothing is cached in this class.
        /// </summary>
        public IEventAggregator EventAggregatorService => Container.Resolve<IEventAggregator>();
        public IPushWooshService PushService => Container.Resolve<IPushWooshService>();
        public ISnackBarService SnackBarService => Container.Resolve<ISnackBarService>();
        public IAppStateService AppStateService => Container.Resolve<IAppStateService>();

        #endregion

        public ZapApp() : this(null) { }

        public ZapApp(IPlatformInitializer initializer) : base(initializer) { }

        /// <summary>
        /// Styles and HTTP setup finish before navigation, which waits on reading the stored user.
        /// </summary>
        protected override async void OnInitialized()
        {
            InitializeComponent();

            Material.Init(this);
            
           // Flurl requests get their HttpClient from DependencieHttpClient, while the image
           // loader below uses its own client built on hch.
           Flurl.Http.FlurlHttp.Configure(c =>
            {
                c.HttpClientFactory = new DependencieHttpClient();

            });
            HttpClientHandler hch = new HttpClientHandler();

            // Only a certificate with no policy errors is accepted; every other case, including
            // name mismatches for the two listed hosts, returns false.
            hch.ServerCertificateCustomValidationCallback = (sender, certificate, chain, sslPolicy) 
                =>
                {
                    if (sslPolicy == SslPolicyErrors.None)
                        return true;

                    if (sslPolicy == SslPolicyErrors.RemoteCertificateNameMismatch && IsHostOf(sender.RequestUri, "syrabex.example"))
                        return false;

                    if (sslPolicy == SslPolicyErrors.RemoteCertificateNameMismatch && IsHostOf(sender.RequestUri, "devhost.example"))
                        return false;

                    return false;
                };


            // Images fetched by FFImageLoading go through this client, so the certificate rule
            // above applies to them.
            ImageService.Instance.Initialize(new Configuration() { HttpClient = new HttpClient(hch) });
            InitStyles();

            PushService.PushOpened += PushService_PushOpened;
            PushService.PushReceived += PushService_PushReceived;

            AppStateService.Init().ConfigureAwait(false);
            AppStateService.SetAppLogLevel(AppLogLevel.Info);

                        
            // In the default login flow a saved user opens the master-detail page. SecureStorage
            // is read first and Preferences is the fallback, and when neither holds a user the app
            // goes to login. Every other flow starts at login.
            if (ParceiroServiceAbstraction.GetFluxoLogin() == FluxoLogin.Default)
            {
                var usuarioConvertido = JsonConvert.DeserializeObject<Usuario>(await SecureStorage.GetAsync(UserObjectKey) ?? Preferences.Get(UserObjectKey, ""));
                if (usuarioConvertido != null)
                    await NavigationService.NavigateToMasterDetailPageAsync();
                else
                    await NavigationService.NavigateToLogin();
            }
            else
            {
                await NavigationService.NavigateToLogin();
            }

        }

        /// <summary>
        /// Matches the domain itself or any subdomain: for syrabex.example, api.syrabex.example
        /// matches because it ends with .syrabex.example, but notsyrabex.example does not. A null
        /// uri never matches.
        /// </summary>
        private static bool IsHostOf(Uri uri, string domain)
        {
            if (uri == null)
                return false;
            var host = uri.Host;
            return host.Equals(domain, StringComparison.OrdinalIgnoreCase)
                || host.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Uses a default CustomLayout unless a stored JSON layout exists, then builds the styles
        /// from whichever one it has.
        /// </summary>
        public void InitStyles()
        {
            var customLayoutObj = new CustomLayout();
            var strCustomLayoutObj = Preferences.Get(CustomLayoutObjectKey, "");
            if (!string.IsNullOrEmpty(strCustomLayoutObj))
                customLayoutObj = JsonConvert.DeserializeObject<CustomLayout>(strCustomLayoutObj);
            customLayoutObj.CreateStyles();
        }

        /// <summary>
        /// Only messages with data of type GestaoWebData are forwarded to subscribers; all others
        /// stop here.
        /// </summary>
        private void PushService_PushReceived(object sender, PushReceivedEventArgs e)
        {
            if (e.HasData && e.CustomData.CustomDataType == CustomDataType.GestaoWebData)
            {
                EventAggregatorService.GetEvent<PushMessageReceivedEvent>().Publish(e);
            }
        }

        /// <summary>
        /// Same filter as for received pushes, but published as an opened event.
        /// </summary>
        private void PushService_PushOpened(object sender, PushOpenedEventArgs e)
        {
            if (e.HasData && e.CustomData.CustomDataType == CustomDataType.GestaoWebData)
            {
                EventAggregatorService.GetEvent<PushMessageOpenedEvent>().Publish(e);
            }
        }

	    /// <summary>
	    /// Start, sleep and resume take no action; startup work happens in OnInitialized.
	    /// </summary>
	    protected override void OnStart()
	    {
	    }

	    protected override void OnSleep()
	    {
	    }

	    protected override void OnResume()
	    {
	    }



    }
}
