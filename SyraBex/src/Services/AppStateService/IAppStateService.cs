/*
 * Holds app-wide state: asynchronous initialisation, an install identifier and a readable and
 * writable log level.
 */
using System;
using System.Threading.Tasks;
using SyraBex.Services.LoggingService;

namespace SyraBex.Services.AppStateService
{
    public interface IAppStateService
    {
        Task Init();
        Guid GetInstallId();
        AppLogLevel GetAppLogLevel();
        void SetAppLogLevel(AppLogLevel level);
    }
}
