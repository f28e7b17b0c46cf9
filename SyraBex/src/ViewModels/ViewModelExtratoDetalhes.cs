/*
 * Shows a paged list of consolidated orders for one day and keeps a running sum of their values.
 * Initialize reads the day from navigation and triggers a full reload. ReloadDataAsync starts
 * again at page one, while LoadMoreAsync appends the next page. Both go through
 * GetConsolidationAsync, which posts the filter and moves CurrentPage and ShouldLoadMore forward.
 * IsBusy and IsLoadingMore are shared flags that keep the two loads from running at once.
 */
using PedidoEntities;
using PedidoEntities.Filtros;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Prism.Events;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelExtratoDetalhes : BaseViewModel
    {
        private ICommand _loadMoreCommand;
        private DateTime _period;
        private decimal _total;

        public ViewModelExtratoDetalhes(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService,  IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ReloadDataCommand = new DelegateCommand(async () => await ReloadDataAsync());
            // ObservesCanExecute ties the command to ShouldLoadMore, so it reports itself
            // unavailable once GetConsolidationAsync has seen the last page, until a reload sets
            // the flag back to true.
            LoadMoreCommand = new DelegateCommand(async () => await LoadMoreAsync())
                .ObservesCanExecute(() => ShouldLoadMore);
        }

        /// <summary>
        /// Async void, so navigation does not wait for the load. Period must be assigned before
        /// ReloadDataAsync because GetConsolidationAsync builds its date range from it.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            Period = parameters.GetValue<DateTime>("period");
            await ReloadDataAsync();
        }

        private ObservableCollection<ConsolidacaoExtratoPedido> _orders { get; set; } = new ObservableCollection<ConsolidacaoExtratoPedido>();

        public ICommand LoadMoreCommand
        {
            get => _loadMoreCommand;
            set
            {
                if (Equals(_loadMoreCommand, value))
                {
                    return;
                }

                _loadMoreCommand = value;
                OnPropertyChanged(nameof(LoadMoreCommand));
            }
        }

        public DateTime Period
        {
            get => _period;
            set
            {
                if (Equals(_period, value))
                {
                    return;
                }
                _period = value;
                OnPropertyChanged(nameof(Period));
            }
        }
        public decimal Total
        {
            get => _total;
            set
            {
                if (Equals(_total, value))
                {
                    return;
                }
                _total = value;
                OnPropertyChanged(nameof(Total));
            }
        }

        public ObservableCollection<ConsolidacaoExtratoPedido> Orders
        {
            get => _orders;
            set
            {
                if (Equals(Orders, value))
                {
                    return;
                }
                _orders = value;
                OnPropertyChanged(nameof(Orders));
            }
        }

        /// <summary>
        /// Ignored while IsBusy or IsLoadingMore, so overlapping loads cannot interleave pages.
        /// Resetting the page and ShouldLoadMore before the fetch lets a reload restart paging after
        /// the last page was reached.
        /// </summary>
        public async Task ReloadDataAsync()
        {
            if (IsBusy || IsLoadingMore)
            {
                return;
            }

            IsBusy = true;
            ShouldLoadMore = true;
            CurrentPage = 1;
            // Orders is cleared before the fetch, so it is empty while the request runs. If the
            // fetch yields nothing, it stays empty and ShowEmptyView becomes true.
            Orders.Clear();
            try
            {
                var newOrders = await GetConsolidationAsync();
                Orders.AddRange(newOrders);
                // The sum covers every loaded order, not only the new page, so Total reflects all
                // pages fetched so far.
                Total = Orders.Sum(i => i.ValorPedido);
                ShowEmptyView = Orders.Count() == 0;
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
            // Skips while any load is running or once the last page was seen. Unlike
            // ReloadDataAsync it leaves CurrentPage alone, because GetConsolidationAsync already
            // advanced it after the previous page.
            if (IsLoadingMore || IsBusy || !ShouldLoadMore)
            {
                return;
            }

            IsLoadingMore = true;
            try
            {
                var newOrders = await GetConsolidationAsync();
                Orders.AddRange(newOrders);
                Total = Orders.Sum(i => i.ValorPedido);
            }
            catch (Exception)
            {
            }
            finally
            {
                IsLoadingMore = false;
            }
        }

        private async Task<List<ConsolidacaoExtratoPedido>> GetConsolidationAsync()
        {
            List<ConsolidacaoExtratoPedido> resultList = new List<ConsolidacaoExtratoPedido>();
            try {
                var listaStatus = new List<int?> { 2, 4, 5, 12 };
                // Formatting to yyyy-MM-dd and parsing back drops the time of day. A Period at
                // 14:30 gives DataInicial at midnight of that day and DataFinal at midnight of the
                // next, spanning one calendar day.
                ConsolidacaoPedidoFiltro filtro = new ConsolidacaoPedidoFiltro
                {
                    DataInicial = DateTime.Parse(Period.ToString("yyyy-MM-dd")),
                    DataFinal = DateTime.Parse(Period.AddDays(1).ToString("yyyy-MM-dd")),
                    Page = CurrentPage,
                    PageSize = PageSize,
                    ListaIdStatusPedido = listaStatus.Count > 0 ? listaStatus : null
                };

                var apiResult = await Post<ServiceResponseResult<ResultadoConsolidacaoExtratoPedido>>(SharedFunction.GetUrlApi(UrlApiBase.Pedido, 3), "PedidoV3/Consolidacao/Extrato", filtro);

                if (apiResult?.Result?.Extrato != null)
                    resultList.AddRange(apiResult.Result.Extrato);

                // A full page means more may follow, so the page number moves on. A short page, an
                // empty page or a missing Extrato ends paging, since a null Count never equals
                // PageSize. With a page size of 20, receiving 20 rows moves to the next page,
                // while receiving 7 sets ShouldLoadMore to false.
                if (apiResult?.Result?.Extrato?.Count == PageSize)
                {
                    CurrentPage++;
                }
                else
                {
                    ShouldLoadMore = false;
                }
            return resultList;
            } catch (Exception)
            {
                // If anything above throws, the list gathered so far is returned and CurrentPage
                // and ShouldLoadMore are not moved, so the next load asks for the same page again.
                return resultList;
            }

        }
    }
}
