/*
 * Holds the shared state and close plumbing for dialog view models. Prism calls OnDialogOpened,
 * which stores the incoming parameters in Parameters. CanCloseDialog and OnDialogClosed are
 * overridable hooks for derived dialogs. Closing goes through the RequestClose event, either from
 * CloseCommand or from OnRequestClose.
 */
using System;
using System.Windows.Input;
using Prism.Commands;
using Prism.Services.Dialogs;
using SyraBex.Models;

namespace SyraBex.ViewModels
{
    public abstract class BaseDialogModel : ObservableObject, IDialogAware, IDialogResult
    {
        private Exception _exception;

        private IDialogParameters _parameters;

        private bool _canRunCommand = true;

        protected BaseDialogModel()
        {
            // Closes the dialog without result parameters by invoking RequestClose with null.
            CloseCommand = new DelegateCommand(() => RequestClose(null));
        }

        public void OnRequestClose(IDialogParameters parameters)
        {
            RequestClose?.Invoke(parameters);
        }

        public event Action<IDialogParameters> RequestClose;

        public bool CanRunCommand
        {
            get => _canRunCommand;
            set
            {
                if (_canRunCommand == value) return;
                _canRunCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand CloseCommand { get; }

        public Exception Exception
        {
            get => _exception;
            set
            {
                if (Equals(_exception, value)) return;
                _exception = value;
                OnPropertyChanged();
            }
        }

        public IDialogParameters Parameters
        {
            get => _parameters;
            set
            {
                if (Equals(_parameters, value)) return;
                _parameters = value;
                OnPropertyChanged();
            }
        }

        public virtual bool CanCloseDialog()
        {
            return true;
        }

        public virtual void OnDialogClosed()
        {
        }

        /// <summary>
        /// Derived dialogs that override this should call the base method so that Parameters is
        /// still filled in.
        /// </summary>
        public virtual void OnDialogOpened(IDialogParameters parameters)
        {
            Parameters = parameters;
        }

    }
}
