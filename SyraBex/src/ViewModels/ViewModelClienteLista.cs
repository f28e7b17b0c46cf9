/*
 * Shows a paged list of clients fetched from the client API, with an optional filter and commands
 * for each client. ReloadDataAsync resets to page 1 and refills Customers, and LoadMoreAsync
 * appends the next page. Both fetch through GetCustomersAsync, which builds the query from
 * CurrentPage, PageSize and Filter. It advances CurrentPage only when a full page comes back;
 * otherwise it turns ShouldLoadMore off. Filter arrives through the "filtro" navigation parameter,
 * which FilterCustomersAsync also sends to the filter page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Input;
using Prism.Navigation;
using Prism.Services;

using ClienteEntities.Entities;
using Prism.Commands;
using Prism.Events;
using Prism.Services.Dialogs;
using ClienteEntities.Results;
using SyraBex.Services;
using ClienteEntities.Filters;

namespace SyraBex.ViewModels
{
    public class ViewModelClienteLista : BaseViewModel
    {
        #region Commands

        public ICommand CreateOrderCommand { get; }
        public ICommand OpenWhatsAppCommand { get; }
        public ICommand EditCustomerCommand { get; }
        public ICommand ImportContactsCommand { get; }
        public ICommand AddCustomerCommand { get; }
        public ICommand LoadMoreCommand { get; }
        public ICommand FilterCustomersCommand { get; }

        #endregion

        #region Properties

        private ObservableCollection<Cliente> customers = new ObservableCollection<Cliente>();

        public ObservableCollection<Cliente> Customers
        {
            get => customers;
            set
            {
                if (Equals(Customers, value)) return;
                customers = value;
                OnPropertyChanged(nameof(Customers));
            }
        }

        /// <summary>
        /// When null, no filter parameters are added to the list query.
        /// </summary>
        private ClienteFiltroV2 filtro;

        public ClienteFiltroV2 Filter
        {
            get => filtro;
            set
            {
                if (Equals(Filter, value)) return;
                filtro = value;
                OnPropertyChanged(nameof(Filter));
            }
        }

        #endregion

        public ViewModelClienteLista(INavigationService navigationService, 
                                     IPageDialogService alertService, 
                                     IDialogService dialogService, 
                                     IEventAggregator eventAggregator,
                                     ISnackBarService snackBarService,
                                     IPushWooshService pushWooshService) 
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // Disabled once GetCustomersAsync sets ShouldLoadMore to false, and enabled again by a
            // reload.
            LoadMoreCommand = new DelegateCommand(async () => await LoadMoreAsync())
            .ObservesCanExecute(() => ShouldLoadMore);

            // These commands observe CanExecuteCommand, which each action sets false while it
            // runs, so repeated taps during navigation are not executed.
            CreateOrderCommand = new DelegateCommand<Cliente>(async (c) => await CreateOrderAsync(c))
            .ObservesCanExecute(() => CanExecuteCommand);

            AddCustomerCommand = new DelegateCommand(async () => await AddCustomerAsync())
            .ObservesCanExecute(() => CanExecuteCommand);

            EditCustomerCommand = new DelegateCommand<Cliente>(async (cliente) => await EditCustomerAsync(cliente));
            ReloadDataCommand = new DelegateCommand(async () => await ReloadDataAsync());
            OpenWhatsAppCommand = new DelegateCommand<Cliente>(async (cliente) => await OpenWhatsAppChat(cliente))
            .ObservesCanExecute(() => CanExecuteCommand);

            FilterCustomersCommand =
                new DelegateCommand(async () => await FilterCustomersAsync())
                .ObservesCanExecute(() => CanExecuteCommand);
        }

        public async override void Initialize(INavigationParameters parameters)
        {
            await ReloadDataAsync();
        }

        public async override void NavigatedTo(INavigationParameters parameters)
        {
            // Filter is set before the reload check, so a reload in this same call already uses
            // the new filter.
            if(parameters.ContainsKey("filtro"))
            {
                Filter = parameters.GetValue<ClienteFiltroV2>("filtro");
            }
                
            if (parameters["RefreshList"] != null && (bool)parameters["RefreshList"])
            {
                await ReloadDataAsync();
            }
        }

        public async Task ReloadDataAsync()
        {
            // A reload that starts while another is running is ignored.
            if (IsBusy) return;

            IsBusy = true;

            // Resets paging so the next fetch asks for page 1 and load-more is allowed again.
            ShouldLoadMore = true;
            CurrentPage = 1;

            // Cleared before the request, so the list stays empty while loading.
            Customers.Clear();

            try
            {
                var data = await GetCustomersAsync();

                if (data.Count > 0)
                {
                    Customers.AddRange(data);
                }

                // GetCustomersAsync swallows request errors and returns an empty list, so a failed
                // request also turns on the empty view.
                ShowEmptyView = Customers.Count() == 0;
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
        private async Task LoadMoreAsync()
        {
            // Skips the call while a reload or another load-more runs, or after the last page.
            if (IsLoadingMore || IsBusy || !ShouldLoadMore) return;

            IsLoadingMore = true;

            try
            {
                var customers = await GetCustomersAsync();

                // The page number was already advanced inside GetCustomersAsync.
                Customers.AddRange(customers);
            }
            catch (Exception)
            {

            }
            finally
            {
                IsLoadingMore = false;
            }
        }
        private async Task<List<Cliente>> GetCustomersAsync()
        {
            var customers = new List<Cliente>();

            try
            {
                // For example, with CurrentPage 2 and a PageSize of 20 this gives
                // "cliente/lista?page=2&pagesize=20", followed by any filter parameters.
                string action = $"cliente/lista?page={CurrentPage}&pagesize={PageSize}";

                action += GetFilterQueryString();

                var results = await Get<ResultadoClienteV2>(SharedFunction.GetUrlApi(UrlApiBase.Cliente, 3), action, null);

                if (results?.Clientes != null)
                {
                    customers = new List<Cliente>(results.Clientes);

                    // With PageSize 20, a reply of 20 clients moves to the next page, while 7 or 0
                    // clients end paging. A null reply or a null Clientes list changes neither.
                    if (results?.Clientes?.Count() == PageSize)
                    {
                        CurrentPage += 1;
                    }
                    else
                    {
                        ShouldLoadMore = false;
                    }
                }
            }
            catch (Exception)
            {
            }

            return customers;
        }
        private async Task AddCustomerAsync()
        {
            // Off during navigation and back on after it, which gates the commands that observe
            // it.
            CanExecuteCommand = false;

            await NavigationService.TryNavigateAsync("ViewDialogCadastrarCliente");

            CanExecuteCommand = true;
        }
        private async Task EditCustomerAsync(Cliente customer)
        {
            CanExecuteCommand = false;

            var navParams = new NavigationParameters
            {
                {"CustomerForEdit", customer}
            };

            await NavigationService.TryNavigateAsync("ViewClienteCadastro", navParams);

            CanExecuteCommand = true;
        }
        private async Task CreateOrderAsync(Cliente cliente)
        {
            CanExecuteCommand = false;

            // Passes this view model and the chosen client on to start a new order.
            await SharedFunction.NovoPedido(this, null, cliente);

            CanExecuteCommand = true;
        }
        private async Task OpenWhatsAppChat(Cliente cliente)
        {
            CanExecuteCommand = false;

            // Calls the overload that takes a phone number, using the client's Telefone.
            await OpenWhatsAppChat(cliente.Telefone, null);

            CanExecuteCommand = true;
        }

        private async Task FilterCustomersAsync()
        {
            CanExecuteCommand = false;

            NavigationParameters navParams = new NavigationParameters();

            // Sends the current Filter, which may be null; NavigatedTo reads a returned "filtro"
            // back into Filter.
            navParams.Add("filtro", Filter);

            await NavigationService.TryNavigateAsync("ViewClienteFiltro", navParams);

            CanExecuteCommand = true;
        }

        /// <summary>
        /// Each non-empty field adds "&amp;Key=value". Only Nome and Email go through
        /// Uri.EscapeDataString; the others are appended as they are. For example, Nome "Loja
        /// Centro" gives "&amp;Nome=Loja%20Centro".
        /// </summary>
        private string GetFilterQueryString()
        {
            string filtroQueryString = string.Empty;

            if(Filter != null)
            {
                if (!string.IsNullOrEmpty(Filter.Nome))
                {
                    filtroQueryString += $"&Nome={Uri.EscapeDataString(Filter.Nome)}";
                }

                if (!string.IsNullOrEmpty(Filter.CNPJCPF))
                {
                    filtroQueryString += $"&CNPJCPF={Filter.CNPJCPF}";
                }

                if (!string.IsNullOrEmpty(Filter.Telefone))
                {
                    filtroQueryString += $"&Telefone={Filter.Telefone}";
                }

                if (!string.IsNullOrEmpty(Filter.Email))
                {
                    filtroQueryString += $"&Email={Uri.EscapeDataString(Filter.Email)}";
                }

                if (!string.IsNullOrEmpty(Filter.InscricaoEstadual))
                {
                    filtroQueryString += $"&InscricaoEstadual={Filter.InscricaoEstadual}";
                }
            }
            
            return filtroQueryString;
        }
    }
}
