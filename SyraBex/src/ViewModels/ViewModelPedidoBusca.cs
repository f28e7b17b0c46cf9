/*
 * Edits a set of order-search filters handed in by the previous page and returns them when they
 * are applied. Initialize takes the filter object and decides from the layout's inactive menu
 * items whether the sellers filter is shown. The date pickers open a separate page tagged with the
 * date being chosen, and NavigatedTo takes the picked date on return and writes it into Filtros
 * after checking it against the other bound. ApplySearch checks the range again on whole days and
 * navigates back with the filters flagged as applied, while ClearFilter and ClearDates reset parts
 * of them.
 */
using PedidoEntities;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.Models.Pedido;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelPedidoBusca : BaseViewModel
    {
        #region COMMANDS
        public ICommand AplicarFiltroStatusCommand { get; }
        /// <summary>
        /// Used by every command. ClearFilter replaces it as a whole, so bindings must go through
        /// the property to see the new instance.
        /// </summary>
        private ConsolidacaoPedidoFiltroApp _filtros;
        public ConsolidacaoPedidoFiltroApp Filtros
        {
            get => _filtros;
            set
            {
                if (object.Equals(_filtros, value)) return;
                _filtros = value;
                OnPropertyChanged();
            }
        }
        public ICommand PedidoFiltroCommand { get; }
        public ICommand ApplySearchCommand { get; }
        public ICommand ClearFilterCommand { get; }
        public ICommand PickDateInicialCommand { get; }
        public ICommand PickDateFinalCommand { get; }
        public ICommand ClearDatesCommand { get; }
        #endregion
        #region PROPERTIES

        private ObservableCollection<Status> _listaStatusPedido;
        public ObservableCollection<Status> ListaStatusPedido
        {
            get => _listaStatusPedido;
            set
            {
                if (object.Equals(_listaStatusPedido, value)) return;
                _listaStatusPedido = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region ctor
        public ViewModelPedidoBusca(INavigationService navigationService,
                                              IPageDialogService alertService,
                                              IDialogService dialogService,
                                              IEventAggregator eventAggregator,
                                              ISnackBarService snackBarService,
                                              IPushWooshService pushWooshService) : base(
            navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ApplySearchCommand = CreateCommandAsync(ApplySearch);
            ClearFilterCommand = CreateCommandAsync(ClearFilter);
            PickDateInicialCommand = CreateCommandAsync(PickDateInicial);
            PickDateFinalCommand = CreateCommandAsync(PickDateFinal);
            ClearDatesCommand = CreateCommandAsync(ClearDates);
            AplicarFiltroStatusCommand = new DelegateCommand<PedidoStatusQuantidadeApp>(item => AplicarFiltroStatus(item));
        }
        #endregion
        /// <summary>
        /// Flips the status's FiltroAplicado flag in place, so tapping a status twice returns it to
        /// its earlier state.
        /// </summary>
        private void AplicarFiltroStatus(PedidoStatusQuantidadeApp item)
        {
            item.FiltroAplicado = !item.FiltroAplicado;
        }

        public override void Initialize(INavigationParameters parameters)
        {
            Filtros = parameters.GetValue<ConsolidacaoPedidoFiltroApp>("filtros");

            // Shown unless the layout's inactive menu items contain the exact string Vendedores; a
            // missing layout or list keeps it shown.
            ShowVendedores =  CustomLayout?.ItensMenuInativos != null ? CustomLayout.ItensMenuInativos.Any(i => i.Equals("Vendedores")) == false : true;


        }
        private bool _showVendedores;
        public bool ShowVendedores
        {
            get => _showVendedores;
            set
            {
                if (_showVendedores == value) return;
                _showVendedores = value;
                OnPropertyChanged();
            }
        }

        //Recebe o retorno da data do DataPicker e aplica no respectivo filtro
        public override async void NavigatedTo(INavigationParameters parameters)
        {
            // Only a back navigation from the date picker with the refresh flag set carries a
            // date; any other arrival leaves the filters as they are.
            var mode = parameters.GetNavigationMode();
            if (mode == NavigationMode.Back &&
                parameters.GetPreviousModelName() == nameof(ViewModelSelectDate) &&
                parameters.GetIsRefreshList())
            {
                var nameDate = parameters.GetValue<string>("dateName");
                var date = parameters.GetValue<DateTime>("selectedDate");

                if (nameDate == "dataInicial")
                {
                    // With no end date yet, the end is first set to the picked day, so the check
                    // below passes and both bounds become that day.
                    if (Filtros.DataFinal == null)
                        Filtros.DataFinal = date;

                    // A start later than the current end is refused, and the earlier start is
                    // kept.
                    if (date <= Filtros.DataFinal)
                        Filtros.DataInicial = date;
                    else
                        await AlertService.DisplayAlertAsync("A data inicial não pode ser maior que a data final!");
                }
                else
                {
                    // Mirrors the start case: with no start date, both bounds become the picked
                    // day.
                    if (Filtros.DataInicial == null)
                        Filtros.DataInicial = date;

                    // An end earlier than the start is refused, and the earlier end is kept.
                    if (Filtros.DataInicial > date)
                    {
                        await AlertService.DisplayAlertAsync("A data final não pode ser maior que a data inicial!");
                    }
                    else
                        Filtros.DataFinal = date;
                }
            }


        }

        /// <summary>
        /// Clears only the two dates; the status list and other filter values stay.
        /// </summary>
        async Task ClearDates()
        {
            await Task.Run(() =>
            {
                Filtros.DataInicial = null;
                Filtros.DataFinal = null;
            });
        }

        /// <summary>
        /// The dateName tag is what NavigatedTo uses to route the returned date; any tag other than
        /// dataInicial is treated as the end date.
        /// </summary>
        async Task PickDateFinal()
        {
            await NavigationService.TryNavigateAsync("ViewSelectDate", ("dateName", "dataFinal"), ("currentDate", Filtros.DataInicial), ("onlyPreviousDays", true));
        }

        async Task PickDateInicial()
        {
            await NavigationService.TryNavigateAsync("ViewSelectDate", ("dateName", "dataInicial"), ("currentDate", Filtros.DataInicial), ("onlyPreviousDays", true));
        }

        async Task ApplySearch()
        {
            // Bounds are widened to whole days for comparison: a start picked at 10:30 becomes
            // 00:00:00, and an end becomes 23:59:59 of its day. These adjusted values are used
            // only here; Filtros keeps the dates as picked.
            DateTime? dataInicial = Filtros.DataInicial == null ? null : new DateTime(Filtros.DataInicial.Value.Year, Filtros.DataInicial.Value.Month, Filtros.DataInicial.Value.Day, 0, 0, 0);
            DateTime? dataFinal = Filtros.DataFinal == null ? null : new DateTime(Filtros.DataFinal.Value.Year, Filtros.DataFinal.Value.Month, Filtros.DataFinal.Value.Day, 23, 59, 59);

            if (dataFinal is not null && dataInicial is not null && dataFinal < dataInicial)
            {
                // When the range is inverted, the end is reset to the start day and the page stays
                // open.
                Filtros.DataFinal = dataInicial;
                await AlertService.DisplayAlertAsync("A data final não pode ser menor que a inicial!");
            }
            else
            {
                // Marked as applied before going back, and the Filtros object is returned under
                // filtros.
                Filtros.IsFiltroAplicado = true;
                await NavigationService.GoBackResultAsync(this, true, ("filtros", Filtros));
            }

            
        }

        async Task ClearFilter()
        {
            await Task.Run(() =>
            {
                //Limpa a propriedade de filtros aplicados, mantendo os antigos filtros, se por acaso o usuário estiver somente visualizando-os.
                var list = Filtros.StatusList.Clone<PedidoStatusQuantidadeApp, PedidoStatusQuantidadeApp>();

                // The new filter object holds only the copied status list, so every other field
                // takes the new object's defaults, and the earlier instance is left unchanged.
                Filtros = new ConsolidacaoPedidoFiltroApp { StatusList = new ObservableCollection<PedidoStatusQuantidadeApp>(list) };
            });
        }
    }
}
