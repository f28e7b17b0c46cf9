using PedidoEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ClienteEntities.Entities;
using ConfiguracaoEntities.Entities;
using CalbeMex.Entities;
using Newtonsoft.Json;
using PedidoEntities.Filtros;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using UsuarioEntities;
using UsuarioEntities.MensagemPush;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Core.Domains.Security;
using SyraBex.EventAggregatorEvents;
using SyraBex.Models;
using SyraBex.Models.Pedido;
using SyraBex.Services;
using SyraBex.Views;
using Xamarin.Essentials;
using System.Security.Cryptography.X509Certificates;

namespace SyraBex.ViewModels
{
    /// <summary>
    /// Home menu view model. Shows the monthly sales card and the unread-message indicator, and
    /// builds the menu items from the user's profile, permissions and partner settings.
    /// </summary>
    public class ViewModelMainMenu : BaseViewModel
    {
        public ICommand ShowPageCommand { get;  }
        public ICommand CardSalesTappedCommand { get; }
        public ICommand NavigateToMessagesPageCommand { get; }

        private bool _showNotificationMessages;
        /// <summary>
        /// Indica se é para exibir ou não a notificação no icone de notificação das mensagens
        /// </summary>
        public bool ShowNotificationMessages
        {
            get => _showNotificationMessages;
            set
            {
                if (_showNotificationMessages == value) return;

                _showNotificationMessages = value;
                OnPropertyChanged();
            }
        }

        private int _unreadMessages;
        /// <summary>
        /// Mensagens não lidas
        /// </summary>
        public int UnreadMessages
        {
            get => _unreadMessages;
            set
            {
                if (_unreadMessages == value) return;

                _unreadMessages = value;
                OnPropertyChanged();
            }
        }

        private decimal _monthTotalSales;
        public decimal MonthTotalSales
        {
            get => _monthTotalSales;

            set
            {
                if (_monthTotalSales == value) return;

                _monthTotalSales = value;
                OnPropertyChanged();
            }
        }

        private Parceiro Parceiro;

