/*
 * Backs a payment settings screen where the merchant chooses whether to absorb installment fees,
 * and up to which installment. On initialization it loads the current gateway settings from
 * version 2 of the payment API and maps them onto the AssumirTaxaParcelas flag and a Parcela from
 * a fixed list. The save command asks for confirmation, then posts the flag and installment count
 * back, navigating back on success. Property changes other than SomeThingChanged set
 * SomeThingChanged, which is passed as the save command's condition, and ReloadData clears it
 * after loading.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using SyraBex.Models;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelPagSeguroConfiguracoes : BaseViewModel
    {
        #region public's

        public ICommand SaveSettingsCommand { get; }

        public ICommand TakePartCommand { get; }

        private bool m_AssumirTaxaParcelas;

        /// <summary>
        /// Selected installment; null when fees are not assumed or when the loaded count matches no
        /// entry in Parcelas.
        /// </summary>
        private Parcela _totalParcelasSemJuros;

        private bool _someThingChanged;

        public Parcela TotalParcelasSemJuros
        {
            get => _totalParcelasSemJuros;
            set
            {
                if (Equals(_totalParcelasSemJuros, value))
                {
                    return;
                }
                _totalParcelasSemJuros = value;
                OnPropertyChanged(nameof(TotalParcelasSemJuros));
            }
        }

        public ObservableCollection<Parcela> Parcelas { get; }

        public bool SomeThingChanged
        {
            get => _someThingChanged;
            set 
            {
                if (_someThingChanged == value)
                {
                    return;
                }
                _someThingChanged = value; OnPropertyChanged(nameof(SomeThingChanged)); 
            }
        }

        public bool AssumirTaxaParcelas
        {
            get => m_AssumirTaxaParcelas;
            set
            {
                if (m_AssumirTaxaParcelas != value)
                {
                    m_AssumirTaxaParcelas = value;
                    OnPropertyChanged(nameof(AssumirTaxaParcelas));
                    // Turning the flag off clears the selected installment, and that setter raises
                    // its own change notification.
                    if (!m_AssumirTaxaParcelas)
                    {
                        TotalParcelasSemJuros = null;
                    }
                }
            }
        }

        #endregion

        public ViewModelPagSeguroConfiguracoes(INavigationService navigationService 
            , IPageDialogService alertService, IDialogService dialogService
            , IEventAggregator eventAggregator, ISnackBarService snackBarService
            , IPushWooshService pushWooshService) 
            : base(navigationService
            , alertService
            , dialogService
            , eventAggregator, snackBarService, pushWooshService)
        {
            // Valor is the installment number used in the save route, and Descricao is shown
            // verbatim in the confirmation prompt.
            Parcelas = new ObservableCollection<Parcela>
            {
                new Parcela {Descricao = "2º Parcela", Valor = 2},
                new Parcela {Descricao = "3º Parcela", Valor = 3},
                new Parcela {Descricao = "4º Parcela", Valor = 4},
                new Parcela {Descricao = "5º Parcela", Valor = 5},
                new Parcela {Descricao = "6º Parcela", Valor = 6},
                new Parcela {Descricao = "7º Parcela", Valor = 7},
                new Parcela {Descricao = "8º Parcela", Valor = 8},
                new Parcela {Descricao = "9º Parcela", Valor = 9},
                new Parcela {Descricao = "10º Parcela", Valor = 10},
            };

            SaveSettingsCommand = CreateCommandAsync(SaveSettings, () => SomeThingChanged);
            ReloadDataCommand = CreateCommandAsync(ReloadData);
            // Only toggles AssumirTaxaParcelas; saving is left to SaveSettingsCommand.
            TakePartCommand = new DelegateCommand(async () => await TakePart());
        }

        /// <summary>
        /// The override returns void, so the navigation caller does not wait for the load to
        /// finish.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            await ReloadData();
        }

        private async Task ReloadData()
        {
            await NavigationService.DoTaskWithLoadingAsync(async () =>
            {
                var _gateway = await Get<PagamentoEntities.Entities.GatewayPagamentoV2>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 2), "pagamento", null);

                // A null result is treated as a failed load: the user is alerted and the page
                // navigates back.
                if (_gateway == null)
                {
                    await AlertService.DisplayAlertAsync("Houve um problema ao recuperar as configurações de pagamento!\r\n\r\nVerifique sua conexão, e tente novamente em alguns instantes.");
                    await NavigationService.TryNavigateBackAsync();
                }
                else
                {
                    // A missing AssumirTaxasParcelas value counts as not assuming the fees.
                    AssumirTaxaParcelas = _gateway.AssumirTaxasParcelas == null ? false : _gateway.AssumirTaxasParcelas.Value;
                    // For example, a stored count of 5 selects "5º Parcela"; a count outside 2–10
                    // leaves the selection null.
                    TotalParcelasSemJuros = Parcelas.FirstOrDefault(p => p.Valor == _gateway.TotalParcelasSemJuros);
                }
                // Reset last, because the assignments above mark the page dirty through the
                // OnPropertyChanged override. This also runs on the failure path.
                SomeThingChanged = false;
            });
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Without this exclusion, setting SomeThingChanged to false would raise its own
            // notification and immediately set it back to true, so it could never be cleared.
            if (!propertyName.Equals(nameof(SomeThingChanged)))
            {
                SomeThingChanged = true;
            }
        }

        private async Task TakePart()
        {
            // Goes through the property setter, so switching off also clears
            // TotalParcelasSemJuros.
            AssumirTaxaParcelas = !AssumirTaxaParcelas;
        }


        private async Task SaveSettings()
        {
            // The flag and count are embedded in the route path, for example ".../True/5". A true
            // response navigates back, and anything else shows an alert and keeps the page open.
            Action<bool, int> _actionSave = async (assumir, valor) =>
            {
                var _result = await Post<bool>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento, 2), $"pagamento/gravaconfiguracaoparcelasjuros/{assumir}/{valor}", null);
                if (_result)
                {
                    await NavigationService.TryNavigateBackAsync();
                }
                else
                {
                    await AlertService.DisplayAlertAsync("Por algum motivo não conseguimos salvar as configurações!\r\n\r\nPor favor, tente novamente em alguns instantes.");
                }
            };

            // When fees are assumed, the save needs a selected installment with a nonzero Valor
            // and a confirmed prompt. Otherwise the user is only asked to confirm dropping
            // interest-free installments.
            if (AssumirTaxaParcelas)
            {
                if (TotalParcelasSemJuros != null)
                {
                    if (TotalParcelasSemJuros.Valor != 0)
                    {
                        if (await AlertService.DisplayQuestionAsync("Atenção", $"Você deseja assumir a taxa de parcelamento até a {TotalParcelasSemJuros.Descricao}?"))
                        {
                            _actionSave(AssumirTaxaParcelas, TotalParcelasSemJuros.Valor);
                        }
                    }
                    else
                    {
                        await AlertService.DisplayAlertAsync("O valor da parcela deve ser maior que zero!");
                    }
                }
                else
                {
                    await AlertService.DisplayAlertAsync("Uma quantidade de parcelas não foi selecionada!");
                }
            }
            else
            {
                if (await AlertService.DisplayQuestionAsync("Atenção", $"Deixar de oferecer parcelamento sem juros para seu cliente?"))
                {
                    // Turning the option off always posts a count of 0, whatever installment was
                    // selected before.
                    _actionSave(false, 0);
                }
            }
        }
    }
}
