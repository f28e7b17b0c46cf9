/*
 * Backs a popup that offers to add a customer or import contacts, plus a close action. Each of the
 * two actions clears CanExecuteCommand, awaits its navigation and then sets the flag again. Both
 * commands observe that property, so neither can start while the other is running. Close clears
 * the popup stack and has no such guard.
 */
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelDialogCadastrarCliente : BaseViewModel
    {
        public ViewModelDialogCadastrarCliente(INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService)
            : base(navigationService,
                alertService,
                dialogService,
                eventAggregator,
                snackBarService,
                pushWooshService)
        {
            ImportContactsCommand = new DelegateCommand(async () => await ImportContactsAsync()).ObservesCanExecute(() => CanExecuteCommand);
            CloseCommand = new DelegateCommand(async () => await NavigationService.TryClearPopupStackAsync());
            AddCustomerCommand = new DelegateCommand(async () => await AddCustomerAsync()).ObservesCanExecute(() => CanExecuteCommand);
        }

        public ICommand ImportContactsCommand { get; }

        public ICommand AddCustomerCommand { get; }

        public ICommand CloseCommand { get; }

        /// <summary>
        /// The popup reads no navigation parameters.
        /// </summary>
        public override void Initialize(INavigationParameters parameters) { }

        private async System.Threading.Tasks.Task AddCustomerAsync()
        {
            CanExecuteCommand = false;
            await NavigationService.TryNavigateAsync("ViewClienteCadastro");
            CanExecuteCommand = true;
        }

        private async System.Threading.Tasks.Task ImportContactsAsync()
        {
            CanExecuteCommand = false;
            // Passes RefreshList with the value true to the import page as a key and value pair.
            await NavigationService.TryNavigateAsync("ViewClienteImportarContatos", ("RefreshList", true));
            CanExecuteCommand = true;
        }
    }
}
