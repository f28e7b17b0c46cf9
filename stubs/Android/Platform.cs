// Stand-in for Xamarin.Forms.Platform.Android (needs Mono.Android, not here): Forms.Init installs Xamarin.Forms'
// platform services on one UI loop thread, FormsAppCompatActivity loads the app onto the text screen.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;
using Context = Android.Content.Context;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Android.OS.Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
            {
                return;
            }
            Device.PlatformServices = new Platform.Android.PlatformServices();
            Device.Info = new Platform.Android.PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, Platform.Android.SystemResources>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            Android.Screen.Attach();
            IsInitialized = true;
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        Application _application;
        bool _started;

        /// <summary>
        /// Makes the app current; the screen shows its pages from now on.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!_started && _application != null)
            {
                _started = true;
                _application.SendStart();
            }
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement newElement)
        {
            NewElement = newElement;
        }

        public TElement NewElement { get; }
    }

    public class FormsEditText : global::Android.Widget.EditText
    {
        public FormsEditText(Context context) : base(context)
        {
        }
    }

    public class EntryRenderer : global::Android.Views.View
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        public FormsEditText Control { get; private set; }

        protected virtual void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            // This only creates the control. Xamarin.Forms' EntryRenderer also copies the Entry's
            // text, placeholder and other properties onto the native control and listens for
            // edits, and none of that happens here.
            if (e.NewElement != null && Control == null)
            {
                Control = new FormsEditText(Context);
            }
        }
    }

    /// <summary>
    /// The phone's main thread: one thread running a queue. Async code started on it comes back to it; it
    /// counts the async void methods in flight and when it last ran something, so the screen can wait until idle.
    /// </summary>
    internal sealed class MainLoop : SynchronizationContext
    {
        public static readonly MainLoop Instance = new MainLoop();

        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        readonly Stopwatch _clock = Stopwatch.StartNew();
        readonly Thread _thread;
        volatile bool _running;
        long _lastActivity;
        int _operations;

        MainLoop()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        public bool IsMainThread => Thread.CurrentThread == _thread;

        public int Operations => Volatile.Read(ref _operations);

        public long SinceActivity => _clock.ElapsedMilliseconds - Interlocked.Read(ref _lastActivity);

        public bool IsEmpty => _queue.Count == 0 && !_running;

        public void Post(Action action)
        {
            Interlocked.Exchange(ref _lastActivity, _clock.ElapsedMilliseconds);
            _queue.Add(action);
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

        public override void OperationStarted() => Interlocked.Increment(ref _operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref _operations);

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>
        /// Runs the action on the loop and waits for it (at most the timeout, if given).
        /// </summary>
        public void Invoke(Action action, TimeSpan? timeout = null)
        {
            if (IsMainThread)
            {
                action();
                return;
            }
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            Post(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
                finally
                {
                    done.Set();
                }
            });
            if (!done.Wait(timeout ?? System.Threading.Timeout.InfiniteTimeSpan))
            {
                throw new TimeoutException("The UI thread is blocked.");
            }
            error?.Throw();
        }

        public T Invoke<T>(Func<T> func, TimeSpan? timeout = null)
        {
            var result = default(T);
            Invoke(() => { result = func(); }, timeout);
            return result;
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Delay(interval).ContinueWith(_ => Post(() =>
            {
                if (callback())
                {
                    StartTimer(interval, callback);
                }
            }));
        }

        void Run()
        {
            // The phone's language: Portuguese (Brazil), as the phones the app is written for are set, written as
            // their culture data writes it (the app's comments show it): abbreviated names without a period
            // ("05 março - qua"), the currency symbol right before the amount ("R$10,00"), numbers ("N") with
            // two decimals.
            var idioma = new CultureInfo("pt-BR");
            idioma.DateTimeFormat.AbbreviatedDayNames = idioma.DateTimeFormat.AbbreviatedDayNames.Select(n => n.TrimEnd('.')).ToArray();
            idioma.DateTimeFormat.AbbreviatedMonthNames = idioma.DateTimeFormat.AbbreviatedMonthNames.Select(n => n.TrimEnd('.')).ToArray();
            idioma.DateTimeFormat.AbbreviatedMonthGenitiveNames = idioma.DateTimeFormat.AbbreviatedMonthGenitiveNames.Select(n => n.TrimEnd('.')).ToArray();
            idioma.NumberFormat.CurrencyPositivePattern = 0;
            idioma.NumberFormat.NumberDecimalDigits = 2;
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = idioma;
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                _running = true;
                SetSynchronizationContext(this);
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // On a phone, an exception that reaches the main looper ends the app. Here it
                    // is recorded and printed, and the loop goes on with the next queued action.
                    global::Android.Screen.Crash(e);
                }
                Interlocked.Exchange(ref _lastActivity, _clock.ElapsedMilliseconds);
                _running = false;
            }
        }
    }

    internal sealed class PlatformServices : IPlatformServices
    {
        static readonly HttpClient _http = new HttpClient();

        public bool IsInvokeRequired => !MainLoop.Instance.IsMainThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// This is always Light here, while Xamarin.Forms on Android follows the system's dark or
        /// light setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => MainLoop.Instance.Post(action);

        public Ticker CreateTicker() => new LoopTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

        /// <summary>
        /// Android's sizes in sp.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => _http.GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStore();

        /// <summary>
        /// This only prints the address, whereas Xamarin.Forms on Android starts an intent that
        /// opens it in a browser or another app.
        /// </summary>
        public void OpenUriAction(Uri uri) => global::Android.Screen.Notice("[browser] " + uri.AbsoluteUri);

        public void StartTimer(TimeSpan interval, Func<bool> callback) => MainLoop.Instance.StartTimer(interval, callback);

        public void QuitApplication() => global::Android.Screen.Notice("[app closed]");

        /// <summary>
        /// Every view measures as a fixed 100 by 20 here, whereas the Android platform measures the
        /// view's native control against the given constraints.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));
    }

    /// <summary>
    /// Animation frames every 16 ms on the UI loop while something animates.
    /// </summary>
    internal sealed class LoopTicker : Ticker
    {
        int _generation;

        protected override void EnableTimer() => Tick(++_generation);

        protected override void DisableTimer() => _generation++;

        void Tick(int generation) => Task.Delay(16).ContinueWith(_ => MainLoop.Instance.Post(() =>
        {
            if (generation == _generation)
            {
                SendSignals(-1);
                Tick(generation);
            }
        }));
    }

    internal sealed class SystemResources : ISystemResourcesProvider
    {
        /// <summary>
        /// This returns an empty dictionary, whereas Xamarin.Forms on Android fills the system
        /// resources with the device text styles (title, body and so on). A DynamicResource to one
        /// of those styles finds nothing in this stub.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    internal sealed class PhoneInfo : DeviceInfo
    {
        /// <summary>
        /// These are fixed values for a 1080 by 1920 screen at a scale of 2.625, whereas
        /// Xamarin.Forms on Android reads them from the device's display metrics.
        /// </summary>
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(411, 731);

        public override double ScalingFactor => 2.625;
    }

    /// <summary>
    /// Forms' application store: files under the data folder.
    /// </summary>
    internal sealed class IsolatedStore : IIsolatedStorageFile
    {
        static string Full(string path) => Path.Combine(DeviceHost.DataFolder, "isolated", path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
