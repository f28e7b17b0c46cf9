/*
 * Logs analytics events by id with zero, one or many string parameters, and sets the analytics
 * user id.
 */
using System.Collections.Generic;

namespace SyraBex.Services
{
    public interface IFirebaseAnalyticsService
    {
        void LogEvent(string eventId);

        void LogEvent(string eventId, string paramName, string value);

        void LogEvent(string eventId, IDictionary<string, string> parameters);

        void SetUserId(string userId);
    }
}
