/*
 * Registers the app's services, popup support, navigable pages and dialogs in the Prism DryIoc
 * container during application initialization. Each singleton registration gives one shared
 * instance for the container's lifetime, and pages are keyed by class name so that the
 * nameof-based paths and dialog names in the navigation extension methods resolve. The assembly
 * attribute makes all XAML in the assembly compile ahead of time instead of being parsed at
 * runtime.
 */
using Prism.DryIoc;
using Prism.Ioc;
using SyraBex.ViewModels;
using SyraBex.Views;
using Xamarin.Forms.Xaml;
using SyraBex.Services;
using Prism;
using SyraBex.Models;
using Prism.Services.Dialogs.Popups;
using SyraBex.Services.AppStateService;
using SyraBex.Services.LoggingService;
using SyraBex.Views.Dialogs;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace SyraBex
{
    public partial class ZapApp : PrismApplication
    {
        /// <summary>
        /// Each page is registered under its class name with its ViewModel (ViewX with ViewModelX, unless named
        /// otherwise); the platform initializer has already registered ISnackBarService and IPushWooshService.
        /// </summary>
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Puts in the popup-aware navigation service from the Prism popups plugin, which
            // TryClearPopupStackAsync relies on.
            containerRegistry.RegisterPopupNavigationService();
            // Makes the dialog service show registered dialogs as popup pages, which is how the
            // RegisterDialog entries below are displayed.
            containerRegistry.RegisterPopupDialogService();
            // Also registers the concrete PopupDialogService as a singleton so it can be injected
            // by its class type, the type that ShowPagamentoOfflineDialog and
            // ShowMudaStatusPedidoDialog extend.
            containerRegistry.RegisterSingleton<PopupDialogService>();
            // ApiServiceModel is registered only by its concrete type, so consumers must ask for
            // that class to get the shared instance.
            containerRegistry.RegisterSingleton<ApiServiceModel>();
            containerRegistry.RegisterSingleton<IShareTextService, ShareTextService>();
            containerRegistry.RegisterSingleton<IAppStateService, Services.AppStateService.AppStateService>();
            // A singleton, so every consumer resolving ILoggingService shares one instance.
            containerRegistry.RegisterSingleton<ILoggingService, Services.LoggingService.LoggingService>();

            // Registered under the name PrismNavigationPage, the first segment of the absolute
            // path built by NavigateToMasterDetailPageAsync.
            containerRegistry.RegisterForNavigation<PrismNavigationPage>();

            #region Usuário, menu e mensagens
            // ViewMainMenu is the second segment of that main-menu path.
            containerRegistry.RegisterForNavigation<ViewMainMenu, ViewModelMainMenu>();
            // Both login pages have to stay registered, because NavigateToLogin picks one of them
            // from GetFluxoLogin at runtime.
            containerRegistry.RegisterForNavigation<ViewUsuarioLogin, ViewModelUsuarioLogin>();
            containerRegistry.RegisterForNavigation<ViewUsuarioLoginOAuth, ViewModelUsuarioLoginOAuth>();
            containerRegistry.RegisterForNavigation<ViewUsuarioCadastro, ViewModelUsuarioCadastro>();
            containerRegistry.RegisterForNavigation<ViewUsuarioCadastroOAuth, ViewModelUsuarioCadastroOAuth>();
            containerRegistry.RegisterForNavigation<ViewUsuarioRecuperarSenha, ViewModelUsuarioRecuperarSenha>();
            containerRegistry.RegisterForNavigation<ViewUsuarioDados, ViewModelUsuarioDados>();
            containerRegistry.RegisterForNavigation<ViewUsuarioAlterarSenha, ViewModelUsuarioAlterarSenha>();
            containerRegistry.RegisterForNavigation<ViewMenuConfiguracoes, ViewModelMenuConfiguracoes>();
            containerRegistry.RegisterForNavigation<ViewMensagensLista, ViewModelMensagensLista>();
            containerRegistry.RegisterForNavigation<ViewMensagemDetalhes, ViewModelMensagemDetalhes>();
            containerRegistry.RegisterForNavigation<ViewSuasVendas, ViewModelSuasVendas>();
            containerRegistry.RegisterForNavigation<ViewExtratoDetalhes, ViewModelExtratoDetalhes>();
            containerRegistry.RegisterForNavigation<ViewForcaAtualizacao, ViewModelForcarAtualizacao>();
            containerRegistry.RegisterForNavigation<ViewWebViewGenerica, ViewModelWebViewGenerica>();
            #endregion

            #region Comuns
            // ViewLoading is the page DoTaskWithLoadingAsync navigates to with the work delegate
            // and display options.
            containerRegistry.RegisterForNavigation<ViewLoading, ViewModelLoading>();
            // Although its name says dialog, this page is reached by navigation, not through the
            // dialog service.
            containerRegistry.RegisterForNavigation<ViewDialogQuestion, ViewModelDialogQuestion>();
            containerRegistry.RegisterForNavigation<ViewSelectItems, ViewModelSelectItems>();
            containerRegistry.RegisterForNavigation<ViewSelectDate, ViewModelSelectDate>();
            containerRegistry.RegisterForNavigation<ViewImagemSelecionar, ViewModelImagemSelecionar>();
            #endregion

            #region Produtos e catálogo
            containerRegistry.RegisterForNavigation<ViewProdutoLista, ViewModelProdutoLista>();
            containerRegistry.RegisterForNavigation<ViewProdutoCadastro, ViewModelProdutoCadastro>();
            containerRegistry.RegisterForNavigation<ViewProdutoBusca, ViewModelProdutoBusca>();
            containerRegistry.RegisterForNavigation<ViewProdutoCategorias, ViewModelProdutoCategorias>();
            containerRegistry.RegisterForNavigation<ViewProdutoCategoriaManutencao, ViewModelProdutoCategoriaManutencao>();
            containerRegistry.RegisterForNavigation<ViewProdutoImagemExcluir, ViewModelProdutoImagemExcluir>();
            containerRegistry.RegisterForNavigation<ViewCatalogoProdutosLista, ViewModelCatalogoProdutosLista>();
            containerRegistry.RegisterForNavigation<ViewCatalogoProdutosManutencao, ViewModelCatalogoProdutosManutencao>();
            containerRegistry.RegisterForNavigation<ViewCatalogoProdutosItens, ViewModelCatalogoProdutosItens>();
            containerRegistry.RegisterForNavigation<ViewCatalogoProdutosItensSelecao, ViewModelCatalogoProdutosItensSelecao>();
            containerRegistry.RegisterForNavigation<ViewCategoriaLista, ViewModelCategoriaLista>();
            #endregion

            #region Clientes e vendedores
            containerRegistry.RegisterForNavigation<ViewClienteLista, ViewModelClienteLista>();
            containerRegistry.RegisterForNavigation<ViewClienteCadastro, ViewModelClienteCadastro>();
            containerRegistry.RegisterForNavigation<ViewClienteFiltro, ViewModelClienteFiltro>();
            containerRegistry.RegisterForNavigation<ViewClienteImportarContatos, ViewModelClienteImportarContatos>();
            containerRegistry.RegisterForNavigation<ViewClienteListaSearch, ViewModelClienteListaSearch>();
            // Registered for navigation rather than with RegisterDialog, so it opens with a
            // navigation call, not ShowDialog.
            containerRegistry.RegisterForNavigation<ViewDialogCadastrarCliente, ViewModelDialogCadastrarCliente>();
            containerRegistry.RegisterForNavigation<ViewVendedorLista, ViewModelVendedorLista>();
            containerRegistry.RegisterForNavigation<ViewVendedorCadastro, ViewModelVendedorCadastro>();
            #endregion

            #region Pedidos
            containerRegistry.RegisterForNavigation<ViewPedidoListaV2, ViewModelPedidoListaV2>();
            containerRegistry.RegisterForNavigation<ViewPedidoEditar, ViewModelPedidoEditar>();
            // ViewPedidoAguardandoFrete reuses the ViewModelPedidoEditar type, so a change to that
            // view model affects both order pages.
            containerRegistry.RegisterForNavigation<ViewPedidoAguardandoFrete, ViewModelPedidoEditar>();
            containerRegistry.RegisterForNavigation<ViewPedidoDetalhe, ViewModelPedidoDetalhe>();
            containerRegistry.RegisterForNavigation<ViewPedidoBusca, ViewModelPedidoBusca>();
            containerRegistry.RegisterForNavigation<ViewPedidoConcluido, ViewModelPedidoConcluido>();
            containerRegistry.RegisterForNavigation<ViewPedidoEditarFrete, ViewModelPedidoEditarFrete>();
            containerRegistry.RegisterForNavigation<ViewPedidoAplicarDesconto, ViewModelPedidoAplicarDesconto>();
            // RegisterDialog makes this reachable through the dialog service by its class name;
            // ShowMudaStatusPedidoDialog opens it and reads back its "status" result.
            containerRegistry.RegisterDialog<ViewDialogMudaStatusPedido, ViewModelDialogMudaStatusPedido>();
            // Also a dialog, so it is shown with ShowDialog rather than reached by a navigation
            // path.
            containerRegistry.RegisterDialog<ViewDialogSelecionarFrete, ViewModelDialogSelecionarFrete>();
            #endregion

            #region Pagamento, entrega e compartilhamento
            containerRegistry.RegisterForNavigation<ViewConfigurarPagamento, ViewModelConfigurarPagamento>();
            containerRegistry.RegisterForNavigation<ViewPagSeguro, ViewModelPagSeguro>();
            containerRegistry.RegisterForNavigation<ViewPagSeguroConfiguracoes, ViewModelPagSeguroConfiguracoes>();
            containerRegistry.RegisterForNavigation<ViewPayPal, ViewModelPayPal>();
            containerRegistry.RegisterForNavigation<ViewMercadoPago, ViewModelMercadoPago>();
            containerRegistry.RegisterForNavigation<ViewPagamentoOfflineLista, ViewModelPagamentoOfflineLista>();
            // Opened by ShowPagamentoOfflineDialog, which passes in and reads back the "pagamento"
            // parameter.
            containerRegistry.RegisterDialog<ViewDialogPagamentoOffline, ViewModelDialogPagamentoOffline>();
            containerRegistry.RegisterForNavigation<ViewConfigurarTextoCompartilhamento, ViewModelConfigurarTextoCompartilhamento>();
            containerRegistry.RegisterForNavigation<ViewTextoCompartilhamentoEditar, ViewModelTextoCompartilhamentoEditar>();
            containerRegistry.RegisterForNavigation<ViewFreteConfiguracoes, ViewModelFreteConfiguracoes>();
            containerRegistry.RegisterForNavigation<ViewFreteEdicao, ViewModelFreteEdicao>();
            // The four ViewFreteNovoStep pages share the ViewModelFreteNovo type, so that view
            // model has to serve the bindings of every step.
            containerRegistry.RegisterForNavigation<ViewFreteNovoStep1, ViewModelFreteNovo>();
            containerRegistry.RegisterForNavigation<ViewFreteNovoStep2, ViewModelFreteNovo>();
            containerRegistry.RegisterForNavigation<ViewFreteNovoStep3, ViewModelFreteNovo>();
            containerRegistry.RegisterForNavigation<ViewFreteNovoStep4, ViewModelFreteNovo>();
            containerRegistry.RegisterForNavigation<ViewFreteBuscaCidade, ViewModelFreteBuscaCidade>();
            containerRegistry.RegisterForNavigation<ViewFreteBuscaEstado, ViewModelFreteBuscaEstado>();
            containerRegistry.RegisterForNavigation<ViewFreteBuscaTipoFretes, ViewModelFreteBuscaTipoFretes>();
            containerRegistry.RegisterForNavigation<ViewConfiguracoesCliqueRetire, ViewModelConfiguracoesCliqueRetire>();
            // A page used in any navigation path must be registered in this method; otherwise
            // Prism cannot resolve the name, the navigation result fails and the TryNavigate
            // helpers log it and show the snackbar.
            containerRegistry.RegisterForNavigation<ViewLockerLista, ViewModelLockerLista>();
            #endregion
        }
    }
}
