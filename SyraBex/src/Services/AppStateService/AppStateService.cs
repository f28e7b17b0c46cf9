using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using SyraBex.Services.LoggingService;

namespace SyraBex.Services.AppStateService
{
    /// <summary>
    /// Keeps the install id and the log level in Preferences; the install id is made once, on the
    /// first Init, and kept until the app data is cleared.
    /// </summary>
    public class AppStateService : IAppStateService
    {
        public const string InstallIdKey = "InstallIdKey";
        public const string AppLogLevelKey = "AppLogLevelKey";

        public Task Init()
        {
            if (!Guid.TryParse(Preferences.Get(InstallIdKey, ""), out _))
                Preferences.Set(InstallIdKey, Guid.NewGuid().ToString());

            return Task.CompletedTask;
        }

        public Guid GetInstallId()
        {
            return Guid.TryParse(Preferences.Get(InstallIdKey, ""), out var installId) ? installId : Guid.Empty;
        }

        public AppLogLevel GetAppLogLevel()
        {
            return (AppLogLevel)Preferences.Get(AppLogLevelKey, (int)AppLogLevel.Info);
        }

        public void SetAppLogLevel(AppLogLevel level)
        {
            Preferences.Set(AppLogLevelKey, (int)level);
        }
    }
}
