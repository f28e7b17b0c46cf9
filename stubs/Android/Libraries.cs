// Stand-in for the Android libraries 008 calls (Google Material Snackbar, Firebase Analytics,
// Plugin.CurrentActivity, Pushwoosh; none served here): snackbars and analytics show on the screen, pushes
// are typed on it (`push <title> | <message> | <custom data json>`).
using System;
using System.IO;
using System.Linq;
using Android.Content;
using Android.OS;
using Xamarin.Essentials;

namespace Google.Android.Material.Snackbar
{
    using View = global::Android.Views.View;

    public class Snackbar
    {
        readonly string _text;
        string _actionText;
        Action<View> _action;
        View _view;

        Snackbar(View view, string text)
        {
            _view = view;
            _text = text;
        }

        /// <summary>
        /// The duration argument is ignored here, whereas Material's Snackbar dismisses itself once
        /// that duration runs out.
        /// </summary>
        public static Snackbar Make(View view, string text, int duration) => new Snackbar(view ?? throw new ArgumentNullException(nameof(view)), text);

        public Snackbar SetAction(string text, Action<View> action)
        {
            _actionText = text;
            _action = action;
            return this;
        }

        /// <summary>
        /// Shown until the next command; one with an action can be tapped.
        /// </summary>
        public void Show()
        {
            if (_action == null)
            {
                global::Android.Screen.Notice("[snackbar] " + _text);
            }
            else
            {
                global::Android.Screen.Notify($"[snackbar] {_text} ({_actionText})", () => _action(_view), true);
            }
        }
    }
}

namespace Firebase.Analytics
{
    public class FirebaseAnalytics
    {
        static readonly FirebaseAnalytics _instance = new FirebaseAnalytics();

        public static FirebaseAnalytics GetInstance(Context context) => context == null ? throw new ArgumentNullException(nameof(context)) : _instance;

        public void SetUserId(string id) => global::Android.Screen.Notice("[analytics] user " + id);

        public void LogEvent(string name, Bundle parameters)
        {
            var values = parameters?.KeySet().Select(k => $"{k}={parameters.GetString(k)}");
            global::Android.Screen.Notice($"[analytics] {name} {string.Join(", ", values ?? Enumerable.Empty<string>())}".TrimEnd());
        }
    }
}

namespace Plugin.CurrentActivity
{
    using Android.App;

    public interface ICurrentActivity
    {
        Activity Activity { get; set; }

        Context AppContext { get; }

        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivity();

        class CurrentActivity : ICurrentActivity
        {
            public Activity Activity { get; set; }

            public Context AppContext => Application.Context;

            /// <summary>
            /// This only stores the activity passed in. Plugin.CurrentActivity's Init also
            /// registers activity lifecycle callbacks, so Activity follows whichever activity is
            /// resumed later; this stub never does that.
            /// </summary>
            public void Init(Activity activity, Bundle bundle) => Activity = activity;
        }
    }
}

namespace Pushwoosh
{
    public class PushNotification
    {
        public string Payload { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string CustomData { get; set; }
    }

    public class PushNotificationEventArgs : EventArgs
    {
        public PushNotificationEventArgs(PushNotification notification)
        {
            Notification = notification;
        }

        public PushNotification Notification { get; }
    }

    /// <summary>
    /// Raises PushReceived when a push arrives and PushAccepted when the user opens it; both on the
    /// delivering (non-UI) thread, as the real library does.
    /// </summary>
    public abstract class PushManager
    {
        public static PushManager Instance { get; set; }

        public event EventHandler<PushNotificationEventArgs> PushReceived;

        public event EventHandler<PushNotificationEventArgs> PushAccepted;

        internal void Receive(PushNotification notification) => PushReceived?.Invoke(this, new PushNotificationEventArgs(notification));

        internal void Accept(PushNotification notification) => PushAccepted?.Invoke(this, new PushNotificationEventArgs(notification));
    }

    /// <summary>
    /// The device id, made once and kept in the data folder.
    /// </summary>
    public class PushNotificationsManager
    {
        public static PushNotificationsManager Instance { get; } = new PushNotificationsManager();

        public string Hwid
        {
            get
            {
                var path = Path.Combine(DeviceHost.DataFolder, "hwid");
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(DeviceHost.DataFolder);
                    File.WriteAllText(path, Guid.NewGuid().ToString("N"));
                }
                return File.ReadAllText(path).Trim();
            }
        }
    }
}

namespace Pushwoosh.Droid
{
    public class PushManager : global::Pushwoosh.PushManager
    {
    }
}

namespace Pushwoosh.InApp
{
    public class PushwooshInApp
    {
        public static PushwooshInApp Instance { get; } = new PushwooshInApp();

        public string UserId { get; set; }
    }
}
