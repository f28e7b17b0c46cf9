/*
 * Android start-up shared by partner apps: OnCreate initializes Xamarin.Forms, the
 * current-activity plugin and App Center, copies each partner setting from the overridable getters
 * into ParceiroServiceAbstraction, and then loads ZapApp with AndroidInitializer. RegisterTypes in
 * AndroidInitializer places four DependencyService implementations into Prism's container.
 */
using System;
using Android.OS;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Prism;
using Prism.Ioc;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SyraBex.Models;
using SyraBex.Services;

namespace SyraBex.App.Core.Android
{
    /// <summary>
    /// The activity each partner app derives its MainActivity from: the partner's values come from the virtual
    /// members and are stored in ParceiroServiceAbstraction before the shared app starts.
    /// </summary>
    public abstract class SyraBexMainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Forms.Init(this, savedInstanceState);
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, savedInstanceState);
            AppCenter.Start(GetAppCenterKey(), typeof(Analytics), typeof(Crashes));

            // Each ApiEnvironment value gets its own partner id and web URL, so a subclass answers
            // per environment; without overrides they are 0 and an empty string.
            foreach (ApiEnvironment ambiente in Enum.GetValues(typeof(ApiEnvironment)))
            {
                ParceiroServiceAbstraction.SetIdParceiro(ambiente, GetIdParceiro(ambiente));
                ParceiroServiceAbstraction.SetBaseWebUrl(ambiente, GetBaseUrlWeb(ambiente));
            }
            // All partner values are set before LoadApplication, so anything the app reads from
            // ParceiroServiceAbstraction while starting already holds them.
            ParceiroServiceAbstraction.SetRegisterEnabled(GetRegisterEnabled());
            ParceiroServiceAbstraction.SetLayoutFirstScreen(GetLayoutFirstScreen());
            ParceiroServiceAbstraction.SetFluxoLogin(GetFluxoLogin());
            ParceiroServiceAbstraction.SetSendEmailBoasVindas(GetSendEmailBoasVindas());
            ParceiroServiceAbstraction.SetUrlIndique(GetUrlIndique());

            LoadApplication(new ZapApp(new AndroidInitializer()));
        }

        #region Parceiro

        /// <summary>
        /// The only member a partner must implement; its value starts App Center in OnCreate.
        /// </summary>
        public abstract string GetAppCenterKey();

        public virtual string GetBaseUrlWeb(ApiEnvironment ambiente) => "";

        public virtual int GetIdParceiro(ApiEnvironment ambiente) => 0;

        public virtual bool GetRegisterEnabled() => true;

        public virtual LayoutFirstScreen GetLayoutFirstScreen() => new LayoutFirstScreen();

        public virtual FluxoLogin GetFluxoLogin() => FluxoLogin.Default;

        public virtual bool GetSendEmailBoasVindas() => true;

        public virtual string GetUrlIndique() => null;

        #endregion
    }

    /// <summary>
    /// Registers the platform's services: one push service, since each new one replaces Pushwoosh's manager.
    /// </summary>
    public class AndroidInitializer : IPlatformInitializer
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Each DependencyService.Get result is registered as a single instance, so Prism hands
            // out that same object every time it is resolved.
            containerRegistry.RegisterInstance(DependencyService.Get<ISnackBarService>());
            containerRegistry.RegisterInstance(DependencyService.Get<IPushWooshService>());
            containerRegistry.RegisterInstance(DependencyService.Get<IContactService>());
            containerRegistry.RegisterInstance(DependencyService.Get<IFirebaseAnalyticsService>());
        }
    }
}
