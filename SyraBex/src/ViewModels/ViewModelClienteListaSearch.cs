/*
 * Loads customers from the customer API in pages of 30, optionally filtered by name, and lets the
 * user pick one to pass back to the previous page. ReloadDataAsync restarts at page 1 and replaces
 * the list, while LoadMoreAsync appends the next page. Both go through GetCustomersAsync, which
 * advances CurrentPage or clears ShouldLoadMore depending on how many rows came back. A one-slot
 * semaphore keeps the two fetches from overlapping, so only one fetch at a time changes
 * CurrentPage and the list.
 */
using ClienteEntities.Entities;
using ClienteEntities.Results;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SyraBex.Core.Domains;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelClienteListaSearch : BaseViewModel
    {
        /// <summary>
        /// Held for the whole of a fetch. Reload waits for it, and load-more gives up at once if it
        /// is taken, so a page is never appended while the list is being rebuilt.
        /// </summary>
        readonly SemaphoreSlim _fetchLock = new SemaphoreSlim(1, 1);

        ObservableCollection<Cliente> _customers = new ObservableCollection<Cliente>();
        public ObservableCollection<Cliente> Customers
        {
            get { return _customers; }
            set
            {
                if (Equals(_customers, value))
                {
                    return;
                }

                _customers = value;
                OnPropertyChanged();
            }
        }

        int _currentPage;
        public int CurrentPage { get
            { return _currentPage; }
            set
            {
                if (_currentPage == value)
                {
                    return;
                }

                _currentPage = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// GetCustomersAsync also uses this as its full-page test: exactly 30 rows means another
        /// page may follow.
        /// </summary>
        public int PageSize { get { return 30; } }

        /// <summary>
        /// Starts true and goes false once a page comes back shorter than PageSize; ReloadDataAsync
        /// sets it true again. LoadMoreCommand observes it, so that command is disabled while it is
        /// false.
        /// </summary>
        bool _shouldLoadMore = true;
        public bool ShouldLoadMore
        {
            get { return _shouldLoadMore; }
            set
            {
                if (_shouldLoadMore == value)
                {
                    return;
                }

                _shouldLoadMore = value;
                OnPropertyChanged();
            }
        }

        bool _isLoadingMore = false;
        public bool IsLoadingMore
        {
            get { return _isLoadingMore; }
            set
            {
                if (_isLoadingMore == value)
                {
                    return;
                }

                _isLoadingMore = value;
                OnPropertyChanged();
            }
        }

        public System.Windows.Input.ICommand LoadMoreCommand { get; }

        bool _showEmptyView;
        public bool ShowEmptyView
        {
            get { return _showEmptyView; }
            set
            {
                if (_showEmptyView == value)
                {
                    return;
                }

                _showEmptyView = value;
                OnPropertyChanged();
            }
        }

        public System.Windows.Input.ICommand SelectCustomerCommand { get; }

        string _customerName;
        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                if (string.Equals(_customerName, value))
                {
                    return;
                }

                _customerName = value;
                // Runs before the change notification. It reloads only when the name is cleared,
                // so typing a name does not fetch by itself.
                OnCustomerNameChanged();
                OnPropertyChanged();
            }
        }

        public ViewModelClienteListaSearch(INavigationService navigationService, 
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService
            )
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ReloadDataCommand = new DelegateCommand(async () =>
            {
                await ReloadDataAsync();
            });

            LoadMoreCommand = new DelegateCommand(async () =>
            {
                await LoadMoreAsync();
            }).ObservesCanExecute(() => ShouldLoadMore);

            // The command parameter is the tapped customer, which is handed straight to
            // SelectCustomerAsync.
            SelectCustomerCommand = new DelegateCommand<Cliente>(async (Cliente cliente) =>
            {
                await SelectCustomerAsync(cliente);
            });
        }

        /// <summary>
        /// A customerName parameter goes through the property setter, so it can run
        /// OnCustomerNameChanged before the reload below.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("customerName"))
            {
                CustomerName = parameters.GetValue<string>("customerName");
            }

            await ReloadDataAsync();
        }

        public async Task ReloadDataAsync()
        {
            // IsBusy is set before waiting for the lock, so a load-more started while this call
            // waits returns at its first check.
            IsBusy = true;
            await _fetchLock.WaitAsync();
            // Paging restarts from the first page. GetCustomersAsync moves CurrentPage to 2 if
            // that page comes back full.
            ShouldLoadMore = true;
            CurrentPage = 1;

            try
            {
                var Customers = await GetCustomersAsync();

                // The list is replaced with the new result, so ShowEmptyView turns on whenever
                // the search finds nothing.
                this.Customers.Clear();
                this.Customers.AddRange(Customers);

                ShowEmptyView = this.Customers.Count() == 0;
            }
            catch (Exception ex)
            {
                
            }
            finally
            {
                IsBusy = false;
                _fetchLock.Release();
            }
        }

        async Task LoadMoreAsync()
        {
            // Skips while a load-more or reload is running, or after the last page has been
            // reached.
            if (IsLoadingMore || IsBusy || !ShouldLoadMore)
            {
                return;
            }

            // Wait(0) takes the lock only if it is free and does not block. This covers a reload
            // that takes the lock between the checks above and here.
            if (!_fetchLock.Wait(0))
            {
                return;
            }

            IsLoadingMore = true;

            try
            {
                // Requests the CurrentPage that the previous fetch advanced, so pages are appended
                // in order.
                var Customers = await GetCustomersAsync();

                this.Customers.AddRange(Customers);
            }
            catch (Exception ex)
            {
                
            }
            finally
            {
                IsLoadingMore = false;
                _fetchLock.Release();
            }
        }

        /// <summary>
        /// Returns an empty list when the request throws or the result has no Clientes, so callers
        /// add nothing. In that case CurrentPage and ShouldLoadMore stay as they were.
        /// </summary>
        private async Task<List<Cliente>> GetCustomersAsync()
        {
            List<Cliente> items = new List<Cliente>();

            try
            {
                string Url;

                Url = $"cliente/lista?page={CurrentPage}&pagesize={PageSize}";

                if (!string.IsNullOrEmpty(CustomerName))
                {
                    // The name is URL encoded, so spaces or '&' in it reach the server as typed.
                    Url += $"&nome={Uri.EscapeDataString(CustomerName)}";
                }

                var result = await Get<ResultadoClienteV2>(SharedFunction.GetUrlApi(UrlApiBase.Cliente, 3), Url);

                if (result?.Clientes != null)
                {
                    items = new List<Cliente>(result.Clientes);

                    // Example: page 1 returns 30 rows, so CurrentPage becomes 2 for the next
                    // load-more. If page 2 then returns 12 rows, ShouldLoadMore turns false and
                    // loading stops.
                    if (result?.Clientes?.Count() == PageSize)
                    {
                        CurrentPage++;
                    }
                    else
                    {
                        ShouldLoadMore = false;
                    }
                }

            }
            catch (Exception ex)
            {
            }

            return items;
        }

        private async Task SelectCustomerAsync(Cliente cliente)
        {
            // Passes the chosen customer to ExtensionMethods.GoBackResultAsync under the key
            // selectedCustomer.
            await ExtensionMethods.GoBackResultAsync(NavigationService, this, false, new (string, object)[]
            {
                ("selectedCustomer", cliente)
            });
        }

        /// <summary>
        /// async void, so the setter does not wait for the reload. Clearing the name reloads the
        /// unfiltered first page; a non-empty name is applied only by a later reload.
        /// </summary>
        public async void OnCustomerNameChanged()
        {
            if (string.IsNullOrEmpty(CustomerName))
            {
                await ReloadDataAsync();
            }
        }
    }
}
