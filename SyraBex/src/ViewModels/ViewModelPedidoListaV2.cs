/*
 * Shows a paged list of orders with selectable status filters. ReloadDataAsync resets paging,
 * refreshes the partner type and the per-status counts, then fetches the first page; LoadMoreAsync
 * appends further pages while ShouldLoadMore stays true. GetOrdersAsync builds every request from
 * Filtros and advances CurrentPage. IsBusy, IsLoadingMore and loadMoreTask keep a reset from
 * overlapping a page fetch. A reload is triggered by first initialization, by a refresh-flagged
 * return from the search page, by ReloadDataPedidosEvent and by a successful status change.
 */
using PedidoEntities;
using PedidoEntities.Filtros;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using UsuarioEntities.Enum;
using SyraBex.Core.Domain;
using SyraBex.EventAggregatorEvents;
using SyraBex.Models.Pedido;
using SyraBex.Views;

namespace SyraBex.ViewModels
{
    public class ViewModelPedidoListaV2 : BaseViewModel
    {
        /// <summary>
        /// ReloadDataAsync clears this collection in place and pages are appended to it, so
        /// bindings keep the same instance across reloads.
        /// </summary>
        private ObservableCollection<ConsolidacaoExtratoPedido> orders = new ObservableCollection<ConsolidacaoExtratoPedido>();
        private ConsolidacaoPedidoFiltroApp filtros = new ConsolidacaoPedidoFiltroApp();
        private EnumParceiroTipo parceiroTipo;
        /// <summary>
        /// Starts completed, so a reload with no page fetch waiting goes straight on. LoadMoreAsync
        /// swaps in a pending task and completes it in its finally block.
        /// </summary>
        private Task loadMoreTask = Task.CompletedTask;

        public ICommand LoadMoreCommand { get; }
        public ICommand ChangeStatusCommand { get; }
        public ICommand NewOrderCommand { get; }
        public ICommand ShowOrderCommand { get; }
        public ICommand ShowFiltersCommand { get; }
        public ICommand ApplyStatusFilterCommand { get; }

        public EnumParceiroTipo ParceiroTipo
        {
            get { return parceiroTipo; }
            set
            {
                if (parceiroTipo == value)
                    return;

                parceiroTipo = value;
                OnPropertyChanged();
            }
        }
        public ObservableCollection<ConsolidacaoExtratoPedido> Orders
        {
            get { return orders; }
            set
            {
                if (Equals(Orders, value))
                    return;

                orders = value;
                OnPropertyChanged();
            }
        }

        public ConsolidacaoPedidoFiltroApp Filtros
        {
            get { return filtros; }
            set
            {
                if (Equals(filtros, value))
                    return;

                filtros = value;
                OnPropertyChanged();
            }
        }

        public ViewModelPedidoListaV2(
            INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            Prism.Events.IEventAggregator eventAggregator,
            Services.ISnackBarService snackBarService,
            Services.IPushWooshService pushWooshService)

            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {

            ReloadDataCommand = new DelegateCommand(async () => await ReloadDataAsync());
            // LoadMoreCommand can run only while ShouldLoadMore is true. The navigation and status
            // commands share CanExecuteCommand, so all of them are disabled while any one of them
            // runs.
            LoadMoreCommand = new DelegateCommand(async () => await LoadMoreAsync()).ObservesCanExecute(() => ShouldLoadMore);
            ApplyStatusFilterCommand = new DelegateCommand<PedidoStatusQuantidadeApp>(ApplyStatusFilter);
            ShowFiltersCommand = new DelegateCommand(async () => await ShowFilters()).ObservesCanExecute(() => CanExecuteCommand);
            ShowOrderCommand = new DelegateCommand<ConsolidacaoExtratoPedido>(async (pedido) =>  await OrderDetail(pedido)).ObservesCanExecute(() => CanExecuteCommand);
            NewOrderCommand = new DelegateCommand(async () => await NewOrder()).ObservesCanExecute(() => CanExecuteCommand);
            ChangeStatusCommand = new DelegateCommand<ConsolidacaoExtratoPedido>(async (pedido) =>  await ChangeStatus(pedido)).ObservesCanExecute(() => CanExecuteCommand);

            // Runs on the UI thread because the reload clears and fills the bound Orders
            // collection.
            EventAggregator.GetEvent<ReloadDataPedidosEvent>().Subscribe(async (args) => await ReloadDataAsync(), ThreadOption.UIThread);
        }

