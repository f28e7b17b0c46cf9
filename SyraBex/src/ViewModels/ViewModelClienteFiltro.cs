/*
 * Backs the customer filter page. Initialize takes an incoming "filtro" or starts with a blank
 * one, and ClearFilter replaces it with a new blank one. PerformFilterAsync runs ValidateFilter,
 * which stores its failure text in ErrorMessage for the alert. When validation passes, it copies
 * the fields into a new ClienteFiltroV2, with CPF/CNPJ, phone and state registration passed
 * through ClearNumber, and navigates back with that filter and RefreshList set to true. Both
 * commands observe CanExecuteCommand.
 */
using System;
using System.Net.Mail;
using System.Windows.Input;
using SyraBex.ApiAccess;
using ClienteEntities.Filters;
using SyraBex.Services;
using Xamarin.Forms;
using Prism.Services;
using Prism.Navigation;
using Prism.Commands;
using Prism.Services.Dialogs;
using Prism.Events;
using SyraBex.Core.Domain;

namespace SyraBex.ViewModels
{
    public class ViewModelClienteFiltro : BaseViewModel
    {
        #region Attributes

        private ICommand performFilterCommand;

        private ICommand clearFilterCommand;

        private ClienteFiltroV2 _filter;

        private string _errorMessage;

        #endregion

        #region Properties

        public ICommand PerformFilterCommand
        {
            get => performFilterCommand;
            set
            {
                if (Equals(performFilterCommand, value))
                    return;
                performFilterCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand ClearFilterCommand
        {
            get => clearFilterCommand;
            set
            {
                if (Equals(clearFilterCommand, value))
                    return;
                clearFilterCommand = value;
                OnPropertyChanged();
            }
        }

        public ClienteFiltroV2 Filter
        {
            get => _filter;
            set
            {
                if (Equals(_filter, value))
                    return;
                _filter = value;
                OnPropertyChanged();
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                // Uses an ordinal comparison, so only an exact text change raises the
                // notification.
                if (string.Equals(_errorMessage, value, System.StringComparison.Ordinal))
                    return;
                _errorMessage = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region .Ctor

        public ViewModelClienteFiltro(
            INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
             IEventAggregator eventAggregator,
             ISnackBarService snackBarService,
             IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // PerformFilterAsync is async void so it fits the Action that DelegateCommand takes.
            // Its exceptions are handled inside its own try block.
            PerformFilterCommand = new DelegateCommand(PerformFilterAsync).ObservesCanExecute(() => CanExecuteCommand);
            ClearFilterCommand = new DelegateCommand(ClearFilter).ObservesCanExecute(() => CanExecuteCommand);
        }
        #endregion

        #region Methods

        public override void  Initialize(INavigationParameters parameters)
        {
            // A "filtro" key holding null still leaves Filter null, which the next check replaces
            // with a blank filter.
            if (parameters.ContainsKey("filtro"))
            {
                Filter = parameters.GetValue<ClienteFiltroV2>("filtro");
            }

            if (Filter == null)
            {
                Filter = new ClienteFiltroV2();
            }
        }

        private void ClearFilter()
        {
            Filter = new ClienteFiltroV2();
        }

        private async void PerformFilterAsync()
        {
            // Validation runs before the commands are disabled, so the rejection path never
            // changes CanExecuteCommand.
            if (!ValidateFilter(Filter))
            {
                await AlertService.DisplayAlertAsync(ErrorMessage);
                return;
            }

            CanExecuteCommand = false;

            try
            {
                // Builds a new filter instead of changing the bound Filter, so the page keeps the
                // text as typed. Only CPF/CNPJ, phone, state registration, name and email are
                // carried over.
                var clienteFiltro = new ClienteFiltroV2();

                if (!string.IsNullOrEmpty(Filter?.CNPJCPF))
                {
                    string filter = Filter.CNPJCPF.ClearNumber();

                    clienteFiltro.CNPJCPF = filter;
                }

                if (!string.IsNullOrEmpty(Filter?.Telefone))
                {
                    string filter = Filter.Telefone.ClearNumber();

                    clienteFiltro.Telefone = filter;
                }

                if (!string.IsNullOrEmpty(Filter?.InscricaoEstadual))
                {
                    clienteFiltro.InscricaoEstadual = Filter.InscricaoEstadual.ClearNumber();
                }

                // Name and email are copied as typed, including empty or null values.
                clienteFiltro.Nome = Filter.Nome;

                clienteFiltro.Email = Filter.Email;

                var parameters = new NavigationParameters
                {
                    { "filtro", clienteFiltro },
                    {"RefreshList", true }
                };

                await NavigationService.TryNavigateBackAsync(parameters);
                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                CanExecuteCommand = true;
            }
        }

        private bool ValidateFilter(ClienteFiltroV2 filter)
        {
            try
            {
                if (filter == null)
                {
                    ErrorMessage = "Houve um problema ao aplicar o filtro, tente novamente.";
                    return false;
                }

                // Rejects only a name of one or two characters. Null or empty passes, "Jo" fails
                // and "Joa" passes.
                if (filter.Nome is string Nome &&
                    !string.IsNullOrEmpty(Nome) && Nome.Length > 0 && Nome.Length < 3)
                {
                    ErrorMessage = "Você precisa inserir no mínimo 3 caracteres.";
                    return false;
                }

                // Clears the previous message, so ErrorMessage is non-null only after a failed
                // validation.
                ErrorMessage = null;
                return true;
            }
            catch (Exception)
            {
                // An exception returns false without setting ErrorMessage, so the alert shows
                // whatever message was stored before.
                return false;
            }
        }

        #endregion
    }
}
