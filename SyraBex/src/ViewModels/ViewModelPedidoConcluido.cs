/*
 * Shows a finished order passed in as pedido and offers two actions, going back and sharing the
 * order's link. Sharing first posts a record of the order and the current user to the
 * configuration API, then opens the share with a title built from the user's trade name.
 */
using ConfiguracaoEntities.Entities.BI;
using PedidoEntities;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.Core.Domain;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelPedidoConcluido : BaseViewModel
    {
        /// <summary>
        /// Stays null when Initialize gets no pedido parameter.
        /// </summary>
        private PedidoCompleto _mainObject;
        public ViewModelPedidoConcluido(INavigationService navigationService,
                                      IPageDialogService alertService,
                                      IDialogService dialogService,
                                      IEventAggregator eventAggregator,
                                      ISnackBarService snackBarService,
                                      IPushWooshService pushWooshService) : base(
            navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            ShareCommand = CreateCommandAsync(Share);
            GoBackListaPedidosCommand = CreateCommandAsync(GoBackListaPedidos);
        }

        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("pedido"))
            {
                MainObject = parameters.GetValue<PedidoCompleto>("pedido");
            }
        }

        public PedidoCompleto MainObject
        {
            get => _mainObject;
            set
            {
                if (object.Equals(_mainObject, value)) return;
                _mainObject = value;
                OnPropertyChanged();
            }
        }

        async Task GoBackListaPedidos()
        {
            await NavigationService.TryNavigateBackAsync();
        }

        async Task Share()
        {

            // The trade name is trimmed and followed by a separator only when a name exists, so
            // Loja becomes Loja - Pedido.
            var _text = Usuario.NomeComercial?.Trim() + (Usuario.NomeComercial.IsNullOrEmpty() ? "" : " - ") + "Pedido";

            BICompartilhamentoHistorico model = new()
            {
                IdPedido = MainObject.IdPedido,
                IdVendedorUsuario = UsuarioId

            };

            // The history record is posted and awaited before the share opens, so it is sent
            // whatever the user then does with the share.
            await Post<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Configuracao), $"BusinessIntelligence/Compartilhamento", model);

            // Passes the order id as text along with the order's URL.
            await ShareLink(_text, $"{MainObject.IdPedido}", MainObject.UrlPedido);

        }

        public ICommand GoBackListaPedidosCommand { get; }
        public ICommand ShareCommand { get; }
    }
}
