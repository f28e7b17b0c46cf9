/*
 * Shows the details of one order passed in through navigation and lets the user copy its note,
 * share it, change its status or open a WhatsApp chat. Initialize must run first: it sets
 * MainObject, which every command and derived property reads, and it fills the product list and
 * shipping values from it. Sharing builds text from a template service, shares it, then posts a
 * share record. A status change is sent with a PUT, a reload event is published for order lists
 * and navigation goes back twice.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ConfiguracaoEntities.Entities.BI;
using PedidoEntities;
using Prism;
using Prism.Commands;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Prism.Services.Dialogs.Popups;
using Xamarin.Essentials;
using SyraBex.Core.Domain;
using SyraBex.EventAggregatorEvents;
using SyraBex.Models;
using SyraBex.Services;
using Clipboard = Xamarin.Essentials.Clipboard;

namespace SyraBex.ViewModels
{
    public class ViewModelPedidoDetalhe : BaseViewModel
    {
        private PedidoCompleto _mainObject;

        public ICommand CopyToClipBoardCommand { get; }
        public ICommand ShareOrderDetailCommand { get; }
        public DelegateCommand ChangeStatusCommand { get; }
        public ICommand OpenWhatsAppCommand { get; }

        /// <summary>
        /// The setter also raises change notices for HasCustomer and ComplementoNull, because both
        /// are computed from this object and have no backing fields of their own.
        /// </summary>
        public PedidoCompleto MainObject
        {
            get => _mainObject;
            set
            {
                if (Equals(_mainObject, value))
                    return;
                _mainObject = value;
                OnPropertyChanged(nameof(HasCustomer));
                OnPropertyChanged(nameof(ComplementoNull));
                OnPropertyChanged(nameof(MainObject));
            }
        }

        /// <summary>
        /// An order counts as having a customer only if Cliente is set and its IdCliente is
        /// nonzero, so a Cliente with IdCliente 0 gives false.
        /// </summary>
        public bool HasCustomer
        {
            get
            {
                if (MainObject is null)
                    return false;
                return MainObject.Cliente != null && MainObject.Cliente.IdCliente != 0;
            }
        }

        /// <summary>
        /// This is false when no order is loaded. It is true when the order has no Cliente or the
        /// Cliente has no Complemento.
        /// </summary>
        public bool ComplementoNull
        {
            get
            {
                if (MainObject is null)
                    return false;
                return MainObject.Cliente?.Complemento is null;
            }
        }

        public PopupDialogService PopupService { get; }
        /// <summary>
        /// Initialize adds the Clone result of each product in MainObject.Produtos to this list.
        /// </summary>
        public ObservableCollection<PedidoDetalheEx> Produtos { get; } =
            new ObservableCollection<PedidoDetalheEx>();

        private bool _showPaymentMethod;
        private FreteSelecionavel _frete;

        public bool ShowPaymentMethod
        {
            get => _showPaymentMethod;
            set
            {
                if (_showPaymentMethod == value)
                    return;
                _showPaymentMethod = value;
                OnPropertyChanged();
            }
        }

        public FreteSelecionavel Frete
        {
            get => _frete;
            set
            {
                if (Equals(_frete, value))
                    return;
                _frete = value;
                OnPropertyChanged();
            }
        }

        public ViewModelPedidoDetalhe(
            PopupDialogService popupService,
            INavigationService navigationService, IPageDialogService alertService,
            IDialogService dialogService, IEventAggregator eventAggregator,
            ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService,
                pushWooshService)
        {
             ShareOrderDetailCommand = new DelegateCommand(ShareOrderDetail);

            // The command is built before any order exists. Initialize calls
            // RaiseCanExecuteChanged once MainObject is set, so CanChangeStatus is evaluated
            // against the loaded order.
            ChangeStatusCommand = new DelegateCommand(
                async () => { await ChangeStatus(); },
                CanChangeStatus);

            CopyToClipBoardCommand = new DelegateCommand(CopyToClipBoard);
            PopupService = popupService;

            // The command parameter is passed on as the phone number.
            OpenWhatsAppCommand = new DelegateCommand<string>(
                async (cliente) => { await OpenWhatsAppChat(cliente); });
        }

        public override void Initialize(INavigationParameters parameters)
        {
            // Later steps here dereference MainObject without checks, SetShipping among them, so
            // navigation must supply a "pedido" parameter.
            MainObject = parameters.GetValue<PedidoCompleto>("pedido");
            ChangeStatusCommand.RaiseCanExecuteChanged();
            if (MainObject?.Produtos?.Count() > 0)
            {
                foreach (var prod in MainObject.Produtos)
                    Produtos.Add(prod.Clone<PedidoDetalheEx>());
            }

            // This is true if any entry in PedidoStatus has IdStatusPedido 10 or 13. A null
            // PedidoStatus gives false.
            ShowPaymentMethod =
                MainObject?.PedidoStatus?.Any(sp => sp.IdStatusPedido == 10 || sp.IdStatusPedido == 13) ??
                false;
            SetShipping();
        }

        private bool CanChangeStatus()
        {
            // Status changes are allowed only from these three states. When no order is loaded,
            // each comparison is against null, so the result is false.
            return MainObject?.IdStatusPedido == StatusPedido.AwaitingPayment ||
                   MainObject?.IdStatusPedido == StatusPedido.Created ||
                   MainObject?.IdStatusPedido == StatusPedido.PaymentConfirmed;
        }

        private void SetShipping()
        {
            // Without FreteExterno the shipping shows value 0, term 0 and a null name.
            Frete = new FreteSelecionavel
            {
                Valor = MainObject.FreteExterno?.Valor ?? decimal.Zero,
                Prazo = MainObject.FreteExterno?.Prazo ?? 0,
                Nome = MainObject.FreteExterno?.Nome
            };
        }

        private async void CopyToClipBoard()
        {
            await Clipboard.SetTextAsync(MainObject.Observacao);
            SnackBarService.Notify("Copiado", SnackBarDuration.Short);
        }

        /// <summary>
        /// Any exception from building the text, sharing or posting is swallowed. The BI record is
        /// posted only after ShareText completes without throwing.
        /// </summary>
        private async void ShareOrderDetail()
        {
            try
            {
                var message = await GetShareTextAsync();
                await ShareText(message, $"Compartilhando o pedido #{MainObject.IdPedido}");
                await UpdateBICompartilhamentoAsync();
            }
            catch (Exception)
            {
            }
        }
        private async Task<string> GetShareTextAsync()
        {
            // The display name falls back to Nome when NomeComercial is null.
            var nomeFantasia = Usuario.NomeComercial ?? Usuario.Nome;
            var shareTextService = PrismApplicationBase.Current.Container.Resolve<IShareTextService>();
            var texto = await shareTextService.GetOrderShareTextOrDefaultIfNotExistsAsync();
            // Each link tag and name tag in the template is replaced with the order URL and the
            // display name.
            return texto
                .Replace(TagTextoCompartilhamento.TAG_PEDIDO_LINK.Value, MainObject.UrlPedido)
                .Replace(TagTextoCompartilhamento.TAG_NOME_FANTASIA.Value, nomeFantasia);
        }
        private async Task UpdateBICompartilhamentoAsync()
        {
            // This records which order was shared and by which seller user.
            var compar = new BICompartilhamentoHistorico
            {
                IdPedido = MainObject.IdPedido,
                IdVendedorUsuario = UsuarioId
            };
            await Post<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Configuracao, 1), "BusinessIntelligence/Compartilhamento", compar);
        }

        private async Task ChangeStatus()
        {
            // The default enum value stands for "nothing chosen". It stays in place if the dialog
            // returns it or the user declines the cancellation question, and no request is then
            // sent.
            var status = default(StatusPedido);
            // An order awaiting payment lets the user pick a new status in a popup. The other
            // allowed states can only be cancelled, after a confirmation.
            if (MainObject.IdStatusPedido == StatusPedido.AwaitingPayment)
                status = await PopupService.ShowMudaStatusPedidoDialog();
            else
            {
                if (await AlertService.DisplayQuestionAsync(
                    "Você deseja confirmar o cancelamento do pedido?"))
                    status = StatusPedido.Cancelled;
            }

            if (status != default(StatusPedido))
                await NavigationService.DoTaskWithLoadingAsync(async () =>
                {
                    await Put<int>(SharedFunction.GetUrlApi(UrlApiBase.Pedido, 2),
                                   $"Pedido/AlteraStatus?IdPedido={MainObject.IdPedido}&IdStatusPedido={(int) status}");
                    // The second argument, false, is passed unchanged to the event args together
                    // with the order id.
                    EventAggregator.GetEvent<ReloadDataPedidosEvent>()
                        .Publish(new PedidoReloadEventArgs(MainObject.IdPedido, false));
                    // Navigation goes back twice, popping two pages after the update.
                    await NavigationService.TryNavigateBackAsync();
                    await NavigationService.TryNavigateBackAsync();
                });
        }

        private async Task OpenWhatsAppChat(string telefone)
        {
            // This uses the overload with an empty message.
            await OpenWhatsAppChat(telefone, "");
        }
    }
}
