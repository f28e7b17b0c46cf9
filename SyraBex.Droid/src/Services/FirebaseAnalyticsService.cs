/*
 * Sends analytics events and the user id to Firebase Analytics, gated by IsRelease, which is fixed
 * to true here. Both shorter LogEvent overloads funnel into the dictionary overload, which copies
 * each pair into an Android Bundle of string values. The Firebase instance is fetched from the
 * current activity's application context on every call.
 */
using Android.OS;
using Firebase.Analytics;
using System.Collections.Generic;
using SyraBex.Services;

[assembly: Xamarin.Forms.Dependency(typeof(SyraBex.Droid.Services.FirebaseAnalyticsService))]
namespace SyraBex.Droid.Services
{
    public class FirebaseAnalyticsService : IFirebaseAnalyticsService
    {
        public bool IsRelease { get; } = true;

        public void LogEvent(string eventId)
        {
            LogEvent(eventId, null);
        }

        public void LogEvent(string eventId, string paramName, string value)
        {
            // Builds a one-entry dictionary, so a null paramName makes the dictionary initializer
            // throw before anything is logged.
            LogEvent(eventId, new Dictionary<string, string>() { { paramName, value } });
        }

        public void SetUserId(string userId)
        {
            if (IsRelease)
            {
                var firbaseAnalytics = FirebaseAnalytics.GetInstance(Plugin.CurrentActivity.CrossCurrentActivity.Current.AppContext);
                firbaseAnalytics.SetUserId(userId);
            }
        }

        public void LogEvent(string eventId, IDictionary<string, string> parameters)
        {
            if (IsRelease)
            {
                var firbaseAnalytics = FirebaseAnalytics.GetInstance(Plugin.CurrentActivity.CrossCurrentActivity.Current.AppContext);

                // A null dictionary logs the event with no bundle at all, while an empty one logs
                // it with an empty bundle.
                if (parameters == null)
                {
                    firbaseAnalytics.LogEvent(eventId, null);
                }
                else
                {
                    var bundle = new Bundle();

                    foreach (var item in parameters)
                    {
                        bundle.PutString(item.Key, item.Value);
                    }

                    firbaseAnalytics.LogEvent(eventId, bundle);
                }
            }
        }
    }
}
