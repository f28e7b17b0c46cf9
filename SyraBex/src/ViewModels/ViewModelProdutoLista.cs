/*
 * Shows a paged, filterable list of products and lets the user create, edit, pick, sell or share
 * them, depending on the list context. Initialize reads the context, loads the partner and then
 * the first page. GetProductsAsync builds the query string from the free-text term and the Filter
 * object, and moves the paging state (CurrentPage, ShouldLoadMore) that ReloadDataAsync resets and
 * LoadMoreAsync reuses. A tap edits the product, returns it to the previous page or toggles it for
 * multi-share, depending on Context. Returning from the edit page patches the edited row in place
 * or reloads, and returning from the search page applies the new filter. Most commands observe
 * CanExecuteCommand, which each action clears while it runs so that a second action cannot start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ProdutoEntities.Entities;
using ProdutoEntities.Results;
using ProdutoEntities.ViewModelApp;
using Prism.Commands;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Essentials;
using Newtonsoft.Json;
using SyraBex.Core.Domain;
using SyraBex.Core.Domains.Security;
using UsuarioEntities;
using ConfiguracaoEntities.Entities.BI;
using System.Collections.ObjectModel;
using SyraBex.ApiAccess;
using SyraBex.Models.Produto;
using SyraBex.Services;
using SyraBex.Models;
using UsuarioEntities.Enum;

namespace SyraBex.ViewModels
{
    public class ViewModelProdutoLista : BaseViewModel
    {
        #region Commands

        private ICommand _itemTappedCommand;
        /// <summary>
        /// Typed as DelegateCommand rather than ICommand so that ItemTapped can call
        /// RaiseCanExecuteChanged on it, since its can-execute check is a method and not an
        /// observed property.
        /// </summary>
        private DelegateCommand _shareMultipleProductsCommand;
        private ICommand _searchDataCommand;
        private ICommand _sellCommand;

        public ICommand ItemTappedCommand
        {
            get => _itemTappedCommand;
            set
            {
                // An equal value returns early, so bindings get no PropertyChanged event for a
                // no-op assignment; the other setters follow the same rule.
                if (object.Equals(_itemTappedCommand, value))
                {
                    return;
                }

                _itemTappedCommand = value;
                OnPropertyChanged(nameof(ItemTappedCommand));
            }
        }
        public ICommand NewProductCommand { get; }
        public ICommand FilterProductCommand { get; }
        public ICommand ShareProductsToolBarCommand { get; }
        public ICommand ShareSingleProductCommand { get; }
        public DelegateCommand ShareMultipleProductsCommand
        {
            get => _shareMultipleProductsCommand;
            set
            {
                if (object.Equals(_shareMultipleProductsCommand, value))
                {
                    return;
                }

                _shareMultipleProductsCommand = value;
                OnPropertyChanged(nameof(ShareMultipleProductsCommand));
            }
        }
        public ICommand LoadMoreCommand { get; }
        public ICommand SearchDataCommand
        {
            get => _searchDataCommand;
            set
            {
                if (object.Equals(_searchDataCommand, value))
                {
                    return;
                }

                _searchDataCommand = value;
                OnPropertyChanged(nameof(SearchDataCommand));
            }
        }
        public ICommand SellCommand
        {
            get => _sellCommand;
            set
            {
                if (Equals(_sellCommand, value))
                {
                    return;
                }

                _sellCommand = value;
                OnPropertyChanged(nameof(SellCommand));
            }
        }
        #endregion

        #region Propriedades
        private ProdutoBusca _filter;
        public ProdutoBusca Filter
        {
            get => _filter;
            set
            {
                if (object.Equals(_filter, value)) return;

                _filter = value;
                OnPropertyChanged(nameof(Filter));
            }
        }

        /// <summary>
        /// Starts as an empty collection, so HasSelection, CanShareMultipleProducts and the Clear
        /// in ReloadDataAsync work before the first load.
        /// </summary>
        private ObservableCollection<ItemProduto> _products = new ObservableCollection<ItemProduto>();


        public ObservableCollection<ItemProduto> Products
        {
            get => _products;
            set
            {
                // Replacing the collection also raises HasSelection because that value is computed
                // from the items; toggling an item's Selecionado does not raise it here.
                if (object.Equals(Products, value))
                {
                    return;
                }

                _products = value;
                OnPropertyChanged(nameof(HasSelection));
                OnPropertyChanged(nameof(Products));
            }
        }


        /// <summary>
        /// Defaults to management mode. Initialize may override it from the "context" parameter,
        /// and it decides tap behaviour, the new-product button and the partner-based filtering in
        /// GetProductsAsync.
        /// </summary>
        private ContextoListaProduto _context = ContextoListaProduto.Gestao;

        /// <summary>
        /// Get or set the current context
        /// </summary>
        public ContextoListaProduto Context
        {
            get { return _context; }
            set
            {
                if (_context == value)
                    return;

                _context = value;


                // ShowNewProductButton is computed from Context, so it has to be re-raised
                // whenever Context changes.
                OnPropertyChanged(nameof(ShowNewProductButton));

                OnPropertyChanged(nameof(Context));
            }
        }

        /// <summary>
        /// Must be loaded before the first product fetch, because GetProductsAsync reads its
        /// ParceiroTipo to decide which rows to keep.
        /// </summary>
        Parceiro _parceiro;

        public Parceiro Parceiro
        {
            get => _parceiro;
            set
            {
                if (object.Equals(Parceiro, value))
                {
                    return;
                }

                _parceiro = value;
                OnPropertyChanged(nameof(Parceiro));
            }
        }

        /// <summary>
        /// Get if let product can show the button
        /// </summary>
        public bool ShowNewProductButton => CanShowProductButton();

        /// <summary>
        /// Get if the user has any product selected in ui
        /// </summary>
        public bool HasSelection => Products.Any(p => p.Selecionado);

        /// <summary>
        /// Set or get the filter made by user
        /// </summary>
        public string ProdutoFiltrado
        {
            get => _produtoFiltrado;
            set
            {
                // Ordinal comparison counts a change in letter case as a new value and raises the
                // event.
                if (string.Equals(_produtoFiltrado, value, StringComparison.Ordinal))
                {
                    return;
                }

                _produtoFiltrado = value;
                OnPropertyChanged(nameof(ProdutoFiltrado));
            }
        }

        /// <summary>
        /// Get or set if user can tap item
        /// </summary>
        public bool CanTapItem
        {
            // Observed by ItemTappedCommand; ItemTapped clears it while one tap is handled, so a
            // quick second tap is ignored.
            get => _canTapItem;
            set
            {
                if (_canTapItem == value)
                    return;

                _canTapItem = value;
                OnPropertyChanged(nameof(CanTapItem));
            }
        }
        #endregion

        private string _produtoFiltrado;
        private bool _canTapItem = true;

        public ViewModelProdutoLista(INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService)
            : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            // ObservesCanExecute makes Prism re-check the command whenever CanExecuteCommand
            // raises PropertyChanged, so each action that clears the flag disables all commands
            // that observe it.
            NewProductCommand = new DelegateCommand(async () => await NewProduct()).ObservesCanExecute(() => CanExecuteCommand);

            ItemTappedCommand = new DelegateCommand<ProdutoGradeLista>(async (produto) => await ItemTapped(produto)).ObservesCanExecute(() => CanTapItem);

            // Has no can-execute gate; ReloadDataAsync protects itself with the IsBusy check
            // instead.
            ReloadDataCommand = new DelegateCommand(async () => await ReloadDataAsync());


            // Stays disabled once GetProductsAsync has received a short page and cleared
            // ShouldLoadMore.
            LoadMoreCommand = new DelegateCommand(async () => await LoadMoreAsync())
                .ObservesCanExecute(() => ShouldLoadMore);

            ShareProductsToolBarCommand = new DelegateCommand(async () => await ShareProductToolBar()).ObservesCanExecute(() => CanExecuteCommand);

            SearchDataCommand = new DelegateCommand(async () => await SearchData()).ObservesCanExecute(() => CanExecuteCommand);

            // The can-execute delegate is evaluated per item: a null item or an inactive product
            // cannot be shared.
            ShareSingleProductCommand = new DelegateCommand<ItemProduto>(
                async (p) => await ShareSingleProduct(p),
                (p) => CanShareSingleProduct(p));

            // CanShareMultipleProducts is not an observed property, so its state only refreshes
            // when RaiseCanExecuteChanged is called after a selection toggle.
            ShareMultipleProductsCommand = new DelegateCommand(
                async () => await SharemultipleProducts(),
                CanShareMultipleProducts);


            FilterProductCommand = new DelegateCommand(async () => await FilterProductToolbar()).ObservesCanExecute(() => CanExecuteCommand);
            SellCommand = new DelegateCommand<ItemProduto>(
                async (p) => await Sell(p)).ObservesCanExecute(() => CanExecuteCommand);
        }

        #region Overriden methods

        /// <summary>
        /// The order matters: Context and Parceiro are both read by GetProductsAsync, so they are
        /// set before ReloadDataAsync runs.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("context"))
                Context = parameters.GetValue<ContextoListaProduto>("context");

            // The setter only raises on a real change, so this explicit raise makes bindings see
            // the context even when it kept its default.
            this.OnPropertyChanged(nameof(Context));

            //Load parceiro to see what we have to show
            Parceiro = await GetParceiro();

            await ReloadDataAsync();
        }

        public override async void NavigatedTo(INavigationParameters parameters)
        {
            // Only back navigation is handled here; forward arrivals are covered by Initialize.
            if (parameters.GetNavigationMode() == NavigationMode.Back)
            {
                if (parameters.GetPreviousModelName() == "ViewModelProdutoCadastro")
                {
                    // A missing "refresh" flag counts as true and leads to a full reload.
                    bool refresh = parameters.ContainsKey("refresh") ? parameters.GetValue<bool>("refresh") : true;

                    var editedProduct = parameters.ContainsKey("produto") ? parameters.GetValue<ProdutoGrade>("produto") : null;
                    // Patching the matching row in place keeps the pages that are already loaded,
                    // while ReloadDataAsync would clear the list and go back to page 1.
                    if (!refresh && editedProduct != null)
                    {
                        var currentProductInList = Products.FirstOrDefault(p => p.IdProduto == editedProduct.IdProduto);
                        if (currentProductInList != null)
                        {
                            currentProductInList.Ativo = editedProduct.Ativo;
                            // Only the first variant of the edited product is read; a null or empty
                            // variant list keeps the row's previous values.
                            currentProductInList.GradeAtivo = editedProduct.Grades?.FirstOrDefault()?.Ativo ?? currentProductInList.GradeAtivo;
                            currentProductInList.PrecoGrade = editedProduct.Grades?.FirstOrDefault()?.Preco ?? currentProductInList.PrecoGrade;
                            currentProductInList.Preco = editedProduct.Grades?.FirstOrDefault()?.Preco ?? currentProductInList.PrecoGrade;
                            currentProductInList.PrecoPromocional = editedProduct.Grades?.FirstOrDefault()?.PrecoPromocional ?? currentProductInList.PrecoPromocional;
                            currentProductInList.Nome = editedProduct.Nome;
                            currentProductInList.Descricao = editedProduct.Descricao;
                        }
                    }
                    else
                    {
                        await ReloadDataAsync();
                    }
                }

                // The search page returns the filter that FilterProductToolbar sent it, possibly
                // edited, and the list reloads from page 1 with it.
                if (parameters.GetPreviousModelName() == "ViewModelProdutoBusca")
                {
                    Filter = parameters.GetValue<ProdutoBusca>("produtoFiltro");
                    await ReloadDataAsync();
                }
            }

        }

        #endregion

        #region Actions

        /// <summary>
        /// Resets paging and refills the list from page 1. A call made while IsBusy is set is
        /// dropped, not queued, and LoadMoreAsync also refuses to run during a reload.
        /// </summary>
        public async Task ReloadDataAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            ShouldLoadMore = true;
            CurrentPage = 1;
            // The list is emptied before the request, so if the fetch fails the user sees an empty
            // list rather than stale rows.
            Products.Clear();

            try
            {
                var produtos = await GetProductsAsync();
                Products.AddRange(produtos);
                // ShowEmptyView is only updated when the fetch completes without throwing.
                ShowEmptyView = Products.Count() == 0;
            }
            catch (Exception)
            {
                //ignore
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
		/// Load more async
		/// </summary>
		private async Task LoadMoreAsync()
        {
            // Skips when a page append is already running, when a full reload is in progress, or
            // when the last page has already arrived; the page number was already advanced by the
            // previous GetProductsAsync call.
            if (IsLoadingMore || IsBusy || !ShouldLoadMore)
                return;

            IsLoadingMore = true;

            try
            {
                var produtos = await GetProductsAsync();
                Products.AddRange(produtos);
            }
            catch (Exception)
            {
                //ignore
            }
            finally
            {
                IsLoadingMore = false;
            }
        }

        /// <summary>
		/// Get the products
		/// </summary>
		private async Task<List<ItemProduto>> GetProductsAsync()
        {
            // Collects converted rows; the catch block returns whatever was added before an
            // exception.
            var resultList = new List<ItemProduto>();

            try
            {
                // The route always starts with Page and PageSize, so it never ends in "?" and
                // every AddUrlRouteParams call adds "&"; with PageSize 20 the first request is
                // "produto?Page=1&PageSize=20&…".
                string routerApi = $"produto?Page={CurrentPage}&PageSize={PageSize}";

                bool useFilter = false;
                // Typed text is URL encoded, so a search term holding & or = stays one value.
                if (!string.IsNullOrEmpty(ProdutoFiltrado))
                    routerApi = AddUrlRouteParams(routerApi, $"NomeOuCodigoSKU={Uri.EscapeDataString(ProdutoFiltrado)}", out useFilter);

                if (Filter != null)
                {
                    if (!string.IsNullOrEmpty(Filter.Descricao))
                        routerApi = AddUrlRouteParams(routerApi, $"Descricao={Uri.EscapeDataString(Filter.Descricao)}", out useFilter);
                    if (!string.IsNullOrEmpty(Filter.Nome))
                        routerApi = AddUrlRouteParams(routerApi, $"Nome={Uri.EscapeDataString(Filter.Nome)}", out useFilter);

                    // The category id is written as a plain number and needs no escaping.
                    if (Filter.IdCategoria.HasValue)
                        routerApi = AddUrlRouteParams(routerApi, $"IdCategoria={Filter.IdCategoria}", out useFilter);

                    if (Filter.Referencias != null)
                    {
                        foreach (var referencia in Filter.Referencias)
                        {
                            // Only references with at least one selected variation add a
                            // parameter, built by GetListSelectedForApiCall under the key
                            // ListIdVariacao.
                            if (referencia.Variations.Any(r => r.Selected))
                                routerApi = AddUrlRouteParams(routerApi, referencia.Variations.GetListSelectedForApiCall("ListIdVariacao"), out useFilter);
                        }
                    }

                    // Ativo and Inativo are sent independently, so the server receives each flag
                    // the filter holds.
                    if (Filter.Ativo.HasValue)
                        routerApi = AddUrlRouteParams(routerApi, $"Ativo={Filter.Ativo}", out useFilter);

                    if (Filter.Inativo.HasValue)
                        routerApi = AddUrlRouteParams(routerApi, $"Inativo={Filter.Inativo}", out useFilter);

                    if (Filter.ApplyFiltroRangePrecos)
                    {
                        // A missing bound becomes 0, and ToString follows the current culture, so
                        // a comma decimal separator is swapped for a dot; a culture that writes
                        // 12,50 sends 12.50.
                        var precoMin = (Filter.FiltroMinMax.PrecoMinimo.HasValue ? Filter.FiltroMinMax.PrecoMinimo.Value : 0).ToString().Replace(",", ".");
                        var precoMax = (Filter.FiltroMinMax.PrecoMaximo.HasValue ? Filter.FiltroMinMax.PrecoMaximo.Value : 0).ToString().Replace(",", ".");

                        routerApi = AddUrlRouteParams(routerApi, $"FiltroMinMax.PrecoMinimo={precoMin}", out useFilter);
                        routerApi = AddUrlRouteParams(routerApi, $"FiltroMinMax.PrecoMaximo={precoMax}", out useFilter);
                    }

                    if (Filter.ApplyFiltroRangeEstoques)
                    {
                        routerApi = AddUrlRouteParams(routerApi, $"FiltroMinMax.EstoqueMinimo={Filter.FiltroMinMax.EstoqueMinimo}", out useFilter);
                        routerApi = AddUrlRouteParams(routerApi, $"FiltroMinMax.EstoqueMaximo={Filter.FiltroMinMax.EstoqueMaximo}", out useFilter);
                    }

                    if (!string.IsNullOrEmpty(Filter.CodigoSKU))
                        routerApi = AddUrlRouteParams(routerApi, $"CodigoSKU={Uri.EscapeDataString(Filter.CodigoSKU)}", out useFilter);
                }
                else
                {
                    // With no filter object, both flags are sent as True (bool interpolation
                    // writes "True"), which requests active and inactive products together.
                    routerApi = AddUrlRouteParams(routerApi, $"Ativo={true}", out useFilter);
                    routerApi = AddUrlRouteParams(routerApi, $"Inativo={true}", out useFilter);
                }

                var response = await Get<ServiceResponseResult<ResultadoProdutoGradeLista>>(SharedFunction.GetUrlApi(UrlApiBase.Produto), routerApi, null, true);

                if (response?.Result?.Produtos != null)
                {
                    foreach (var produto in response?.Result.Produtos)
                    {
                        // Each API product is copied into an ItemProduto by a JSON round trip,
                        // which maps properties by name, and it is then stamped with the current
                        // context.
                        var produtoItemLista = JsonConvert.DeserializeObject<ItemProduto>(JsonConvert.SerializeObject(produto));
                        produtoItemLista.Contexto = Context;
                        resultList.Add(produtoItemLista);
                    }

                    // A full page means more may follow, so the next page number is stored. A
                    // shorter page, including zero rows, stops further loading. With PageSize 20,
                    // 20 rows move to page 2 and 7 rows clear ShouldLoadMore. A null response
                    // changes neither value, so the same page is requested again.
                    if (response?.Result.Produtos?.Count == PageSize)
                        CurrentPage = CurrentPage + 1;
                    else
                        ShouldLoadMore = false;

                }

                // Rows are filtered after the paging decision, so a page can show fewer than
                // PageSize rows while more pages remain. A seller adding items only sees in-stock
                // products with an active variant.
                if (Context == ContextoListaProduto.Adicao && Parceiro.ParceiroTipo == EnumParceiroTipo.Vendedor)
                {
                    return resultList
                        .Where(p => p.Estoque > 0 && p.GradeAtivo)
                        .ToList();
                }


                // In any other context a seller sees only rows whose variant is active.
                if (Parceiro.ParceiroTipo == EnumParceiroTipo.Vendedor)
                {
                    return resultList
                        .Where(p => p.GradeAtivo)
                        .ToList();
                }

                // Other partner types see every row. OrderByDescending on a bool puts active
                // variants first and keeps the server order within each group.
                return resultList.OrderByDescending(p => p.GradeAtivo).ToList();

            }
            catch (Exception)
            {
                return resultList;
            }
        }

        #endregion

        #region Compartilhar
        private bool CanShareSingleProduct(ItemProduto product)
        {
            if (product == null)
                return false;

            return product.Ativo;
        }
        /// <summary>
        /// The BI share record is posted only after the share text and share call finish without
        /// throwing; every exception is swallowed.
        /// </summary>
        private async Task ShareSingleProduct(ProdutoGradeLista produto)
        {
            try
            {
                string text = await GetShareTextAsync(produto);
                await ShareText(text, "Compartilhando o produto " + produto.Nome);

                await UpdateBICompartilhamentoAsync(produto);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the share template from IShareTextService by replacing four tags with the
        /// commercial name, the name plus variations, the price and the product link.
        /// </summary>
        private async Task<string> GetShareTextAsync(ProdutoGradeLista product)
        {
            string commercialName = Usuario.NomeComercial?.Trim() ?? "";

            string variation = "";

            if (product.Variacoes != null)
            {
                // Checkbox and radio variations show their Nome and other types show their Valor,
                // each prefixed by the reference name; a variation with an empty Nome is skipped.
                // Reference "Cor" with Nome "Azul" adds "\nCor: Azul".
                foreach (var v in product.Variacoes)
                    if (v.Referencias.Tipo == enumTipo.Checkbox || v.Referencias.Tipo == enumTipo.Radio)
                        variation += !string.IsNullOrEmpty(v.Nome) ? "\n" + v.Referencias.Nome + ": " + v.Nome : "";
                    else
                        variation += !string.IsNullOrEmpty(v.Nome) ? "\n" + v.Referencias.Nome + ": " + v.Valor : "";
            }

            string productPrice = "";
            // The price is filled only when the row has a variant id above zero; otherwise the
            // price tag is replaced with an empty string.
            if (product.IdGrade > 0)
            {
                // With a promotional price the regular price is wrapped in tildes and followed by
                // the promotional one on a new line.
                if (product.PrecoPromocional > 0)
                    productPrice = $"~De: R$ {product.Preco.ToString()}~ \nPor: R$ {product.PrecoPromocional}";
                else
                    productPrice = $"R$ {product.PrecoGrade}";
            }

            var shareText = await Prism.PrismApplicationBase.Current.Container.Resolve<IShareTextService>().GetProductShareTextOrDefaultIfNotExistsAsync();

            // Each variation entry already starts with "\n", so the extra "\n" leaves a blank
            // line: "Camiseta" and "Cor: Azul" become "Camiseta\n\nCor: Azul".
            var productVariation = product.Nome + (variation.IsNullOrEmpty() ? string.Empty : ("\n" + variation));

            return shareText
                .Replace(TagTextoCompartilhamento.TAG_NOME_FANTASIA.Value, commercialName)
                .Replace(TagTextoCompartilhamento.TAG_PRODUTO_NOME.Value, productVariation)
                .Replace(TagTextoCompartilhamento.TAG_PRODUTO_PRECO.Value, productPrice)
                .Replace(TagTextoCompartilhamento.TAG_PRODUTO_LINK.Value, product.UrlProduto + "?FlagVersao=S");
        }

        private async Task UpdateBICompartilhamentoAsync(ProdutoGradeLista produto)
        {

            var shareProduct = new BICompartilhamentoHistorico
            {
                IdProduto = produto.IdProduto,
                IdVendedorUsuario = UsuarioId,
            };

            // Records one share of this product by the current user in the BI history.
            await Post<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Configuracao), "BusinessIntelligence/Compartilhamento", shareProduct);
        }

        //Pode compartilhar se um ou mais produtos foram selecionados
        private bool CanShareMultipleProducts()
        {
            if (Products == null)
                return false;

            return Products.Any(p => p.Selecionado);
        }

        //Compartilhar produto
        private async Task SharemultipleProducts()
        {
            // Builds one message for all selected products and posts one BI record per product,
            // one after another, before the share sheet opens; an exception from any Post ends the
            // method before the sheet appears.
            List<ItemProduto> _produtosSelecionados = Products.Where(x => x.Selecionado).ToList();

            if (_produtosSelecionados != null && _produtosSelecionados.Count > 0)
            {
                string sMsg = string.Empty;

                foreach (var produtoSelecionado in _produtosSelecionados)
                {
                    BICompartilhamentoHistorico shareProduct = new BICompartilhamentoHistorico
                    {
                        IdProduto = produtoSelecionado.IdProduto,
                        IdVendedorUsuario = UsuarioId,
                    };

                    // Each product adds its name between asterisks, its link with MultiShare=true
                    // and FlagVersao=S, and a blank line, giving for example "*Camiseta*", the
                    // link, and then an empty line.
                    sMsg += "*" + produtoSelecionado.Nome + "*" + Environment.NewLine;

                    sMsg += produtoSelecionado.UrlProduto + "?MultiShare=true" + "&FlagVersao=S";

                    sMsg += Environment.NewLine + Environment.NewLine;

                    await Post<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Configuracao), "BusinessIntelligence/Compartilhamento", shareProduct);

                }

                var request = new ShareTextRequest
                {
                    Text = sMsg
                };
                // The title is cleared and the URI left empty, so the message text is the only
                // content passed to the share sheet.
                request.Title = null;
                request.Uri = "";
                await Share.RequestAsync(request);
            }
        }
        #endregion

        private async Task FilterProductToolbar()
        {
            CanExecuteCommand = false;

            var navigationParams = new NavigationParameters();

            // The search page always receives a filter object, using a new empty one when none has
            // been applied yet.
            navigationParams.Add("produtoFiltro", Filter ?? new ProdutoBusca());

            await NavigationService.TryNavigateAsync("ViewProdutoBusca", navigationParams);

            CanExecuteCommand = true;
        }

        private async Task ShareProductToolBar()
        {
            CanExecuteCommand = false;

            // Opens another instance of this list page in selection mode, where taps toggle items
            // for multi-share instead of editing them.
            await NavigationService.TryNavigateAsync("ViewProdutoLista",
                ("isSearch", true),
                ("context", ContextoListaProduto.Selecao));

            CanExecuteCommand = true;
        }

        //Vende o produto independente de ter grade e grade ativa
        private async Task Sell(ItemProduto produto)
        {
            try
            {
                CanExecuteCommand = false;

                // Order creation is delegated to SharedFunction.NovoPedido with this view model
                // and the row; the finally block re-enables the commands even when it throws.
                await SharedFunction.NovoPedido(this, produto);
            }
            catch
            {
                //ignore
            }
            finally
            {
                CanExecuteCommand = true;
            }
        }

        /// <summary>
        /// Lists the access level this page requires: Produtos.
        /// </summary>
        public override NivelAcessoUsuario[] GetPermissoesModel()
            => new NivelAcessoUsuario[]
            {
                NivelAcessoUsuario.Produtos
            };

        #region Item Tap
        private async Task ItemTapped(ProdutoGradeLista produto)
        {
            try
            {
                // Blocks further taps until the current one has been handled; the finally block
                // restores the flag even after an exception.
                CanTapItem = false;

                switch (Context)
                {
                    case ContextoListaProduto.Adicao:
                        {
                            // In addition mode only a row with an active variant is returned to
                            // the previous page as "produtoSelecionado"; tapping an inactive row
                            // does nothing.
                            if (produto.GradeAtivo)
                                await NavigationService.GoBackResultAsync(this, true, ("produtoSelecionado", produto));

                            break;
                        }
                    case ContextoListaProduto.Selecao:
                        {
                            produto.Selecionado = !produto.Selecionado;
                            // Needed because the multi-share command does not observe any property
                            // and would otherwise keep its old enabled state.
                            ShareMultipleProductsCommand.RaiseCanExecuteChanged();
                            break;
                        }
                    default:
                        {
                            // Management and any other context open the product for editing.
                            await EditProduct(produto);
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                CanTapItem = true;
            }
        }
        #endregion

        public async Task SearchData()
        {
            // Reloads from page 1 using the current ProdutoFiltrado and Filter, with the other
            // commands disabled during the request.
            CanExecuteCommand = false;

            await ReloadDataAsync();

            CanExecuteCommand = true;
        }

        #region Navigation

        private async Task NewProduct()
        {
            CanExecuteCommand = false;

            await SharedFunction.NovoProduto(this);

            CanExecuteCommand = true;
        }

        private async Task EditProduct(ProdutoGradeLista produto)
        {
            // Navigates to the edit page only when the full product was found; GetProdutoForEdit
            // has already notified the user otherwise.
            var produtoToEdit = await GetProdutoForEdit(produto.IdProduto, produto.IdGrade);

            if (produtoToEdit != null)
            {
                await NavigationService.TryNavigateAsync("ViewProdutoCadastro", ("produto", produtoToEdit));
            }
        }

        #endregion

        #region API Call

        private async Task<ProdutoGrade> GetProdutoForEdit(int idProduto, int? idGrade)
        {
            // Passed to Get so that a failed request shows a snackbar message to the user.
            Action<ServiceResult<ServiceResponseResult<ProdutoGrade>>> errorAction = (result) =>
            {
                this.SnackBarService.Notify("Houve um problema ao recuperar os dados do produto/sku. Por favor, tente novamente em alguns instantes.", SnackBarDuration.Short);
            };

            string rotaApi = $"produto/getprodutov4/{idProduto}";

            // A null or zero variant id is left out: product 15 gives "produto/getprodutov4/15",
            // and adding variant 3 gives "produto/getprodutov4/15/3".
            if (idGrade.HasValue && idGrade.Value != 0)
                rotaApi += $"/{idGrade.Value}";

            var response = await Get<ServiceResponseResult<ProdutoGrade>>(SharedFunction.GetUrlApi(UrlApiBase.Produto), rotaApi, errorAction);

            var produto = response.Result;

            // A successful response with no product gets its own not-found message; null is
            // returned either way.
            if (produto == null)
                this.SnackBarService.Notify("Produto não encontrado para essa operação. Se o problema persistir entre em contato com o suporte.", SnackBarDuration.Short);

            return produto;
        }

        #endregion

        #region Utils

        private string AddUrlRouteParams(string currentUrl, string newParam, out bool useFilter)
        {
            // Adds "&" unless the URL ends in "?": "produto?Page=1&PageSize=20" plus "Nome=x"
            // becomes "produto?Page=1&PageSize=20&Nome=x". useFilter is always set to true.
            if (!currentUrl.EndsWith("?"))
                currentUrl += "&";

            currentUrl += newParam;
            useFilter = true;
            return currentUrl;
        }

        private bool CanShowProductButton()
        {
            // The button is only offered in management mode.
            if (Context != ContextoListaProduto.Gestao)
                return false;

            SyraBex.Core.Domains.Security.Usuario user = Usuario;

            NivelAcessoUsuario _nivel = NivelAcessoUsuario.Produtos;

            //Se o usuario for admin tudo é liberado
            if (user.Permissoes.Any(p => p == NivelAcessoUsuario.Administrador))
                return true;

            // The checks run in order, so Administrador wins even for a user who is also a
            // Vendedor, and a Vendedor holding Produtos still gets false.
            if (user.Permissoes.Any(p => p == NivelAcessoUsuario.Vendedor))
                return false;

            // Any other user needs the Produtos access level.
            return user.Permissoes.Any(p => p == _nivel);
        }

        #endregion
    }
}
