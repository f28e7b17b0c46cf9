/*
 * Lists the seller's offline payment methods and lets the user create, edit or delete them through
 * a popup form and a confirmation dialog. LoadData keeps CanExecuteCommand false while it runs,
 * shows a fixed list of eight entries, waits one second, then replaces it with the server list for
 * the current user. New and edited entries both go through SubmitPagamento, which posts to the
 * same edit endpoint and reports failures through ResolveResult. A successful save or delete sets
 * IsBusy, as Initialize does.
 */
using PagamentoEntities.Entities.PagamentoOffline;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Prism.Services.Dialogs.Popups;
using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelPagamentoOfflineLista : BaseViewModel
    {
        private ObservableCollection<GatewayPagOffline> cvl;

        public ViewModelPagamentoOfflineLista(PopupDialogService popupService, INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // ObservesProperty makes each command raise CanExecuteChanged whenever
            // CanExecuteCommand changes, so bound controls re-query it while LoadData runs.
            ReloadDataCommand = new DelegateCommand(async () => await LoadData()).ObservesProperty(() => CanExecuteCommand);

            NovoPagamentoCommand = new DelegateCommand(async () => await NovoPagamento()).ObservesProperty(() => CanExecuteCommand);

            PopupService = popupService;

            EditarPagamentoCommand = new DelegateCommand<GatewayPagOffline>(async (GatewayPagOffline pagamento) => await EditarPagamento(pagamento)).ObservesProperty(() => CanExecuteCommand);

            ExcluirPagamentoCommand = new DelegateCommand<GatewayPagOffline>(async (GatewayPagOffline pagamento) => await ExcluirPagamento(pagamento)).ObservesProperty(() => CanExecuteCommand);
        }

        public ICommand NovoPagamentoCommand { get; }

        public ICommand EditarPagamentoCommand { get; }

        public ICommand ExcluirPagamentoCommand { get; }

        private async Task ExcluirPagamento(GatewayPagOffline pagamento)
        {
            // A null parameter is ignored, and the delete only runs after the user answers Sim.
            if (pagamento != null)
            {
                if (await AlertService.DisplayAlertAsync("Atenção...", "Tem certeza de que deseja excluir este pagamento?", "Sim", "Não"))
                {
                    // The id travels as a query parameter. The call is retried on failure (retryCount
                    // default), and the bool from ResolveResult decides whether IsBusy is raised.
                    bool deleteResult = await (await Delete<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento),
                        $"PagamentoOffline/excluir?IdGatewayPagamentoOffline={pagamento.IdGatewayPagamentoOffline}", null, null, callerMemberName: "ExcluirPagamento"))
                        .ResolveResult("Não foi possível excluir o pagamento neste momento!\r\n\r\nTente novamente em alguns instantes.", true);

                    // IsBusy is set only on success, the same step Initialize takes when the
                    // screen opens.
                    if (deleteResult)
                        IsBusy = true;
                }
            }
        }

        private async Task EditarPagamento(GatewayPagOffline pagamento)
        {
            // The dialog receives the existing entry; whatever it returns goes to SubmitPagamento,
            // which ignores null.
            var submit = await PopupService.ShowPagamentoOfflineDialog(pagamento);
            await SubmitPagamento(submit);
        }

        private async Task NovoPagamento()
        {
            // An id of 0 marks a new entry; SubmitPagamento uses it to word the error with
            // cadastrar instead of salvar.
            GatewayPagOffline submit = await PopupService.ShowPagamentoOfflineDialog(new GatewayPagOffline() { Nome = "", IdGatewayPagamentoOffline = 0 });
            await SubmitPagamento(submit);
        }

        private async Task SubmitPagamento(GatewayPagOffline pagamento)
        {
            if (pagamento != null)
            {
                // New and edited entries are both posted to the same editar endpoint, with the
                // whole entity as the body.
                var resposta = await Post<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento), "PagamentoOffline/editar", pagamento, null, callerMemberName: "SubmitPagamento");

                if (await resposta.ResolveResult("Não foi possível " + (pagamento.IdGatewayPagamentoOffline == 0 ? "cadastrar" : "salvar") + " o pagamento neste momento!\r\n\r\nTente novamente em alguns instantes.", true))
                    IsBusy = true;
            }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            IsBusy = true;
        }

        public ObservableCollection<GatewayPagOffline> Pagamentos
        {
            get
            {
                return cvl;
            }
            set
            {
                // Reference comparison: assigning the same collection raises no notice, and a new
                // one always does.
                if (Equals(Pagamentos, value))
                    return;
                cvl = value;
                OnPropertyChanged("Pagamentos");
            }
        }

        public PopupDialogService PopupService { get; }

        public async Task LoadData()
        {
            // Held false for the whole load and restored only after IsBusy is cleared at the end.
            CanExecuteCommand = false;

            Pagamentos = new ObservableCollection<GatewayPagOffline>() {
                new GatewayPagOffline(){ IdGatewayPagamentoOffline = 1, Nome = "Teste 1"},
                new GatewayPagOffline(){ IdGatewayPagamentoOffline = 2, Nome = "Teste 2"},
                new GatewayPagOffline(){ IdGatewayPagamentoOffline = 3, Nome = "Teste 3"},
                new GatewayPagOffline(){ IdGatewayPagamentoOffline = 4, Nome = "Teste 4"},
                new GatewayPagOffline(){ IdGatewayPagamentoOffline = 5, Nome = "Teste 5"},
                new GatewayPagOffline(){ IdGatewayPagamentoOffline = 6, Nome = "Teste 6"},
                new GatewayPagOffline(){ IdGatewayPagamentoOffline = 7, Nome = "Teste 7"},
                new GatewayPagOffline(){ IdGatewayPagamentoOffline = 8, Nome = "Teste 8"},
            };

            await Task.Delay(1000);

            // The current user's IdUsuario is sent as the IdVendedorUsuario query value.
            var pagamentos = await
            (await Get<ServiceResponseResult<ObservableCollection<GatewayPagOffline>>>(SharedFunction.GetUrlApi(UrlApiBase.Pagamento), $"PagamentoOffline/listar?IdVendedorUsuario={Usuario.IdUsuario}", callerMemberName: "LoadData"))
                .ResolveResult<ObservableCollection<GatewayPagOffline>>();

            // A null result leaves an empty list, so the eight initial entries are replaced either
            // way.
            Pagamentos = pagamentos ?? new ObservableCollection<GatewayPagOffline>();

            IsBusy = false;
            CanExecuteCommand = true;
        }
    }
}
