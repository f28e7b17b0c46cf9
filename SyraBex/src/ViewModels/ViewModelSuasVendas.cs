/*
 * A sales summary screen. Initialize builds one period per month, from the user's registration
 * month up to the current month, then selects the newest period and loads it. Each period change
 * calls an API endpoint with that period's date. The load copies the summary totals into the
 * selected VendasInfoGrafico, rebuilds its chart entries from accumulated values and refills the
 * month statement, raising StatementChanged afterwards. Tapping a statement row navigates to
 * ViewExtratoDetalhes with that row's date. Exceptions are caught and discarded throughout, so a
 * failure stops the work where it happened and shows no message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Microcharts;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using SkiaSharp;
using SyraBex.Services;
using PedidoEntities;
using SyraBex.Models;
using SyraBex.Views;
using System.Threading.Tasks;
using System.Linq;

namespace SyraBex.ViewModels
{
    public class ViewModelSuasVendas : BaseViewModel
    {
        private ICommand m_PeriodChangedCommand;
        public ICommand PeriodChangedCommand
        {
            get => m_PeriodChangedCommand;
            set
            {
                if (Equals(m_PeriodChangedCommand, value))
                    return;
                m_PeriodChangedCommand = value;
                OnPropertyChanged(nameof(PeriodChangedCommand));
            }
        }
        private ICommand m_MonthStatementSelectedCommand;

        public ICommand MonthStatementSelectedCommand
        {
            get => m_MonthStatementSelectedCommand;
            set
            {
                if (Equals(m_MonthStatementSelectedCommand, value))
                    return;
                m_MonthStatementSelectedCommand = value;
                OnPropertyChanged(nameof(MonthStatementSelectedCommand));
            }
        }
        /// <summary>
        /// Starts as an empty object so bindings have something to read before the periods are
        /// built.
        /// </summary>
        private VendasInfoGrafico m_SelectedPeriod = new VendasInfoGrafico();
        public VendasInfoGrafico SelectedPeriod
        {
            get => m_SelectedPeriod;
            set
            {
                if (Equals(m_SelectedPeriod, value))
                    return;
                m_SelectedPeriod = value;
                OnPropertyChanged(nameof(SelectedPeriod));
            }
        }
        private List<VendasInfoGrafico> m_PeriodList = new List<VendasInfoGrafico>();
        public List<VendasInfoGrafico> PeriodList
        {
            get => m_PeriodList;
            set
            {
                if (Equals(PeriodList, value))
                    return;
                m_PeriodList = value;
                OnPropertyChanged(nameof(PeriodList));
            }
        }
        private LineChart m_LineChart;
        public LineChart LineChart
        {
            get => m_LineChart;
            set
            {
                if (Equals(m_LineChart, value))
                    return;
                m_LineChart = value;
                OnPropertyChanged(nameof(LineChart));
            }
        }

        /// <summary>
        /// ReloadData clears and refills this collection instead of replacing it, so the same
        /// instance stays bound.
        /// </summary>
        private ObservableCollection<ConsolidacaoEntrada> m_monthStatement = new ObservableCollection<ConsolidacaoEntrada>();
        public ObservableCollection<ConsolidacaoEntrada> MonthStatement
        {
            get => m_monthStatement;
            set
            {
                if (Equals(MonthStatement, value))
                    return;
                m_monthStatement = value;
                OnPropertyChanged(nameof(MonthStatement));
            }
        }
        private bool m_ShowChart;
        public bool ShowChart
        {
            get => m_ShowChart;
            set
            {
                if (m_ShowChart == value)
                    return;

                m_ShowChart = value;
                OnPropertyChanged(nameof(ShowChart));
            }
        }
        private bool m_ShowMonthStatement;
        public bool ShowMonthStatement
        {
            get => m_ShowMonthStatement;
            set
            {
                if (m_ShowMonthStatement == value)
                    return;

                m_ShowMonthStatement = value;
                OnPropertyChanged(nameof(ShowMonthStatement));
            }
        }

        /// <summary>
        /// Raised with null event arguments after the statement rows have been refilled.
        /// </summary>
        public event EventHandler StatementChanged;
        public ViewModelSuasVendas(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // The handlers are async void, so running a command does not wait for the navigation
            // or the data load to finish.
            PeriodChangedCommand = new DelegateCommand<VendasInfoGrafico>((VendasInfoGrafico vi) => { PeriodChanged(vi); });
            MonthStatementSelectedCommand = new DelegateCommand<ConsolidacaoEntrada>((ConsolidacaoEntrada e) => { MonthStatementSelected(e); });
        }

        public override void Initialize(INavigationParameters parameters)
        {
            InitializeChart();
        }

        private async void MonthStatementSelected(ConsolidacaoEntrada e)
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            // The row's Data date is the only value passed to the detail page, under the key
            // "period".
            navigationParameters.Add("period", e.Data);

            await NavigationService.TryNavigateAsync(nameof(ViewExtratoDetalhes), navigationParameters);
        }

        private void OnStatementChanged()
        {
            StatementChanged?.Invoke(this, null);
        }

        /// <summary>
        /// Callers, including InitializePeriods, continue as soon as ReloadData first yields.
        /// Exceptions thrown by the load surface here and are swallowed.
        /// </summary>
        private async void PeriodChanged(VendasInfoGrafico vi)
        {
            try
            {
                SelectedPeriod = vi;
                await ReloadData();
            }
            catch (Exception)
            { }
        }

        private void InitializeChart()
        {
            try
            {
                // InitializePeriods starts the first load without waiting for it, and that load
                // writes LineChart.Entries after its request returns, so the chart created below
                // has to exist by then.
                InitializePeriods();

                LineChart = new LineChart
                {
                    IsAnimated = true,
                    LineMode = LineMode.Straight,
                    AnimationDuration = TimeSpan.FromMilliseconds(500),
                    LabelOrientation = Orientation.Horizontal,
                    ValueLabelOrientation = Orientation.Horizontal,
                    LabelTextSize = 24
                };
            }
            catch (Exception)
            { }
        }

        private async Task ReloadData()
        {
            try
            {
                // The request path ends with the period's first day formatted as yyyy-MM-dd.
                string urlBase = SharedFunction.GetUrlApi(UrlApiBase.Pedido, 3);
                string endpoint = $"pedidov3/consolidacao/" +
                    $"{SelectedPeriod.Data.ToString("yyyy-MM-dd")}";

                ResultadoConsolidacao resultado = await Get<ResultadoConsolidacao>(urlBase, 
                    endpoint);
                // With no result, the totals are zeroed, Entries is set to null and the chart is
                // hidden; the statement list is left unchanged.
                if (resultado == null)
                {
                    SelectedPeriod.TotalClientes = 0;
                    SelectedPeriod.TotalPedidos = 0;
                    SelectedPeriod.TotalItens = 0;
                    SelectedPeriod.TicketMedio = 0.0M;
                    SelectedPeriod.Entries = null;

                    ShowChart = false;

                    return;
                }

                if (resultado?.ResumoVenda != null)
                {
                    SelectedPeriod.TotalClientes = resultado.ResumoVenda.TotalClientes;
                    SelectedPeriod.TotalPedidos = resultado.ResumoVenda.TotalPedidos;
                    SelectedPeriod.TotalItens = resultado.ResumoVenda.QuantidadeItens;
                    SelectedPeriod.TicketMedio = resultado.ResumoVenda.TicketMedio;
                }

                if (resultado?.DadosGrafico != null)
                {
                    // The chart appears only with at least two points: a single entry, or a null
                    // list (null > 1 evaluates to false), hides it.
                    ShowChart = (resultado.DadosGrafico.ListaEntrada?.Count > 1);

                    SelectedPeriod.Valor = resultado.DadosGrafico.Total;
                    if (resultado.DadosGrafico.ListaEntrada != null)
                    {
                        // The list is cleared before being refilled, so reselecting a period
                        // replaces its points instead of appending to them.
                        SelectedPeriod.Entries.Clear();
                        foreach (ConsolidacaoEntrada entrada in resultado.DadosGrafico.ListaEntrada)
                        {
                            // Each point plots the running total ValorAcumulado as a float, with
                            // an unpadded day/month label; day 5 of month 3 gives "5/3".
                            ChartEntry chartEntry = new Microcharts.ChartEntry((float)entrada.ValorAcumulado)
                            {
                                Label = $"{entrada.Data.Day}/{entrada.Data.Month}",
                                ValueLabel = entrada.ValorAcumulado.ToString(),
                                Color = SKColor.Parse("#2A7FF6"),
                                ValueLabelColor = SKColor.Parse("#2A7FF6"),
                            };
                            SelectedPeriod.Entries.Add(chartEntry);
                        }
                    }
                    // The chart receives the period's own list object, not a copy.
                    LineChart.Entries = SelectedPeriod?.Entries;
                }

                if (resultado?.ResumoExtrato != null)
                {
                    // The statement is refilled only when ResumoExtrato is present; otherwise the
                    // previous period's rows remain.
                    MonthStatement.Clear();
                    foreach (ConsolidacaoEntrada entrada in resultado?.ResumoExtrato)
                    {
                        MonthStatement.Add(entrada);
                    }
                    ShowMonthStatement = (MonthStatement?.Count > 0);

                    // The setter is never called during a refill, so the notice and
                    // StatementChanged are raised by hand once all rows have been added.
                    OnPropertyChanged(nameof(MonthStatement));
                    OnStatementChanged();
                }
            }
            catch (Exception)
            { }
        }

        private void InitializePeriods()
        {
            try
            {
                PeriodList.Clear();
                // Counting starts on the first day of the registration month and adds a month
                // while d is not after today. For example, registering in month 11 with today in
                // month 2 of the next year gives four periods: 11, 12, 1 and 2.
                DateTime d = new DateTime(Usuario.DataCadastro.Year, Usuario.DataCadastro.Month, 1);
                DateTime today = DateTime.Today;
                while (d.CompareTo(today) <= 0)
                {
                    VendasInfoGrafico vRule = new VendasInfoGrafico
                    {
                        Data = d
                    };
                    // Each period gets its own Entries list, which ReloadData clears and fills.
                    vRule.Entries = new List<ChartEntry>();
                    PeriodList.Add(vRule);
                    d = d.AddMonths( 1);
                }

                // The last, newest month is selected and loaded immediately. With an empty list,
                // SelectedPeriod becomes null and the load's exception is swallowed inside
                // ReloadData.
                SelectedPeriod = PeriodList?.LastOrDefault();
                PeriodChanged(SelectedPeriod);
            }
            catch (Exception)
            { }
        }

    }
}
