/*
 * Bridges Pushwoosh notifications into the shared push service. The constructor installs a new
 * Android PushManager and subscribes to its accepted and received events. Each handler hashes the
 * payload with CalculateMD5Hash, wraps the title, message and custom data in event args, and
 * raises the matching event. The class also exposes the device hardware id and sets the in-app
 * user id from an email.
 */
using Pushwoosh;
using System;
using Xamarin.Forms;
using SyraBex.Droid;
using SyraBex.Droid.Services;
using SyraBex.Services;

[assembly: Dependency(typeof(PushWooshServiceImplementation))]
namespace SyraBex.Droid.Services
{
    public class PushWooshServiceImplementation : IPushWooshService
    {
        public event EventHandler<PushOpenedEventArgs> PushOpened;
        public event EventHandler<PushReceivedEventArgs> PushReceived;

        public PushWooshServiceImplementation()
        {
            PushManager.Instance = new Pushwoosh.Droid.PushManager();
            PushManager.Instance.PushAccepted += Instance_PushAccepted;
            PushManager.Instance.PushReceived += Instance_PushReceived;
        }

        private void Instance_PushReceived(object sender, PushNotificationEventArgs e)
        {
            var hash = e.Notification.Payload.CalculateMD5Hash();
            var _args = new PushReceivedEventArgs(hash, e.Notification.Title, e.Notification.Message, e.Notification.CustomData);

            // The args are built on the notification's thread and only the raise is marshalled to
            // the main thread, so subscribers can update the UI directly.
            Device.BeginInvokeOnMainThread(() => PushReceived?.Invoke(this, _args));
        }

        private void Instance_PushAccepted(object sender, PushNotificationEventArgs e)
        {
            var hash = e.Notification.Payload.CalculateMD5Hash();
            var _args = new PushOpenedEventArgs(hash, e.Notification.Title, e.Notification.Message, e.Notification.CustomData);

            Device.BeginInvokeOnMainThread(() => PushOpened?.Invoke(this, _args));
        }

        public string GetHwid() => PushNotificationsManager.Instance.Hwid;

        public void SetEmail(string email) => Pushwoosh.InApp.PushwooshInApp.Instance.UserId = email;
    }
}
