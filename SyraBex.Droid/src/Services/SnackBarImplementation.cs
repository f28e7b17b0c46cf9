/*
 * Shows a Material Snackbar on the current activity's content view, with an optional action
 * button.
 */
using Android.Views;
using Google.Android.Material.Snackbar;
using System;
using Xamarin.Forms;
using SyraBex.Services;

[assembly: Dependency(typeof(SyraBex.Droid.Services.SnackBarImplementation))]
namespace SyraBex.Droid.Services
{
    public class SnackBarImplementation : ISnackBarService
    {
        public void Notify(string message, SnackBarDuration duration = SnackBarDuration.Short)
        {
            Notify(message, null, null, duration);
        }

        public void Notify(string message, string actionText, Action<object> action, SnackBarDuration duration = SnackBarDuration.Short)
        {
            // The duration enum value is treated as seconds and scaled to milliseconds; for
            // example, a value of 3 becomes 3000.
            var snack = Snackbar.Make(((Android.App.Activity)Forms.Context).FindViewById(Android.Resource.Id.Content), message, (int)duration * 1000);
            // The action is attached only when both the text and the callback are given.
            if (actionText != null && action != null)
                snack.SetAction(actionText, (Action<Android.Views.View>)action);
            snack.Show();
        }
    }
}
