// Stand-in for Xamarin.Essentials 1.8.1 (its netstandard build throws): connectivity, main thread, app info,
// and the device features the app opens (browser, share, clipboard, sign-in, picture), shown on the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    /// <summary>
    /// The device's side: the app's data folder (env var SYRABEX_DATA_DIR, default ~/.syrabex), and where the
    /// device features show what they do and ask the user (the screen stand-in sets both; Ask is called on a
    /// worker thread and blocks until the user answers).
    /// </summary>
    public static class DeviceHost
    {
        public static string DataFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("SYRABEX_DATA_DIR");
                return string.IsNullOrEmpty(folder) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".syrabex") : folder;
            }
        }

        public static TextWriter Output { get; set; } = Console.Out;

        public static Func<string, string> Ask { get; set; } = question =>
        {
            Console.Out.WriteLine(question);
            return Console.ReadLine();
        };

        internal static void Show(string text) => Output.WriteLine(text);

        internal static Task<string> AskAsync(string question) => Task.Run(() => Ask(question));
    }

    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;
    }

    /// <summary>
    /// The app's UI loop, the one Xamarin.Forms' Device posts to.
    /// </summary>
    public static class MainThread
    {
        public static bool IsMainThread => !Device.IsInvokeRequired;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread)
            {
                action();
            }
            else
            {
                Device.BeginInvokeOnMainThread(action);
            }
        }

        public static Task InvokeOnMainThreadAsync(Action action) => Device.InvokeOnMainThreadAsync(action);

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask) => Device.InvokeOnMainThreadAsync(funcTask);

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask) => Device.InvokeOnMainThreadAsync(funcTask);
    }

    /// <summary>
    /// The running Forms application's assembly: its title (or name) and version.
    /// </summary>
    public static class AppInfo
    {
        static Assembly AppAssembly => Application.Current?.GetType().Assembly ?? Assembly.GetEntryAssembly();

        public static string Name => AppAssembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? AppAssembly.GetName().Name;

        public static Version Version => AppAssembly.GetName().Version;
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));

        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) => OpenAsync(new Uri(uri));

        public static Task OpenAsync(Uri uri)
        {
            DeviceHost.Show("[browser] " + uri.AbsoluteUri);
            return Task.CompletedTask;
        }
    }

    public class ShareTextRequest
    {
        public string Text { get; set; }

        public string Title { get; set; }

        public string Uri { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            DeviceHost.Show($"[share] {request.Title}: {request.Text} {request.Uri}".TrimEnd());
            return Task.CompletedTask;
        }
    }

    public static class Clipboard
    {
        public static Task SetTextAsync(string text)
        {
            DeviceHost.Show("[clipboard] " + text);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The values the sign-in page sent back to the app's callback address (query and fragment).
    /// </summary>
    public class WebAuthenticatorResult
    {
        readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        public WebAuthenticatorResult(Uri uri)
        {
            var parts = (uri.Query.TrimStart('?') + "&" + uri.Fragment.TrimStart('#')).Split('&');
            foreach (var part in parts.Where(p => p.Length > 0))
            {
                var pair = part.Split(new[] { '=' }, 2);
                _properties[Uri.UnescapeDataString(pair[0])] = pair.Length > 1 ? Uri.UnescapeDataString(pair[1].Replace('+', ' ')) : "";
            }
        }

        public string Get(string key) => _properties.TryGetValue(key, out var value) ? value : null;
    }

    /// <summary>
    /// Sign-in stand-in: shows the sign-in address and asks for the callback address the sign-in returned;
    /// an empty answer is the user closing the browser.
    /// </summary>
    public static class WebAuthenticator
    {
        public static async Task<WebAuthenticatorResult> AuthenticateAsync(Uri url, Uri callbackUrl)
        {
            var answer = await DeviceHost.AskAsync($"[sign-in] {url.AbsoluteUri}\nType the address it returned to ({callbackUrl.AbsoluteUri}?...), or nothing to close:");
            if (string.IsNullOrWhiteSpace(answer))
            {
                throw new TaskCanceledException();
            }
            answer = answer.Trim();
            return new WebAuthenticatorResult(new Uri(answer.Contains("://") ? answer : callbackUrl.AbsoluteUri.TrimEnd('/') + "/?" + answer.TrimStart('?')));
        }
    }

    public class MediaPickerOptions
    {
        public string Title { get; set; }
    }

    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }
    }

    /// <summary>
    /// The camera and the gallery: the user names a picture file on the screen; nothing (or a missing
    /// file) is a cancel.
    /// </summary>
    public static class MediaPicker
    {
        public static Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null) => AskFile("[gallery]", options);

        public static Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => AskFile("[camera]", options);

        static async Task<FileResult> AskFile(string source, MediaPickerOptions options)
        {
            var path = (await DeviceHost.AskAsync($"{source} {(options?.Title == null ? "" : options.Title + ": ")}Type the path of a picture file, or nothing to cancel:"))?.Trim();
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            return new FileResult(Path.GetFullPath(path));
        }
    }
}
