/*
 * Sends app events to AppCenter Analytics and handled exceptions to AppCenter Crashes, after
 * checking each against the level stored by IAppStateService. Both paths copy the caller's
 * properties and add the install id, so reports from one installation share that value.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using SyraBex.Services.AppStateService;

namespace SyraBex.Services.LoggingService
{
    /// <summary>
    /// Sends events and exceptions to AppCenter. An event goes out only when its level is at
    /// least the app's log level; exceptions count as Error.
    /// </summary>
    public class LoggingService : ILoggingService
    {
        private readonly IAppStateService _appStateService;

        public LoggingService(IAppStateService appStateService)
        {
            _appStateService = appStateService;
        }

        public void LogEvent(AppLogLevel level, string message)
        {
            LogEvent(level, message, null);
        }

        public void LogEvent(AppLogLevel level, string message, Dictionary<string, string> dict)
        {
            if (!DeveRegistrar(level))
                return;

            // The caller's dictionary is copied, not changed. Level and InstallId are set after
            // the copy, so they replace any caller keys with the same names. Before
            // AppStateService.Init has stored an id, InstallId is Guid.Empty.
            var propriedades = new Dictionary<string, string>(dict ?? new Dictionary<string, string>())
            {
                ["Level"] = level.ToString(),
                ["InstallId"] = _appStateService.GetInstallId().ToString()
            };

            Analytics.TrackEvent(message, propriedades);
        }

        public void LogException(Exception exception)
        {
            LogException(exception, null);
        }

        public void LogException(Exception exception, Dictionary<string, string> properties)
        {
            if (!DeveRegistrar(AppLogLevel.Error))
                return;

            var propriedades = new Dictionary<string, string>(properties ?? new Dictionary<string, string>())
            {
                ["InstallId"] = _appStateService.GetInstallId().ToString()
            };

            // Exceptions go through the same level gate as Error events, and they carry no Level
            // property.
            Crashes.TrackError(exception, propriedades);
        }

        private bool DeveRegistrar(AppLogLevel level)
        {
            var nivelApp = _appStateService.GetAppLogLevel();
            // None turns all logging off. Otherwise a level passes when its enum value is at or
            // above the app's level, so with the default Info, any level ranked below Info is
            // dropped.
            return nivelApp != AppLogLevel.None && level >= nivelApp;
        }
    }
}