        public async override void Initialize(INavigationParameters parameters)
        {
            await ReloadDataAsync();
        }

        public async override void NavigatedTo(INavigationParameters parameters)
        {
            // Only a back navigation from the search page that asks for a refresh adopts the
            // returned filters and reloads. Other returns keep the loaded pages as they are.
            if (parameters.GetNavigationMode() == NavigationMode.Back
                && parameters.GetPreviousModelName() == nameof(ViewModelPedidoBusca)
                && parameters.GetIsRefreshList())
            {
                Filtros = parameters.GetValue<ConsolidacaoPedidoFiltroApp>("filtros");
                await ReloadDataAsync();
            }
        }

        public async Task ReloadDataAsync()
        {
            // A second reload while one is running is dropped, not queued. Setting IsBusy before
            // the await below also makes LoadMoreAsync return at once during the reset.
            if (IsBusy)
                return;

            IsBusy = true;
            // Lets a page request already in flight finish before the list is reset.
            await loadMoreTask;
            // Paging is reset before the fetch so GetOrdersAsync asks for page 1 and may load more
            // again.
            ShouldLoadMore = true;
            CurrentPage = 1;
            Orders.Clear();

            try
            {
                // The call is not awaited, so ParceiroTipo can change after the orders below have
                // arrived.
                SetParceiroTIpoAsync();
                // Counts are fetched first: GetPedidoStatus rebuilds StatusList and restores its
                // FiltroAplicado flags, and GetOrdersAsync reads those flags to build the request.
                await GetPedidoStatus();
                var orders = await GetOrdersAsync();
                Orders.AddRange(orders);

                // Recomputed only here. Pages appended later by LoadMoreAsync don't update the
                // empty view.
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
            // Allows one page fetch at a time, none during a reset, and none once the last page
            // has been seen.
            if (IsLoadingMore || IsBusy || (!ShouldLoadMore))
                return;

            IsLoadingMore = true;
            // The pending task is published before the first await, so a reload that starts during
            // the request waits for it. SetResult in finally releases that reload even when the
            // fetch fails.
            var pending = new TaskCompletionSource<bool>();
            loadMoreTask = pending.Task;

            try
            {
                var orders = await GetOrdersAsync();
                Orders.AddRange(orders);
            }
            catch (Exception)
            {
            }
            finally
            {
                IsLoadingMore = false;
                pending.SetResult(true);
            }
        }


        /// <summary>
        /// Returns an empty list instead of throwing. A response page with exactly PageSize items
        /// moves CurrentPage forward; a shorter page ends paging. With PageSize 20, a reply of 20
        /// orders makes the next call request the next page, and a reply of 7 sets ShouldLoadMore
        /// to false. A missing Extrato changes neither.
        /// </summary>
        private async Task<List<ConsolidacaoExtratoPedido>> GetOrdersAsync()
        {
            var resultList = new List<ConsolidacaoExtratoPedido>();
            try
            {
                // Each page request waits 1.5 seconds before it is built.
                await Task.Delay(1500);

                var model = new ConsolidacaoPedidoFiltro() { Page = CurrentPage, PageSize = PageSize };

                // Only toggled statuses are sent. An empty selection becomes null, not an empty
                // list.
                var listaStatusPedido = new List<int?>();
                foreach (var item in Filtros.StatusList)
                    if (item.FiltroAplicado)
                        listaStatusPedido.Add((int)item.IdStatusPedido);
                model.ListaIdStatusPedido = listaStatusPedido?.Count > 0 ? listaStatusPedido : null;

                // The status selection above applies even when IsFiltroAplicado is false. The
                // criteria below apply only when it is true.
                if (Filtros.IsFiltroAplicado)
                {
                    if (Filtros.IdPedido != null)
                        model.IdPedido = Filtros.IdPedido.Value;
                    // Both dates are parsed back from their round-trip ("o") string. The start
                    // date keeps its time, since adding zero changes nothing. The end date gains
                    // 23:59:59, so an end date at midnight covers that whole day.
                    if (Filtros.DataInicial != null)
                        model.DataInicial = DateTime.Parse(Filtros.DataInicial.Value.ToString("o")).AddHours(0).AddMinutes(0).AddSeconds(0);
                    if (Filtros.DataFinal != null)
                        model.DataFinal = DateTime.Parse(Filtros.DataFinal.Value.ToString("o")).AddHours(23).AddMinutes(59).AddSeconds(59);
                    if (!Filtros.NomeCliente.IsNullOrEmpty())
                        model.NomeCliente = Filtros.NomeCliente;
                    if (!Filtros.TelefoneCliente.IsNullOrEmpty())
                        model.TelefoneCliente = Filtros.TelefoneCliente.ClearNumber();
                    if (!Filtros.NomeVendedor.IsNullOrEmpty())
                        model.NomeVendedor = Filtros.NomeVendedor;
                }

                ServiceResponseResult<ResultadoConsolidacaoExtratoPedido> response = await Post<ServiceResponseResult<ResultadoConsolidacaoExtratoPedido>>(
                     SharedFunction.GetUrlApi(UrlApiBase.Pedido, 3), "PedidoV3/Consolidacao/Extrato", model);


                if (response?.Result?.Extrato != null)
                {
                    resultList.AddRange(response.Result.Extrato);
                    
                    if (((response?.Result.Extrato?.Count)==PageSize))
                        CurrentPage++;
                    else
                        ShouldLoadMore = false;
                }

                return resultList;
            }
            catch (Exception)
            {
                return resultList;
            }
        }


        /// <summary>
        /// Moves an order one step. An open order goes to Faturado, or straight to status id 12
        /// when its freight is Coleta. A Faturado order goes to 12. Any other status counts as a
        /// failure without a request.
        /// </summary>
        private async Task ChangeStatus(ConsolidacaoExtratoPedido pedido)
        {
            var success = false;
            CanExecuteCommand = false;

            try
            {
                if (pedido.Status == PedidoEntities.StatusPedido.PedidoEmAberto ) 
                {
                    if (pedido.TipoFretePedido == TipoFrete.Coleta)
                        success = await Put(
                            SharedFunction.GetUrlApi(UrlApiBase.Pedido, 2),
                            $"Pedido/AlteraStatus?IdPedido={pedido.IdPedido}&IdStatusPedido={12}");
                    else
                        success = await Put(
                            SharedFunction.GetUrlApi(UrlApiBase.Pedido, 2),
                            $"Pedido/AlteraStatus?IdPedido={pedido.IdPedido}&IdStatusPedido={(int)PedidoEntities.StatusPedido.Faturado}");
                }
                else if (pedido.Status == PedidoEntities.StatusPedido.Faturado)
                {
                    success = await Put(
                        SharedFunction.GetUrlApi(UrlApiBase.Pedido, 2),
                        $"Pedido/AlteraStatus?IdPedido={pedido.IdPedido}&IdStatusPedido={12}");

                }
                else
                {
                    success = false;
                }

            }
            catch (Exception)
            {
                success = false;
            }
            finally
            {
                // A failure shows an alert naming the order id. A success reloads the whole list,
                // including the status counts. Commands are re-enabled only after the alert or the
                // reload has finished.
                if (!success)
                {
                    await AlertService.DisplayAlertAsync($"O pedido {pedido.IdPedido} não foi possivel alterar o status, tente novamente mais tarde.");
                }
                else
                        await ReloadDataAsync();
            }

            CanExecuteCommand = true;
        }

        private async Task NewOrder()
        {
            CanExecuteCommand = false;
            // Opens the editor with no order, for a new one.
            await NavigationService.NavigateAsync($"ViewPedidoEditar");
            CanExecuteCommand = true;
        }

        /// <summary>
        /// Loads the full order and picks the screen by its status: Rascunho opens the editor,
        /// AguardandoFreteTransportadora opens the waiting-for-freight page, and any other status
        /// opens the detail page. A null result from ResolveResult leaves the user on the list.
        /// </summary>
        private async Task OrderDetail(ConsolidacaoExtratoPedido pedido)
        {
            CanExecuteCommand = false;

            try
            {
                var method = await  Get<SyraBex.Core.Domain.ServiceResponseResult<PedidoEntities.PedidoCompleto>>(
                     SharedFunction.GetUrlApi(UrlApiBase.Pedido, 3),
                     $"PedidoV3/ObterPedidoCompleto?IdPedido={pedido.IdPedido}");

                var fullPedidoaa = await method.ResolveResult("Não foi possível abrir os dados do pedido nesse momento.\r\n\r\nPor favor, tente novamente em alguns instantes.");


                if (fullPedidoaa != null)
                {
                    switch (fullPedidoaa.IdStatusPedido)
                    {
                        case StatusPedido.Rascunho:
                            await NavigationService.TryNavigateAsync("ViewPedidoEditar", ("pedido", fullPedidoaa));
                            break;

                        case StatusPedido.AguardandoFreteTransportadora:
                            await NavigationService.TryNavigateAsync("ViewPedidoAguardandoFrete", ("pedido", fullPedidoaa));
                            break;
                        default:
                            await NavigationService.TryNavigateAsync("ViewPedidoDetalhe", ("pedido", fullPedidoaa));
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Re-enabled in finally, so a failed request doesn't leave every command disabled.
                CanExecuteCommand = true;
            }
        }

        /// <summary>
        /// Toggles the tapped status, then reloads. During a reload the tap is ignored, so the flag
        /// can't change while the request is being built from it.
        /// </summary>
        private async void ApplyStatusFilter(PedidoStatusQuantidadeApp item)
        {
            if (IsBusy)
                return;
            item.FiltroAplicado = !item.FiltroAplicado;
            await ReloadDataAsync();
        }

        private async void SetParceiroTIpoAsync()
        {
            try
            {
                var parceiro = await GetParceiro();
                if (parceiro != null)
                    ParceiroTipo = parceiro.ParceiroTipo;
            }
            catch (Exception e)
            { 
            }
        }

        /// <summary>
        /// Asks for counts for a fixed set of status ids and replaces StatusList's contents. The
        /// user's selections survive by id: the selected entries are taken from the Clone result,
        /// and the matching new entries are marked again.
        /// </summary>
        public async Task GetPedidoStatus()
        {
            try
            {
                var model = new ConsolidacaoPedidoFiltro();
                model.ListaIdStatusPedido = new()
                {
                    2,
                    9,
                    13,
                    1,
                    10,
                    4,
                    12,
                    7,
                    3,
                    8,
                    6
                };

                ServiceResponseResult<ObservableCollection<PedidoStatusQuantidadeApp>> pedidoStatus = await Post<ServiceResponseResult<ObservableCollection<PedidoStatusQuantidadeApp>>>(
                    SharedFunction.GetUrlApi(UrlApiBase.Pedido, 3), "PedidoV3/Consolidacao/StatusQuantidade", model);


                // If the request fails or returns no statuses, StatusList and its selections are
                // left as they were.
                if (pedidoStatus != null)
                {
                    if (pedidoStatus.Result?.Any() == true)
                    {
                        // Where is lazy and runs in the foreach after Clear and AddRange. It reads
                        // the Clone result, not StatusList itself.
                        var filtroAplicado = Filtros.StatusList.Clone<PedidoStatusQuantidadeApp, PedidoStatusQuantidadeApp>().Where(b => b.FiltroAplicado);

                        Filtros.StatusList.Clear();
                        Filtros.StatusList.AddRange(pedidoStatus.Result);

                        foreach (var _backup in filtroAplicado) {
                            var lista = Filtros.StatusList.FirstOrDefault(s => s.IdStatusPedido == _backup.IdStatusPedido);
                            if (lista is not null)
                                lista.FiltroAplicado = true;
                        }


                    }
                }

            }
            catch (Exception ex)
            {
            }
        }

        private async Task ShowFilters()
        {
            // Passes Filtros.Clone() instead of Filtros. Edits made on the search page reach this
            // list only when NavigatedTo adopts the returned "filtros".
            await NavigationService.TryNavigateAsync(nameof(ViewPedidoBusca), ("filtros", Filtros.Clone()));
        }
    }
}
