using System;
using System.Threading.Tasks;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    /// <summary>
    /// The loading popup. Opened by DoTaskWithLoadingAsync it runs "funcToExecute" once it is on
    /// screen and clears the popups when the work ends (with "autoCloseLoading", or when the work
    /// throws); opened plainly it only waits for the caller to clear it.
    /// </summary>
    public class ViewModelLoading : BaseViewModel
    {
        #region Propriedades

        private string _message;
        public string Message
        {
            get => _message;
            set
            {
                if (_message == value) return;
                _message = value;
                OnPropertyChanged();
            }
        }

        private Func<Task> _funcToExecute;
        private bool _autoCloseLoading = true;

        #endregion

        public ViewModelLoading(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
        }

        public override void Initialize(INavigationParameters parameters)
        {
            Message = parameters.GetValue<string>("displayMessage");
            _funcToExecute = parameters.GetValue<Func<Task>>("funcToExecute");

            if (parameters.ContainsKey("autoCloseLoading"))
                _autoCloseLoading = parameters.GetValue<bool>("autoCloseLoading");
        }

        /// <summary>
        /// The work runs only on the first arrival; coming back to this popup runs nothing again.
        /// Clearing the popup stack is harmless when the work already closed this popup.
        /// </summary>
        public override async void NavigatedTo(INavigationParameters parameters)
        {
            var funcToExecute = _funcToExecute;
            _funcToExecute = null;

            if (funcToExecute == null)
                return;

            var fecharLoading = _autoCloseLoading;
            try
            {
                await funcToExecute();
            }
            catch (Exception ex)
            {
                // A failed work never leaves the popup blocking the screen.
                fecharLoading = true;
                SharedFunction.LoggingService.LogException(ex);
            }

            if (fecharLoading)
                await NavigationService.TryClearPopupStackAsync();
        }
    }
}