        private bool _isFirstSale;
        public bool IsFirstSale
        {
            get => _isFirstSale;

            set
            {
                if (_isFirstSale == value) return;

                _isFirstSale = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Month abbreviation and year in title case for the current culture, for example
        /// "Mar/2024". It is recomputed on every read.
        /// </summary>
        public string MesAnoAtual => CultureInfo.CurrentCulture.TextInfo.ToTitleCase(DateTime.Now.ToString("MMM/yyyy"));

        private ObservableCollection<ItemMenu> _menuItems = new ObservableCollection<ItemMenu>();

        public ObservableCollection<ItemMenu> MenuItems
        {
            get => _menuItems;
            set
            {
                if (Equals(MenuItems, value)) return;
                _menuItems = value;

                OnPropertyChanged();
            }
        }        

        public string Versao
        {
            get => "Versão " + AppInfo.Version.GetFormattedPlatformVersion();
        }

        private bool m_TemImagemDeUsuario = false;
        public bool TemImagemDeUsuario
        {
            get
            {
                // Each getter recomputes the flags from the current Usuario, so the view must
                // re-read this property for changes to show. When Usuario is null the last values
                // are kept.
                CheckUserImage();

                return m_TemImagemDeUsuario;
            }
        }

        private bool m_UsaIniciais = false;
        public bool UsaIniciais
        {
            get
            {
                CheckUserImage();

                return m_UsaIniciais;
            }
        }

        public ViewModelMainMenu(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // The menu, reload and messages commands all observe CanExecuteCommand, so while any
            // of them runs the others are disabled. The sales card command is not tied to that
            // flag.
            ShowPageCommand = new DelegateCommand<ItemMenu>(async (ItemMenu itemMenu) => await NavigateToMenuItem(itemMenu)).ObservesCanExecute(() => CanExecuteCommand);
            CardSalesTappedCommand = new DelegateCommand(async () => await CardSalesTapped());
            ReloadDataCommand = new DelegateCommand(async () => await ReloadDataAsync()).ObservesCanExecute(() => CanExecuteCommand);
            NavigateToMessagesPageCommand = new DelegateCommand( async () => await NavigateToMessagesPage()).ObservesCanExecute(() => CanExecuteCommand);

            // The true argument keeps a strong reference to the subscription, so this view model
            // keeps receiving push events for as long as the aggregator lives.
            EventAggregator.GetEvent<PushMessageReceivedEvent>()
                .Subscribe(MessageReceived, ThreadOption.UIThread, true);
            EventAggregator.GetEvent<PushMessageOpenedEvent>()
               .Subscribe(MessageOpened, ThreadOption.UIThread, true);
            EventAggregator.GetEvent<PushMessageListOpened>()
              .Subscribe(ListOpened, ThreadOption.UIThread, true);

            // Twelve blank placeholder tiles fill the grid before the first load. ReloadDataAsync
            // replaces them only when the whole load succeeds.
            for (int i = 0; i < 12; i++)
                MenuItems.Add(new ItemMenu { Id = 0, Title = " ", Icon = "\uF290", Description = " " });
        }

        /// <summary>
        /// async void: exceptions are swallowed here because nothing awaits this call.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            try
            {
                await ReloadDataAsync();
            }
            catch (Exception) 
            { 
            }
        }

        public override async void NavigatedTo(INavigationParameters parameters)
        {
            base.NavigatedTo(parameters);

            // Data reloads only when returning from another page. On first arrival Initialize has
            // already loaded it.
            if (parameters.GetNavigationMode() == NavigationMode.Back)
                await ReloadDataAsync();
        }

        #region Eventos PushWoosh

        private void MessageReceived(PushReceivedEventArgs obj)
        {
            ShowNotificationMessages = true;

            // Atualiza essa informação silenciosamente
            RefreshMessagesAsync().Await();
        }

        private async void MessageOpened(PushOpenedEventArgs obj)
        {
            ShowNotificationMessages = false;

            // Only GestaoWebData payloads open a detail page. Other push types just clear the
            // indicator.
            if (obj.HasData && obj.CustomData != null && obj.CustomData.CustomDataType == CustomDataType.GestaoWebData)
            {
                // The data object is serialized and then deserialized to convert an untyped
                // payload into MensagemPushUsuario.
                var data = JsonConvert.DeserializeObject<MensagemPushUsuario>(JsonConvert.SerializeObject(obj.CustomData.DataObject));

                var navParams = new NavigationParameters 
                { 
                    { "mensagemPushUsuario", data  }
                };

                // An absolute URI rebuilds the stack as main menu, then list, then details, so
                // Back from the details page returns to the list.
                await NavigationService.TryNavigateAsync($"SyraBex:///PrismNavigationPage/ViewMainMenu/{nameof(ViewMensagensLista)}/{nameof(ViewMensagemDetalhes)}", navParams);
            }
        }

        private void ListOpened()
        {
            ShowNotificationMessages = false;
        }

        #endregion


        public async Task ReloadDataAsync()
        {
            // IsBusy acts as a re-entry guard. A second call while a load is running returns
            // immediately without loading.
            if (IsBusy) return;

            try
            {
                IsBusy = true;
                CanExecuteCommand = false;

                Parceiro = await GetParceiro().ConfigureAwait(true); // Pegue o parceiro
                var _configuracaoParceiro = await GetConfiguracoesParceiro(ApiEnvironment);

                // Missing partner configuration or no logged-in user forces logout. Any exception
                // below also logs out.
                if (_configuracaoParceiro == null || Usuario == null)
                {
                    await Logout(false);
                    return;
                }

                await RefreshDashBoardDataAsync();
                await RefreshMessagesAsync();

                List<ItemMenu> menuItems = new List<ItemMenu>();

                // The trailing blank lines pad each description, presumably so the tiles render at
                // the same height.
                string suffix = "\r\n\r\n\r\n";
                menuItems.Add(new ItemMenu { Id = 1, Title = "Gestão de Produtos", Icon = "\uF290", Description = "Cadastre e compartilhe seus produtos" + suffix, TargetPageName = nameof(ViewProdutoLista) });
                // The target "." means stay on this page and run ActionExecute.
                menuItems.Add(new ItemMenu { Id = 2, Title = "Vender", Icon = "\uF217", Description = "Já sabe o que o cliente quer? Faça sua venda direta" + suffix, IsBookmark = true, TargetPageName = ".", ActionExecute = async () => { await SharedFunction.NovoPedido(this); } });
                menuItems.Add(new ItemMenu { Id = 3, Title = "Pedidos", Icon = "\uF022", Description = "Veja todos os pedidos realizados" + suffix, TargetPageName = nameof(ViewPedidoListaV2), ShowBadgeAction = ShowBadgeActionPedidos });

                var itemMenuCatalogoProduto = new ItemMenu { Id = 4, Title = "Catálogo de Produtos", Icon = "\uF737", Description = "Crie seu catálogo on-line e ofereça diversos produtos" + suffix, TargetPageName = nameof(ViewCatalogoProdutosLista) };
                // The catalog tile is shown to profile 1 or to users who hold the CatalogoProdutos
                // permission.
                if (Usuario.IdPerfilUsuario == 1 || Usuario.Permissoes.Contains(NivelAcessoUsuario.CatalogoProdutos))
                    menuItems.Add(itemMenuCatalogoProduto);

                menuItems.Add(new ItemMenu { Id = 5, Title = "Clientes", Icon = "\uF0C0", Description = "Venda diretamente para seus clientes" + suffix, TargetPageName = nameof(ViewClienteLista) });
                menuItems.Add(new ItemMenu { Id = 6, Title = "Configurações", Icon = "\uF013", Description = "Configure seu APP e comece a vender" + suffix, IsBookmark = true, TargetPageName = nameof(ViewMenuConfiguracoes) });

                // The sellers tile appears only for profile 1 with a linked campaign partner, and
                // only if the custom layout does not list "Vendedores" as inactive.
                if (Usuario.IdPerfilUsuario == 1 && CampanhaVinculo.IdParceiro != 0)
                {
                    if (CustomLayout?.ItensMenuInativos == null || !CustomLayout.ItensMenuInativos.Any(i => i.Equals("Vendedores")))
                    {
                        menuItems.Add(new ItemMenu { Id = 8, Title = "Vendedores", Icon = "\uF508", Description = "Cadastre seus vendedores e monte sua equipe" + suffix, TargetPageName = nameof(ViewVendedorLista) });
                    }
                }

                Action ajuda = async () =>
                {
                    string url;
                    if (string.IsNullOrEmpty(_configuracaoParceiro?.UrlFAQ))
                    {
                        var baseUrlWebAdm = await GetBaseUrlWebAppParceiro(ApiEnvironment) ?? SharedFunction.GetBaseUrlWebApp();

                        baseUrlWebAdm = baseUrlWebAdm.Replace("https://", "");
                        url = $"https://{baseUrlWebAdm}/faq/{Usuario.IdVendedorUsuario}";
                    }
                    else
                    {
                        url = _configuracaoParceiro?.UrlFAQ;
                    }

                    await OpenBrowser(url);
                };

                menuItems.Add(new ItemMenu { Id = 7, Title = "Ajuda", Icon = "\uF059", TargetPageName = ".", Description = "Dúvidas na hora de vender ou configurar seu APP?" + suffix, ActionExecute = ajuda, SubTitle = "Versão: " + AppInfo.Version.GetFormattedPlatformVersion() });

                // Items are swapped only after the full list is built, so a failure leaves the
                // previous tiles in place.
                MenuItems.Clear();
                MenuItems.AddRange(menuItems);
            }
            catch (Exception ex)
            {
                await Logout(false);
            }
            finally
            {
                IsBusy = false;
                CanExecuteCommand = true;
            }
        }

        private async Task RefreshMessagesAsync()
        {
            try
            {
                var result = await Get<ServiceResponseResult<ResultMensagemPushUsuario>>(SharedFunction.GetUrlApi(UrlApiBase.Usuario, 1), "MensagemPush/ObterMensagensUsuario", null, true).ConfigureAwait(true);

                // When the request fails or returns no result, the unread count becomes 0.
                UnreadMessages = result?.Result?.QtdNaoAberto ?? 0;
            }
            catch (System.Exception ex)
            {
            }

        }

        public async Task RefreshDashBoardDataAsync()
        {
            try
            {
                var month = DateTime.Now.Month;
                var year = DateTime.Now.Year;

                // The total is always for the current calendar month and year on the device clock.
                var getSales = await Get<ServiceResponseResult<decimal>>(SharedFunction.GetUrlApi(UrlApiBase.Pedido, 2), $"Dashboard/TotalVendas/{month}/{year}", null, true).ConfigureAwait(true);
                MonthTotalSales = getSales?.Result ?? 0;

                var getFirstSale = await Get<ServiceResponseResult<bool>>(SharedFunction.GetUrlApi(UrlApiBase.Pedido, 2), "Dashboard/TemPrimeiraVenda", null, true).ConfigureAwait(true);
                IsFirstSale = getFirstSale?.Result ?? false;
            }
            catch (Exception ex)
            {
            }
        }

        private async Task NavigateToMenuItem(ItemMenu itemMenu)
        {
            CanExecuteCommand = false;

            // An empty target makes the tap a no-op. Any other target navigates first and then
            // runs the action, if one exists.
            if (!string.IsNullOrEmpty(itemMenu.TargetPageName))
            {
                if (itemMenu.TargetPageName != ".")
                {
                    await NavigationService.TryNavigateAsync(itemMenu.TargetPageName);
                }

                itemMenu.ActionExecute?.Invoke();
            }

            CanExecuteCommand = true;
        }

        /// <summary>
        /// This runs synchronously for the badge and blocks on .Result until the post completes.
        /// Any failure returns false, which hides the badge.
        /// </summary>
        private bool ShowBadgeActionPedidos()
        {
            try
            {
                Action<ServiceResult<ServiceResponseResult<ObservableCollection<PedidoStatusQuantidadeApp>>>> _error = (result) => { };
                // The badge counts only orders that are new and not finished, or that are waiting
                // for SMS confirmation.
                var _listIdStatus = new[] { StatusPedido.NovoNaoFinalizado, StatusPedido.AguardandoConfirmacaoSms };

                var filter = new ConsolidacaoPedidoFiltro();
                var listIdStatusPedidos = new List<int?>();
                foreach (var status in _listIdStatus)
                {
                    listIdStatusPedidos.Add((int)status);
                }

                filter.ListaIdStatusPedido = listIdStatusPedidos?.Count > 0 ? listIdStatusPedidos : null;

                var getPedidos = Task.Run(async () => await Post<ServiceResponseResult<ObservableCollection<PedidoStatusQuantidadeApp>>>(SharedFunction.GetUrlApi(UrlApiBase.Pedido, 3), "PedidoV3/Consolidacao/StatusQuantidade", filter, _error).ConfigureAwait(true)).Result;

                // Any returned status row lights the badge. The quantities themselves are not
                // checked.
                return getPedidos?.Result?.Any() ?? false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private async Task NavigateToMessagesPage()
        {
            CanExecuteCommand = false;

            await NavigationService.TryNavigateAsync(nameof(ViewMensagensLista));
            ShowNotificationMessages = false;

            CanExecuteCommand = true;
        }

        private async Task CardSalesTapped()
        {
            try
            {
                // When IsFirstSale is true, the tap opens the sales summary page. Otherwise it
                // starts a new order.
                if (IsFirstSale)
                    await NavigationService.TryNavigateAsync(nameof(ViewSuasVendas));
                else
                    await SharedFunction.NovoPedido(this);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Derives which avatar to show. An empty photo shows initials. The default image shows
        /// initials only when a name exists. Any other photo, or the default image with no name,
        /// shows the image. The checks that follow are mutually exclusive, so at most one of them
        /// applies.
        /// </summary>
        private void CheckUserImage()
        {
            if (Usuario == null) return;

            // Exibindo imagem do usuario
            // Se usuario não tiver foto, ele será definido como true para exibir o avatar
            if (Usuario.Foto.IsNullOrEmpty())
            {
                m_TemImagemDeUsuario = false;
                m_UsaIniciais = true;
                return;
            }

            // Se o nome do usuario não está vazio e a foto atual dele for o avatar padrão (user_circle_solid.png)
            // Significa que o usuario tinha nome e não tinha foto, o avatar deve ser exibido com o nome
            if (!Usuario.Nome.IsNullOrEmpty() && Usuario.Foto.Equals("user_circle_solid.png"))
            {
                m_TemImagemDeUsuario = false;
                m_UsaIniciais = true;
            }

            // Caso o usuario não tiver nome, porem ele entrou pelo SMS como não tinha foto, ele usa o avatar padrão
            if (Usuario.Nome.IsNullOrEmpty() && Usuario.Foto.Equals("user_circle_solid.png"))
            {
                m_TemImagemDeUsuario = true;
                m_UsaIniciais = false;
            }

            // Se não a foto é diferente de vazio e de user_circle e se o nome foi preenchido, exibe a foto,pois ele era cadastro manual 
            if (!Usuario.Nome.IsNullOrEmpty() && !Usuario.Foto.Equals("user_circle_solid.png"))
            {
                m_TemImagemDeUsuario = true;
                m_UsaIniciais = false;
            }
            // Se a a foto não está vazia e a foto atual dele for diferente de user_circle_solid (caso foi tirada pela finalização do pedido)
            if (Usuario.Nome.IsNullOrEmpty() && !Usuario.Foto.Equals("user_circle_solid.png"))
            {
                m_TemImagemDeUsuario = true;
                m_UsaIniciais = false;
            }
        }
    }
}
