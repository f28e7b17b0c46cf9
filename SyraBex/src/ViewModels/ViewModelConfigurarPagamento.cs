/*
 * Loads the seller's payment methods from the payment API and handles a tap on one of them.
 * Initialize and a Back return both call ReloadData. ReloadData wraps the request in IsBusy,
 * clears Error first, and uses a local error callback to set ShowViewType and Error when the
 * request fails. ItemTapped checks the loaded MultPaymentList so that only one method other than
 * id 4 is active at a time. It then sends the tapped method to a page, a browser prompt or an
 * alert.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using PagamentoEntities.Entities.MultiPagamento;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Essentials;
using SyraBex.ApiAccess;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelConfigurarPagamento : BaseViewModel
    {
        private ObservableCollection<MultiPagamento> _multipagamentoLista;
        private bool _error;

        public ViewModelConfigurarPagamento(
            INavigationService navigationService,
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
            // The reload command is enabled only while the base CanExecute property is true, and
            // it is re-queried whenever that property changes.
            ReloadDataCommand = new DelegateCommand(async () => await ReloadData()).ObservesCanExecute(() => CanExecute);
            ItemTappedCommand = new DelegateCommand<MultiPagamento>(async (multipayment) => await ItemTapped(multipayment));
        }
        
        public ICommand ItemTappedCommand { get; }

        public ObservableCollection<MultiPagamento> MultPaymentList
        {
            get => _multipagamentoLista;
            set
            {
                if (Equals(MultPaymentList, value))
                    return;

                _multipagamentoLista = value;

                OnPropertyChanged(nameof(MultPaymentList));
            }
        }
        public bool Error
        {
            get => _error;
            set
            {
                if (_error == value)
                    return;

                _error = value;

                OnPropertyChanged(nameof(Error));
            }
        }
        public override async void Initialize(INavigationParameters parameters)
        {
            await ReloadData();
        }
        /// <summary>
        /// Initialize already does the first load, so only a Back return reloads, which brings in
        /// changes made on a page opened from ItemTapped.
        /// </summary>
        public override async void NavigatedTo(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() == NavigationMode.Back)
            {
                await ReloadData();
            }
        }

        public async Task ReloadData()
        {
            try
            {
                // Cleared before each request so that an earlier failure does not stay visible
                // after a later load succeeds.
                Error = false;
                // Maps the failed status to a screen state: BadRequest and GatewayTimeout show the
                // no-connection view, InternalServerError and every other code show the error
                // view, and in every case Error becomes true.
                void onError(ServiceResult<List<MultiPagamento>> result)
                {
                    switch (result.StatusCode)
                    {
                        case HttpStatusCode.BadRequest:
                            ShowViewType = ShowViewType.NoConnection;
                            break;
                        case HttpStatusCode.GatewayTimeout:
                            ShowViewType = ShowViewType.NoConnection;
                            break;
                        case HttpStatusCode.InternalServerError:
                            ShowViewType = ShowViewType.Error;
                            break;
                        default:
                            ShowViewType = ShowViewType.Error;
                            break;
                    }

                    Error = true;
                }

                IsBusy = true;

                // The route ends with the current user's seller id, and onError is handed to Get
                // to run on failure rather than being called here.
                var multipagamentoLista = await Get<List<MultiPagamento>>(
                    baseUrl: SharedFunction.GetUrlApi(UrlApiBase.Pagamento),
                    methodName: $"pagamento/multipagamento/listar/{Usuario.IdVendedorUsuario}",
                    errorAction: onError);

                // A null result becomes an empty collection, so after a completed load the bound
                // list is never null.
                MultPaymentList = multipagamentoLista != null
                    ? new ObservableCollection<MultiPagamento>(multipagamentoLista)
                    : new ObservableCollection<MultiPagamento>();
            }
            finally
            {
                // There is no catch, so an exception from Get still reaches the caller, but IsBusy
                // is reset first.
                IsBusy = false;
            }
        }

        private async Task ItemTapped(MultiPagamento multipayment)
        {
            const string url = "http://portal.example";

            // Id 4 is exempt from the single-active rule both ways: tapping it skips the check,
            // and an active id 4 never blocks another. Example: with id 2 active, tapping 1 shows
            // the alert and stops, while tapping 2 or 4 goes on.
            if (multipayment.IdMultiPagamento != 4 && MultPaymentList.Any(mp =>
                mp.Ativo && mp.IdMultiPagamento != 4 && mp.IdMultiPagamento != multipayment.IdMultiPagamento))
            {
                await AlertService.DisplayAlertAsync("Você já possui um meio de pagamento ativo. \r\n\r\nPara ativar um novo, é necessário desabilitar e habilitar sua nova escolha.");
                return;
            }

            // Ids 3 and 6 are managed only on the web: the user is asked, and the system browser
            // opens only on "Sim". Any unlisted id goes to the same page as id 1.
            switch (multipayment.IdMultiPagamento)
            {
                case 1:  
                    await NavigationService.TryNavigateAsync("ViewPagSeguro");
                    break;
                case 2:
                    await NavigationService.TryNavigateAsync("ViewPayPal");
                    break;
                case 3:
                {
                    var openWeb = await AlertService.DisplayQuestionAsync(
                        "A gestão da forma de pagamento selecionada é apenas via Web.\r\n\r\nGostaria de ser redirecionado para configurá-lo ?", "Sim", "Não");
                    if (openWeb)
                        await Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
                }
                break;
                case 4:
                    await NavigationService.TryNavigateAsync("ViewPagamentoOfflineLista");
                    break;
                case 5:
                    await NavigationService.TryNavigateAsync("ViewMercadoPago");
                    break;
                case 6:
                {
                    var openWeb = await AlertService.DisplayQuestionAsync(
                        "A gestão da forma de pagamento selecionada é apenas via Web.\r\n\r\nGostaria de ser redirecionado para configurá-lo ?", "Sim", "Não");
                    if (openWeb)
                        await Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
                }
                    break;
                default:
                    await NavigationService.TryNavigateAsync("ViewPagSeguro");
                    break;
            }
        }
    }
}
