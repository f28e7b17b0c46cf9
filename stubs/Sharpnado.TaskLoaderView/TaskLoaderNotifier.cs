// Stand-in for Sharpnado.TaskLoaderView (not served here): TaskLoaderNotifier runs the task it is given
// and reports its state; TaskLoaderView hides its content while that task runs.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Sharpnado.Presentation.Forms
{
    public class TaskLoaderNotifier : INotifyPropertyChanged
    {
        private bool _isRunning;
        private Exception _error;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsRunning
        {
            get { return _isRunning; }
            private set { Set(ref _isRunning, value); }
        }

        /// <summary>What the last task threw, or null.</summary>
        public Exception Error
        {
            get { return _error; }
            private set { Set(ref _error, value); }
        }

        /// <summary>Starts the task and returns at once; IsRunning and Error follow it.</summary>
        public async void Load(Func<Task> taskSource)
        {
            Error = null;
            IsRunning = true;
            try
            {
                await taskSource();
            }
            catch (Exception ex)
            {
                Error = ex;
            }
            IsRunning = false;
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

namespace Sharpnado.Presentation.Forms.CustomViews
{
    public class TaskLoaderView : ContentView
    {
        public static readonly BindableProperty TaskLoaderNotifierProperty = BindableProperty.Create(nameof(TaskLoaderNotifier), typeof(TaskLoaderNotifier), typeof(TaskLoaderView), null,
            propertyChanged: (bindable, oldValue, newValue) => ((TaskLoaderView)bindable).OnNotifierChanged((TaskLoaderNotifier)oldValue, (TaskLoaderNotifier)newValue));

        public TaskLoaderNotifier TaskLoaderNotifier
        {
            get { return (TaskLoaderNotifier)GetValue(TaskLoaderNotifierProperty); }
            set { SetValue(TaskLoaderNotifierProperty, value); }
        }

        private void OnNotifierChanged(TaskLoaderNotifier oldNotifier, TaskLoaderNotifier newNotifier)
        {
            if (oldNotifier != null)
                oldNotifier.PropertyChanged -= Notifier_PropertyChanged;
            if (newNotifier != null)
                newNotifier.PropertyChanged += Notifier_PropertyChanged;
            UpdateContent();
        }

        private void Notifier_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Device.BeginInvokeOnMainThread(UpdateContent);
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == ContentProperty.PropertyName)
                UpdateContent();
        }

        /// <summary>The content is hidden while the task runs.</summary>
        private void UpdateContent()
        {
            // Only the content's visibility changes. No loading view or error view is shown, so
            // after a failed task the content comes back and Error is the only trace of the
            // failure. Sharpnado's view shows its own loader and error views.
            if (Content != null)
                Content.IsVisible = TaskLoaderNotifier == null || !TaskLoaderNotifier.IsRunning;
        }
    }
}
