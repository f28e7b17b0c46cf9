// Stand-in for Microsoft.AppCenter (+ .Analytics, .Crashes; not served here): no service to send to,
// so what the app hands over is written to the log (Console and Debug).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        /// <summary>
        /// The appSecret is ignored and nothing is sent anywhere, unlike the App Center SDK, which
        /// connects to the service with it. This stub only logs the names of the services.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            Log.Write($"AppCenter started ({string.Join(", ", services.Select(s => s.Name))})");
        }
    }

    internal static class Log
    {
        public static void Write(string message)
        {
            Console.WriteLine("[AppCenter] " + message);
            System.Diagnostics.Debug.WriteLine("[AppCenter] " + message);
        }

        public static string Describe(IDictionary<string, string> properties)
        {
            return properties == null || properties.Count == 0 ? "" : " {" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "}";
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            Log.Write("event " + name + Log.Describe(properties));
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Log.Write("error " + exception + Log.Describe(properties));
        }
    }
}
