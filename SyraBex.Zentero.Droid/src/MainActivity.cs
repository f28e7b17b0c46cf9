/*
 * Configures the app's launcher activity by overriding per-environment values the shared base
 * activity asks for. Production gets its own web URL, each known environment maps to a partner id,
 * and registration is switched on.
 */
using Android.App;
using Android.Runtime;
using Android.Views;
using SyraBex.App.Core.Android;

namespace SyraBex.Zentero.Droid
{
    /// <summary>
    /// Declaring ScreenSize and Orientation changes means the activity is not recreated when they
    /// change. The splash theme applies at launch.
    /// </summary>
    [Activity(Label = "Salon Demo", Icon = "@drawable/ic_launcher", Theme = "@style/Theme.Splash", MainLauncher = true, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : SyraBexMainActivity
    {
        public override string GetAppCenterKey()
        {
            return "APP_CENTER_KEY";
        }
        public override string GetBaseUrlWeb(ApiEnvironment ambiente)
        {
            switch (ambiente)
            {
                case ApiEnvironment.Production:
                    return "https://app.salon-demo.example";
                default:
                    // Only Production overrides the URL, and every other environment uses the base
                    // activity's value.
                    return base.GetBaseUrlWeb(ambiente);
            }
        }

        public override int GetIdParceiro(ApiEnvironment ambiente)
        {
            switch (ambiente)
            {
                case ApiEnvironment.Production:
                    return 265;
                case ApiEnvironment.Homologation:
                    return 52;
                case ApiEnvironment.Development:
                    return 12;
                // Any environment not listed above gets the Production id, 265.
                default:
                    return 265;
            }
        }

        public override bool GetRegisterEnabled()
        {
            return true;
        }
    }
}
