/*
 * Edits a single product catalog received through navigation and saves it to the product API.
 * Initialize loads the catalog's stored items and categories into _produtosEdicao and
 * _categoriasEdicao, and builds the on-screen lists ProdutosCatalogo and CategoriasCatalogo from
 * them. The user picks one of three scopes: all products, chosen products or chosen categories.
 * Turning one on clears the others, but if another scope already has content, a question dialog
 * opens first. The dialog's answer comes back through NavigatedTo keyed by "origem", and only then
 * is the switch applied. SalvarDados posts or puts the catalog, then diffs each on-screen list
 * against its stored baseline and sends insert and delete calls. ValidaBotoesESalvar re-syncs the
 * toggles and the save button after each change.
 */
using Polly;
using Prism.Commands;
using Prism.Common.Extensions;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using ProdutoEntities.Entities;
using ProdutoEntities.Results;
using ProdutoEntities.ViewModelApp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelCatalogoProdutosManutencao : BaseViewModel
    {
        /// <summary>
        /// The async commands wrap methods that navigate or call the API. The plain
        /// DelegateCommands only flip a flag or start a selection, so most of the real work runs in
        /// the property setters they touch.
        /// </summary>
        public ViewModelCatalogoProdutosManutencao(
            INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            PickDateInicialCommand = CreateCommandAsync(PickDateInicial);
            PickDateFinalCommand = CreateCommandAsync(PickDateFinal);
            ExcluiDadosCommand = CreateCommandAsync(ValidaExclusaoCatalogo);
            SalvarDadosCommand = CreateCommandAsync(SalvarDados);
            // The tapped category row is passed as the parameter and removed from
            // CategoriasCatalogo by ExcluiCategoria.
            RemoveCategoriaCatalogoCommand = new DelegateCommand<Models.Catalogo.RetornoCategoria>(obj => ExcluiCategoria(obj));

            // Setting the flag to false goes through the ValidadeHabilitado setter, which clears
            // both dates on the catalog.
            SelectValidadeCommand = new DelegateCommand(() =>
            {
                ValidadeHabilitado = !ValidadeHabilitado;
            });

            SelectCategoriaCommand = new DelegateCommand(() =>
            {
                CategoriaHabilitado = !CategoriaHabilitado;
            });

            // The SelecionaTodosProdutosHabilitado setter does not store the value itself.
            // ExecutaSelecaoTodosProdutos decides whether the flag really changes or a
            // confirmation dialog opens instead.
            SelectTodosProdutosCommand = new DelegateCommand(() =>
            {
                SelecionaTodosProdutosHabilitado = !SelecionaTodosProdutosHabilitado;
            });

            SelectProdutosCommand = new DelegateCommand(() =>
            {
                EscolherProdutosHabilitado = !EscolherProdutosHabilitado;
            });

            // Unlike SelectCategoriaCommand, this always asks to enable the category scope.
            // ExecutaSelecaoCategoria(true) either opens the category list or opens the
            // confirmation dialog and reverts the flag.
            SelectButtonCategoriaCommand = new DelegateCommand(async () =>
            {
                await ExecutaSelecaoCategoria(true).ConfigureAwait(false);
            });

            // Always asks to enable the product scope. ExecutaSelecaoProduto(true) either opens a
            // product screen or opens the confirmation dialog and reverts the flag.
            SelectButtonProdutosCommand = new DelegateCommand(async () =>
            {
                await ExecutaSelecaoProduto(true).ConfigureAwait(false);
            });
        }

        #region COMMAND'S
        public ICommand ExcluiDadosCommand { get; }
        public ICommand SalvarDadosCommand { get; }
        public ICommand PickDateInicialCommand { get; }
        public ICommand PickDateFinalCommand { get; }
        public ICommand SelectCategoriaCommand { get; }
        public ICommand SelectTodosProdutosCommand { get; }
        public ICommand SelectProdutosCommand { get; }
        public ICommand SelectValidadeCommand { get; }
        public ICommand SelectButtonCategoriaCommand { get; }
        public ICommand SelectButtonProdutosCommand { get; }
        public ICommand RemoveCategoriaCatalogoCommand { get; }
        #endregion COMMAND'S

        #region Variables

        private bool _validadeHabilitado;
        private bool _selecionaTodosProdutosHabilitado;
        private bool _categoriaHabilitado;
        private bool _escolherProdutosHabilitado;
        /// <summary>
        /// Backing field of SalvarHabilitado. Writing it directly bypasses the change notification
        /// that the property raises.
        /// </summary>
        public bool _salvarHabilitado;
        int m_BackupContadorProdutos;
        /// <summary>
        /// Categories stored on the server for this catalog, as last fetched.
        /// ValidaCategoriasCatalogo diffs CategoriasCatalogo against this list to decide what to
        /// insert and delete.
        /// </summary>
        private IEnumerable<CategoriaCatalogo> _categoriasEdicao;
        /// <summary>
        /// Items fetched from the server for this catalog. Throughout the class, only entries with
        /// IdCatalogoItem &gt; 0 are treated as already in the catalog.
        /// </summary>
        private IEnumerable<CatalogoItem> _produtosEdicao;
        #endregion Variables

        #region Get.Set
        public bool ValidadeHabilitado
        {
            get { return _validadeHabilitado; }
            // Turning validity off clears the start and due dates before the flag is stored. This
            // way Validate never sees a half-filled range left behind by a switched-off field.
            // MainObject must be set before this setter is used.
            set
            {
                if (_validadeHabilitado != value)
                {
                    if (value == false)
                    {
                        MainObject.DataInicial = null;
                        MainObject.DataVencimento = null;
                    }
                    _validadeHabilitado = value;

                    OnPropertyChanged("ValidadeHabilitado");
                }
            }
        }

        public bool SelecionaTodosProdutosHabilitado
        {
            get { return _selecionaTodosProdutosHabilitado; }
            // The field is not assigned here. When no confirmation is needed, SelecaoTodosProdutos
            // writes _selecionaTodosProdutosHabilitado before the discarded task returns. When the
            // dialog path is taken, the field stays as it was, and the notification below reports
            // that old value to the bindings.
            set
            {
                if (_selecionaTodosProdutosHabilitado != value)
                {
                    _ = ExecutaSelecaoTodosProdutos(value);
                    OnPropertyChanged("SelecionaTodosProdutosHabilitado");
                }
            }
        }

        public bool CategoriaHabilitado
        {
            get { return _categoriaHabilitado; }
            // The flag is stored and announced before ValidaSelecaoCategoria runs. If that opens
            // the confirmation dialog, the flag stays true until the next ValidaBotoesESalvar
            // resets it because CategoriasCatalogo is empty. Disabling clears the categories
            // through the same call.
            set
            {
                if (_categoriaHabilitado != value)
                {
                    _categoriaHabilitado = value;
                    OnPropertyChanged("CategoriaHabilitado");
                    _ = ValidaSelecaoCategoria(value);
                }
            }
        }

        public bool EscolherProdutosHabilitado
        {
            get { return _escolherProdutosHabilitado; }
            // Same pattern as CategoriaHabilitado. Disabling empties ProdutosCatalogo in place
            // with Clear, so the ProdutosCatalogo property itself raises no notification for that
            // change.
            set
            {
                if (_escolherProdutosHabilitado != value)
                {
                    _escolherProdutosHabilitado = value;
                    OnPropertyChanged("EscolherProdutosHabilitado");
                    _ = ValidaSelecaoProduto(value);
                }
            }
        }

        public bool SalvarHabilitado
        {
            get
            {
                return _salvarHabilitado;
            }
            set
            {
                if (_salvarHabilitado == value)
                    return;

                _salvarHabilitado = value;
                OnPropertyChanged();
            }
        }

        public ProdutoEntities.Entities.Catalogo MainObject
        {
            get => catalogo;
            // The same instance, or an equal one, is ignored. Almost every method dereferences
            // MainObject without a null check, so Initialize must have set it first.
            set
            {
                if (Equals(catalogo, value))
                {
                    return;
                }

                catalogo = value;
                OnPropertyChanged();
            }
        }

        private ProdutoEntities.Entities.Catalogo catalogo;

        public List<Models.Catalogo.RetornoCategoria> CategoriasCatalogo
        {
            get => categoriasCatalogo;
            // Only assigning a different list raises a notification. Adds and removes on the
            // current list are not announced, which is why ExcluiCategoria and the selection
            // methods assign a fresh list.
            set
            {
                if (Equals(CategoriasCatalogo, value))
                {
                    return;
                }

                categoriasCatalogo = value;
                OnPropertyChanged();
            }
        }

        private List<Models.Catalogo.RetornoCategoria> categoriasCatalogo;

        public List<ProdutoGradeLista> ProdutosCatalogo
        {
            get => produtosCatalogo;
            // Initialize and NavigatedTo assign a new list and then Add to it. The notification
            // fires before the items are added.
            set
            {
                if (Equals(ProdutosCatalogo, value))
                {
                    return;
                }

                produtosCatalogo = value;
                OnPropertyChanged();
            }
        }

        private List<ProdutoGradeLista> produtosCatalogo;

        public bool ExibeLinhaCategorias
        {
            get => exibeLinhaCategoria;
            set
            {
                if (Equals(exibeLinhaCategoria, value))
                {
                    return;
                }

                exibeLinhaCategoria = value;
                OnPropertyChanged("ExibeLinhaCategorias");
            }
        }


        private bool exibeLinhaCategoria;

        /// <summary>
        /// Today's date at midnight, fixed when the view model is built. For example, one built at
        /// 14:30 holds the same day at 00:00:00.
        /// </summary>
        public DateTime DataMinima { get; } = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        

        #endregion Get.Set

        #region Overrides
        /// <summary>
        /// Reads the catalog from the "catalogo" parameter, which must be present since it is
        /// dereferenced at once. The two lists are created before any flag is set, because the flag
        /// setters run validators that call Count on them.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            MainObject = parameters.GetValue<ProdutoEntities.Entities.Catalogo>("catalogo");
            m_BackupContadorProdutos = MainObject.ContadorProduto;
            CategoriasCatalogo = new List<Models.Catalogo.RetornoCategoria>();
            ProdutosCatalogo = new List<ProdutoGradeLista>();

            // A stored start date switches validity on. The setter only clears dates when set to
            // false, so the stored dates are kept.
            if (MainObject.DataInicial.HasValue)
                ValidadeHabilitado = true;

            // Stored items are always fetched. Only those with IdCatalogoItem > 0 mean the catalog
            // already has a product choice.
            _produtosEdicao = await RetornoProdutos();

            if (_produtosEdicao.Where(p => p.IdCatalogoItem > 0).Count() > 0)
            {
                // This goes through the setter, whose ValidaSelecaoProduto(true) reads
                // MainObject.SelecionarTodos and the category list, which is still empty here.
                EscolherProdutosHabilitado = true;

                foreach (var itemBase in _produtosEdicao.Where(p => p.IdCatalogoItem > 0))
                    ProdutosCatalogo.Add(new ProdutoGradeLista { IdProduto = itemBase.IdProduto });
            }
            else
                _produtosEdicao = new List<CatalogoItem>();
            
            // Categories are fetched only when the catalog's counter says it has some. Otherwise
            // the baseline stays empty, and ValidaCategoriasCatalogo treats every chosen category
            // as new.
            if (MainObject.ContadorCategoria > 0)
            {
                CategoriaHabilitado = true;
                _categoriasEdicao = await RetornoCategoria();

                var retornoCategorias = new List<Models.Catalogo.RetornoCategoria>();
                foreach (var categoriaCatalodo in _categoriasEdicao)
                    retornoCategorias.Add(new Models.Catalogo.RetornoCategoria { IdCategoria = categoriaCatalodo.IdCategoria, Nome = categoriaCatalodo.Nome, Selecionado = true, QtdProdutos = categoriaCatalodo.QtdProdutos });

                CategoriasCatalogo = new List<Models.Catalogo.RetornoCategoria>(retornoCategorias);
                ExibeLinhaCategorias = true;
            }
            else
                _categoriasEdicao = new List<CategoriaCatalogo>();

            // Writing the field directly skips the setter, so restoring "all products" opens no
            // dialog and clears nothing. ChangeProperty below announces the value.
            if (MainObject.SelecionarTodos)
                _selecionaTodosProdutosHabilitado = true;

            ChangeProperty();

            // An already stored catalog can be saved at once, for example to change only its name
            // or dates. Any later ValidaBotoesESalvar recomputes this from the scopes.
            if (MainObject.IdCatalogo > 0)
                SalvarHabilitado = true;
        }

        /// <summary>
        /// Acts only on back navigation, dispatching on the screen being left. The first two checks
        /// are independent; the third starts an if/else-if chain. ValidaBotoesESalvar runs after
        /// any back navigation.
        /// </summary>
        public override async void NavigatedTo(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() == NavigationMode.Back)
            {
                if (parameters.GetPreviousModelName() == "ViewModelCatalogoProdutosItens")
                {
                    // Back from the item screen, where items may have changed on the server. The
                    // baseline is reloaded, and the on-screen list is rebuilt with product and
                    // grade ids.
                    var retorno = await RetornoProdutos();
                    _produtosEdicao = retorno;
                    ProdutosCatalogo = new List<ProdutoGradeLista>();

                    foreach (var itemBase in _produtosEdicao.Where(p => p.IdCatalogoItem > 0))
                        ProdutosCatalogo.Add(new ProdutoGradeLista { IdProduto = itemBase.IdProduto, IdGrade = itemBase.IdGrade });
                }

                if (parameters.GetPreviousModelName() == "ViewModelCategoriaLista")
                {
                    // The category screen returns its result under "categoriasSelecionadas". A
                    // missing key clears the category choice.
                    if (parameters.ContainsKey("categoriasSelecionadas"))
                        CategoriasCatalogo = new List<Models.Catalogo.RetornoCategoria>(parameters.GetValue<List<Models.Catalogo.RetornoCategoria>>("categoriasSelecionadas"));
                    else
                        CategoriasCatalogo = new List<Models.Catalogo.RetornoCategoria>();
                }

                if (parameters.GetPreviousModelName() == "ViewModelCatalogoProdutosItensSelecao")
                {
                    // A missing "produtosSelecionados" key clears the product choice.
                    if (parameters.ContainsKey("produtosSelecionados"))
                        ProdutosCatalogo = parameters.GetValue<List<ProdutoGradeLista>>("produtosSelecionados");
                    else
                        ProdutosCatalogo = new List<ProdutoGradeLista>();
                }
                else if (parameters.GetPreviousModelName() == "ViewModelSelectDate")
                {
                    if (parameters.GetIsRefreshList())
                    {
                        // The date is applied only when GetIsRefreshList reports true and both
                        // keys are present.
                        if (parameters.ContainsKey("dateName") && parameters.ContainsKey("selectedDate"))
                        {
                            var dateFieldName = parameters.GetValue<string>("dateName");
                            var selectedDate = parameters.GetValue<DateTime>("selectedDate");

                            // "dataInicial" sets the start date; any other name sets the due date.
                            // For example, with the due date on the 10th, picking the 12th as the
                            // start shows the alert and clears the due date. Validate will then
                            // demand a new one.
                            if (dateFieldName == "dataInicial")
                            {
                                MainObject.DataInicial = selectedDate;
                                
                                if (MainObject.DataVencimento != null && selectedDate > MainObject.DataVencimento)
                                {
                                    await AlertService.DisplayAlertAsync("A data final não pode ser menor que a data inicial!");
                                    MainObject.DataVencimento = null;
                                }
                            }
                            else
                            {
                                // Mirror of the start-date branch. If the new due date falls
                                // before an existing start date, the start date is cleared after
                                // the alert.
                                MainObject.DataVencimento = selectedDate;
                                
                                if (MainObject.DataInicial != null && MainObject.DataInicial > selectedDate)
                                {
                                    await AlertService.DisplayAlertAsync("A data inicial não pode ser maior que a data final!");
                                    MainObject.DataInicial = null;
                                }
                            }
                        }
                    }
                }
                else if (parameters.GetPreviousModelName() == "ViewModelDialogQuestion")
                {
                    // "origem" carries the value that the request opening the dialog placed in its
                    // parameters. It selects which deferred action to run now.
                    if(parameters.ContainsKey("origem"))
                    {
                        switch (parameters.GetValue<string>("origem"))
                        {
                            // Confirmed switch to "all products". The product counter, the
                            // product choice and the category list are cleared first. Items
                            // already stored on the server are reconciled before the flag is set,
                            // so the stored items are removed.
                            case "SelecaoTodosProdutos":
                                MainObject.ContadorProduto = 0;
                                EscolherProdutosHabilitado = false;
                                CategoriasCatalogo = new List<Models.Catalogo.RetornoCategoria>();

                                if (_produtosEdicao.Count() > 0)
                                    await ValidaProdutosCatalogo().ConfigureAwait(true);

                                SelecaoTodosProdutos(true);
                                break;

                            // Clears categories, then SelecaoProduto(true) switches "all products"
                            // off and opens a product screen.
                            case "SelecaoProduto":
                                CategoriasCatalogo = new List<Models.Catalogo.RetornoCategoria>();
                                await SelecaoProduto(true);
                                break;

                            // ValidaProdutosCatalogo diffs against whatever product flag and list
                            // are current at this point. SelecaoCategoria clears them afterwards
                            // and opens the category list.
                            case "SelecaoCategoria":
                                MainObject.ContadorProduto = 0;

                                if (_produtosEdicao.Count() > 0)
                                    await ValidaProdutosCatalogo().ConfigureAwait(true);

                                await SelecaoCategoria(true);
                                break;

                            // Deletion runs only here, after the question opened by
                            // ValidaExclusaoCatalogo comes back.
                            case "ExcluirCatalogo":
                                {
                                    await ExcluiDados();
                                    break;
                                }
                        }
                    }                    
                }

                ValidaBotoesESalvar();
            }
        }
        #endregion

        #region MÉTODOS
        /// <summary>
        /// Entry point for toggling "all products". When confirmation is needed, the question
        /// dialog opens and the product and category choices stay as they are. The real change
        /// happens later in NavigatedTo under the "SelecaoTodosProdutos" case.
        /// </summary>
        private async Task ExecutaSelecaoTodosProdutos(bool value)
        {
            if(!await ValidaSelecaoTodosProduto(value))
            {
                return;
            }

            SelecaoTodosProdutos(value);
        }

        /// <summary>
        /// Returns true when the change may proceed. Only enabling "all products" while products or
        /// categories are chosen asks first. The label names products when both exist. Disabling
        /// always proceeds.
        /// </summary>
        private async Task<bool> ValidaSelecaoTodosProduto(bool value)
        {
            if (value)
            {
                if (ProdutosCatalogo.Count() > 0 || CategoriasCatalogo.Count() > 0)
                {
                    var par = new NavigationParameters();
                    par.Add("origem", "SelecaoTodosProdutos");

                    if (ProdutosCatalogo.Count() > 0)
                        par.Add("label", "Você deseja excluir a seleção de produtos?");
                    else
                        par.Add("label", "Você deseja excluir a seleção de categorias?");

                    await NavigationService.TryNavigateAsync("ViewDialogQuestion", par);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Enabling clears the other two scopes. With false, neither SelecaoCategoria nor
        /// SelecaoProduto awaits anything, so both finish before the discarded tasks return. The
        /// field is written directly to avoid re-entering its setter, which would start
        /// ExecutaSelecaoTodosProdutos again.
        /// </summary>
        private void SelecaoTodosProdutos(bool value)
        {
            if(value)
            {
                _ = SelecaoCategoria(false);
                _ = SelecaoProduto(false);
            }    

            _selecionaTodosProdutosHabilitado = value;
            MainObject.SelecionarTodos = value;
            ValidaBotoesESalvar();
        }

        /// <summary>
        /// When the dialog opened, the flag is set back through its setter to the opposite of the
        /// requested value.
        /// </summary>
        private async Task ExecutaSelecaoProduto(bool value)
        {
            if(!await ValidaSelecaoProduto(value))
            {
                EscolherProdutosHabilitado = !value;
                return;
            }

            await SelecaoProduto(value);
        }

        /// <summary>
        /// Returns true when the change may proceed. Enabling while "all products" or categories
        /// are active opens the dialog and returns false. Disabling with products present clears
        /// them and re-syncs the screen before returning.
        /// </summary>
        private async Task<bool> ValidaSelecaoProduto(bool value)
        {
            if (value)
            {
                if (MainObject.SelecionarTodos == true || CategoriasCatalogo.Count() > 0)
                {
                    var par = new NavigationParameters();

                    par.Add("origem", "SelecaoProduto");

                    if(MainObject.SelecionarTodos)
                        par.Add("label", "Você deseja excluir a seleção todos os produtos?");
                    else 
                        par.Add("label", "Você deseja excluir a seleção de categorias?");

                    await NavigationService.TryNavigateAsync("ViewDialogQuestion", par);
                    return false;
                }
            }

            if (!value && ProdutosCatalogo.Count() > 0)
            {
                ProdutosCatalogo.Clear();
                ValidaBotoesESalvar();
            }
                
            return true;
        }

        /// <summary>
        /// Enabling first switches off "all products" and categories, then opens a product screen.
        /// The flag and buttons are updated only after that navigation call completes. The false
        /// branches of SelecaoProduto and SelecaoCategoria never call each other, so their mutual
        /// calls stop after one level.
        /// </summary>
        private async Task SelecaoProduto(bool value)
        {
            if (value)
            {
                SelecaoTodosProdutos(false);
                await SelecaoCategoria(false);
                await AbrirSelecaoProdutos().ConfigureAwait(false);
            }
            else
                ProdutosCatalogo = new List<ProdutoGradeLista>();

            EscolherProdutosHabilitado = value;
            ValidaBotoesESalvar();
        }

        /// <summary>
        /// Same flow as ExecutaSelecaoProduto, applied to the category flag.
        /// </summary>
        private async Task ExecutaSelecaoCategoria(bool value)
        {
            if(!await ValidaSelecaoCategoria(value))
            {
                CategoriaHabilitado = !value;
                return;
            }

            await SelecaoCategoria(value);
        }

        /// <summary>
        /// Mirror of ValidaSelecaoProduto for categories. Disabling replaces CategoriasCatalogo
        /// with a new empty list, so the change is announced, unlike the in-place Clear used for
        /// products.
        /// </summary>
        private async Task<bool> ValidaSelecaoCategoria(bool value)
        {
            if(value)
            {
                if(MainObject.SelecionarTodos == true || ProdutosCatalogo.Count() > 0)
                {
                    var par = new NavigationParameters();
                    par.Add("origem", "SelecaoCategoria");

                    if(MainObject.SelecionarTodos)
                        par.Add("label", "Você deseja excluir a seleção todos os produtos?");
                    else
                        par.Add("label", "Você deseja excluir a seleção de produtos?");

                    await NavigationService.TryNavigateAsync("ViewDialogQuestion", par);
                    return false;
                }
            }

            if(!value && CategoriasCatalogo.Count() > 0)
            {
                CategoriasCatalogo = new List<Models.Catalogo.RetornoCategoria>();
                ValidaBotoesESalvar();
            }

            return true;
        }

        /// <summary>
        /// Enabling switches off "all products" and products, then opens the category list with the
        /// current choice. Disabling empties the category list.
        /// </summary>
        private async Task SelecaoCategoria(bool value)
        {
            if (value)
            {
                SelecaoTodosProdutos(false);
                await SelecaoProduto(false);
                await AbrirSelecaoCategoria();
            }
            else
                CategoriasCatalogo = new List<Models.Catalogo.RetornoCategoria>();

            CategoriaHabilitado = value;
            ValidaBotoesESalvar();
        }

        /// <summary>
        /// Remove leaves the list unchanged if the item is absent. Copying into a new list makes
        /// the setter see a different instance and raise a notification. For example, removing the
        /// last of one category leaves the list empty. ValidaBotoesESalvar then turns the category
        /// flag off and hides the line, and disables save unless another scope has content.
        /// </summary>
        private void ExcluiCategoria(Models.Catalogo.RetornoCategoria obj)
        {
            CategoriasCatalogo.Remove(obj);
            CategoriasCatalogo = new List<Models.Catalogo.RetornoCategoria>(CategoriasCatalogo);

            ValidaBotoesESalvar();
        }

        /// <summary>
        /// Re-announces the flags and the category list. This is needed where backing fields were
        /// written directly, or lists were changed in place, without their setters raising
        /// anything.
        /// </summary>
        private void ChangeProperty()
        {
            OnPropertyChanged("CategoriaHabilitado");
            OnPropertyChanged("EscolherProdutosHabilitado");
            OnPropertyChanged("SelecionaTodosProdutosHabilitado");
            OnPropertyChanged("CategoriasCatalogo");
            OnPropertyChanged("ExibeLinhaCategorias");
        }

        /// <summary>
        /// Only opens the confirmation. The actual delete runs from NavigatedTo under
        /// "ExcluirCatalogo".
        /// </summary>
        private async Task ValidaExclusaoCatalogo()
        {
            var par = new NavigationParameters();
            par.Add("origem", "ExcluirCatalogo");
            par.Add("label", "Confirma a exclusão deste catálogo?");

            await NavigationService.TryNavigateAsync("ViewDialogQuestion", par);
        }

        /// <summary>
        /// A catalog never saved (IdCatalogo 0) has nothing to delete on the server, so the screen
        /// simply closes. Otherwise the id goes in the DELETE path. A null response shows a
        /// snackbar; a non-Ok response shows the server's message in an alert.
        /// </summary>
        private async Task ExcluiDados()
        {
            if (MainObject.IdCatalogo == 0)
                await NavigationService.GoBackResultAsync(this);
            else
            {
                var result = await this.Delete<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Produto), $"catalogo/deletar/{MainObject.IdCatalogo}", null, null, true, 3, 15, "ExcluiDados");

                if (result != null)
                {
                    if (result.Code == ServiceResponseCode.Ok)
                        await NavigationService.GoBackResultAsync(this);
                    else
                        await AlertService.DisplayAlertAsync(result.Message);
                }
                else
                    SnackBarService.Notify("Houve um problema ao exluir o catálogo. Tente novamente em alguns segundos", SnackBarDuration.Short);
            }
        }

        /// <summary>
        /// Save is disabled first, then re-enabled if any scope has content. The catalog's
        /// SelecionarTodos follows the toggle, and each flag is switched off when its list is empty
        /// and on when it has items. For example, 2 categories, no products and "all" off give:
        /// save enabled, category line shown, category flag on, product flag off. Setting flags
        /// here goes through their setters, which can call back into this method.
        /// </summary>
        public void ValidaBotoesESalvar()
        {
            SalvarHabilitado = false;

            if (!SelecionaTodosProdutosHabilitado)
                MainObject.SelecionarTodos = false;

            if (MainObject.SelecionarTodos || CategoriasCatalogo.Count() > 0 || ProdutosCatalogo.Count() > 0)
                SalvarHabilitado = true;

            if(!MainObject.SelecionarTodos && SelecionaTodosProdutosHabilitado)            
                SelecionaTodosProdutosHabilitado = false;

            if(CategoriasCatalogo.Count() == 0 && CategoriaHabilitado)
                CategoriaHabilitado = false;

            if(ProdutosCatalogo.Count() == 0 && EscolherProdutosHabilitado)
                EscolherProdutosHabilitado = false;

            if(ProdutosCatalogo.Count() > 0)
                EscolherProdutosHabilitado = true;

            if(CategoriasCatalogo.Count() > 0)
            {
                ExibeLinhaCategorias = true;
                CategoriaHabilitado = true;
            }
            else
                ExibeLinhaCategorias = false;

            ChangeProperty();
        }

        /// <summary>
        /// Validate runs first, and any failure there stops the save. IdCatalogo 0 means a new
        /// catalog, so it is POSTed to "cadastrar"; otherwise it is PUT to "editar".
        /// </summary>
        private async Task SalvarDados()
        {
            var validaProdutos = true;
            var validaCategorias = true;

            if (await Validate())
            {
                ServiceResponseResult<int> result;

                if (MainObject.IdCatalogo == 0)
                    result = await this.Post<ServiceResponseResult<int>>(SharedFunction.GetUrlApi(UrlApiBase.Produto), "catalogo/cadastrar", MainObject, null, true, 3, 15, "SalvarDados", true);
                else
                    result = await this.Put<ServiceResponseResult<int>>(SharedFunction.GetUrlApi(UrlApiBase.Produto), "catalogo/editar", MainObject, null, true, 3, 15, "SalvarDados", true);

                if (result?.Code == ServiceResponseCode.Ok)
                {
                    // The new id must be stored before the item and category calls, because they
                    // send MainObject.IdCatalogo.
                    if (MainObject.IdCatalogo == 0)
                        MainObject.IdCatalogo = result.Result;

                    // Both reconciliations always run, even when the first fails. Each has already
                    // reported its own failure and refreshed its baseline, so the screen stays
                    // open and a second save diffs against the stored state.
                    validaProdutos = await ValidaProdutosCatalogo();
                    validaCategorias = await ValidaCategoriasCatalogo();

                    if (validaProdutos & validaCategorias)
                        await NavigationService.GoBackResultAsync(this);
                }
                else
                    await AlertService.DisplayAlertAsync(result?.Message ?? "Houve um problema ao salvar o catálogo. Tente novamente em alguns segundos");
            }
        }

        /// <summary>
        /// Three cases. With stored categories and the flag off, all stored categories are deleted.
        /// With stored categories and the flag on, only the difference is sent: stored {1,2} and
        /// chosen {2,3} delete [1] and insert [3]. With no stored categories and the flag on, every
        /// chosen category is inserted. Anything else sends nothing.
        /// </summary>
        private async Task<bool> ValidaCategoriasCatalogo()
        {
            var retornoAdicao = true;
            var retornoRemocao = true;
            var categoriasASalvar = new List<CategoriaCatalogo>();
            var categoriasARemover = new List<int>();

            if (_categoriasEdicao.Count() > 0 && !CategoriaHabilitado)
            {
                foreach (var categoria in _categoriasEdicao)
                    categoriasARemover.Add(categoria.IdCategoria);
            }
            else
            {
                if (_categoriasEdicao.Count() > 0 && CategoriaHabilitado)
                {
                    foreach (var categoria in _categoriasEdicao)
                        if (!CategoriasCatalogo.Where(c => c.IdCategoria == categoria.IdCategoria).Any())
                            categoriasARemover.Add(categoria.IdCategoria);

                    foreach (var categoria in CategoriasCatalogo)
                        if (!_categoriasEdicao.Where(c => c.IdCategoria == categoria.IdCategoria).Any())
                            categoriasASalvar.Add(new CategoriaCatalogo { IdCategoria = categoria.IdCategoria });
                }
                else
                {
                    if (CategoriaHabilitado)
                    {
                        foreach (var categoria in CategoriasCatalogo)
                            categoriasASalvar.Add(new CategoriaCatalogo { IdCategoria = categoria.IdCategoria });
                    }
                }
            }

            if (categoriasASalvar.Count() > 0)
                retornoAdicao = await AdicionaCategoriasCatalogo(categoriasASalvar);

            if (categoriasARemover.Count() > 0)
                retornoRemocao = await RemoveCategoriasCatalogo(categoriasARemover);

            // Reloaded after the changes so that a second save compares with the stored state.
            _categoriasEdicao = await RetornoCategoria();

            return (retornoAdicao == true && retornoRemocao == true);
        }

        /// <summary>
        /// The list is wrapped with the catalog id for the insert call. A non-Ok response shows its
        /// message and returns false. Any exception, including a null response failing on
        /// result.Code, returns false without a message.
        /// </summary>
        private async Task<bool> AdicionaCategoriasCatalogo(List<ProdutoEntities.Entities.CategoriaCatalogo> listaCategorias)
        {
            try
            {
                var categorias = new ProdutoEntities.Entities.CatalogoCategoria { IdCatalogo = MainObject.IdCatalogo, Categorias = listaCategorias };
                var result = await this.Post<ServiceResponseResult<int>>(SharedFunction.GetUrlApi(UrlApiBase.Produto), "catalogo/categoria/inserir", categorias, null, true, 3, 15, "AdicionaCategoriasCatalogo", true);

                if (result.Code != ServiceResponseCode.Ok)
                {
                    SnackBarService.Notify(result.Message, SnackBarDuration.Short);
                    return false;
                }
                else
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The category ids are sent as an array in the body of the DELETE call, together with the
        /// catalog id. Failures are reported as in AdicionaCategoriasCatalogo.
        /// </summary>
        private async Task<bool> RemoveCategoriasCatalogo(List<int> listaCategorias)
        {
            try
            {
                var obj = new { IdCatalogo = MainObject.IdCatalogo, Categoria = listaCategorias.ToArray() };
                var result = await this.Delete<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Produto), "catalogo/categoria/deletar", obj, null, true, 3, 15, "RemoveCategoriasCatalogo");

                if (result.Code != ServiceResponseCode.Ok)
                {
                    SnackBarService.Notify(result.Message, SnackBarDuration.Short);
                    return false;
                }
                else
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The baseline is refetched first, so the diff uses the server state even when called from
        /// NavigatedTo. Stored items are matched to the choice by IdProduto only. An unmatched
        /// stored item goes to grade removal when IdGrade &gt; 0, and otherwise to product removal.
        /// </summary>
        private async Task<bool> ValidaProdutosCatalogo()
        {
            var retornoAdicao = true;
            var retornoRemocao = true;
            var produtosARemover = new List<int>();
            var gradesARemover = new List<int>();
            var produtosASalvar = new List<CatalogoItem>();

            _produtosEdicao = await RetornoProdutos().ConfigureAwait(true);

            // The flag is off and items are stored, so every stored item is removed.
            if (_produtosEdicao.Where(p => p.IdCatalogoItem > 0).Count() > 0 && !EscolherProdutosHabilitado)
            {
                foreach (var produto in _produtosEdicao.Where(p => p.IdCatalogoItem > 0))
                {
                    if (produto.IdGrade > 0)
                        gradesARemover.Add(produto.IdGrade);
                    else
                        produtosARemover.Add(produto.IdProduto);
                }
            }

            // For example, with stored product 5 (no grade) and product 7 on grade 40, and a
            // choice of {5, 9}: grade 40 is removed, and product 9 is added with IdGrade 0 when
            // its grade is null.
            if (_produtosEdicao.Where(p => p.IdCatalogoItem > 0).Count() > 0 && EscolherProdutosHabilitado)
            {
                foreach (var produto in _produtosEdicao.Where(p => p.IdCatalogoItem > 0))
                {
                    if (!ProdutosCatalogo.Where(c => c.IdProduto == produto.IdProduto).Any())
                    {
                        if (produto.IdGrade > 0)
                            gradesARemover.Add(produto.IdGrade);
                        else
                            produtosARemover.Add(produto.IdProduto);
                    }
                }

                foreach (var produto in ProdutosCatalogo)
                    if (!_produtosEdicao.Where(c => c.IdProduto == produto.IdProduto && c.IdCatalogoItem > 0).Any())
                        produtosASalvar.Add(new CatalogoItem { IdCatalogo = MainObject.IdCatalogo, IdProduto = produto.IdProduto, IdGrade = produto.IdGrade ?? 0 });
            }
            else if (EscolherProdutosHabilitado)
            {
                foreach (var produto in ProdutosCatalogo)
                    produtosASalvar.Add(new CatalogoItem { IdCatalogo = MainObject.IdCatalogo, IdProduto = produto.IdProduto, IdGrade = produto.IdGrade ?? 0 });
            }

            if (produtosASalvar.Count() > 0)
                retornoAdicao = await AdicionaItensCatalogo(produtosASalvar);

            if (produtosARemover.Count() > 0 || gradesARemover.Count() > 0)
                retornoRemocao = await RemoveItensCatalogo(produtosARemover, gradesARemover);            

            // Refreshed so the next diff, or a retry of the save, starts from what the server now
            // holds.
            _produtosEdicao = await RetornoProdutos().ConfigureAwait(true);

            return (retornoAdicao == true && retornoRemocao == true);
        }

        /// <summary>
        /// Posts the whole set of new items in one call. A non-Ok response shows its message and
        /// returns false; any exception returns false silently.
        /// </summary>
        public async Task<bool> AdicionaItensCatalogo(IEnumerable<CatalogoItem> itensCatalogo)
        {
            try
            {
                var result = await this.Post<ServiceResponseResult<bool>>(SharedFunction.GetUrlApi(UrlApiBase.Produto), "catalogo/itens/cadastrar", itensCatalogo, null, true, 3, 15, "AdicionaItensCatalogo", true);

                if (result.Code != ServiceResponseCode.Ok)
                {
                    SnackBarService.Notify(result.Message, SnackBarDuration.Short);
                    return false;
                }
                else
                    return true;
            }
            catch
            {
                return false;
            }
        }

        public async Task<bool> RemoveItensCatalogo(List<int> idsProdutos, List<int> idsGrade)
        {
            // Product ids and grade ids go as two separate arrays in one DELETE body. An empty
            // array is sent when only the other kind is present.
            var obj = new { idCatalogo = MainObject.IdCatalogo, idProduto = idsProdutos.ToArray(), idGrade = idsGrade.ToArray() };

            try
            {
                var result = await this.Delete<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Produto), "catalogo/itens/deletar", obj, null, true, 3, 15, "RemoveItensCatalogo");

                if (result.Code != ServiceResponseCode.Ok)
                {
                    SnackBarService.Notify(result.Message, SnackBarDuration.Short);
                    return false;
                }
                else
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The checks run in order, and the first failure shows its alert and returns false. The
        /// name is required, the dates must be both set or both empty, and switching validity on
        /// requires both dates. For example, a start date with no due date fails the third check.
        /// </summary>
        public async Task<bool> Validate()
        {
            if (MainObject.Nome.IsNullOrEmpty())
            {
                await AlertService.DisplayAlertAsync($"Não é possível salvar o catálogo sem um nome.\r\n\r\nPor favor, verifique e tente novamente.");
                return false;
            }

            if (MainObject.DataInicial == null && MainObject.DataVencimento != null)
            {
                await AlertService.DisplayAlertAsync($"Não é possível salvar o catálogo com a data inicial vazia.\r\n\r\nPor favor, verifique e tente novamente.");
                return false;
            }

            if (MainObject.DataInicial != null && MainObject.DataVencimento == null)
            {
                await AlertService.DisplayAlertAsync($"Não é possível salvar o catálogo com a data de vencimento vazia.\r\n\r\nPor favor, verifique e tente novamente.");
                return false;
            }

            if (MainObject.DataInicial == null && MainObject.DataVencimento == null && ValidadeHabilitado)
            {
                await AlertService.DisplayAlertAsync($"Após habilitar o campo de validade é necessário preenchê-la\r\n\r\nPor favor, verifique e tente novamente.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// "dataInicial" is the name NavigatedTo checks for the start date. The current value is
        /// passed so the picker can begin there.
        /// </summary>
        private async Task PickDateInicial()
            => await NavigationService.TryNavigateAsync("ViewSelectDate", ("dateName", "dataInicial"), ("currentDate", MainObject.DataInicial));

        /// <summary>
        /// Any name other than "dataInicial" is treated as the due date by NavigatedTo.
        /// </summary>
        private async Task PickDateFinal()
            => await NavigationService.TryNavigateAsync("ViewSelectDate", ("dateName", "dataVencimento"), ("currentDate", MainObject.DataVencimento));

        /// <summary>
        /// A new catalog, or one with no stored items, goes straight to the selection screen. A
        /// catalog with stored items opens the item screen instead. Returning from the item screen
        /// reloads the items in NavigatedTo.
        /// </summary>
        private async Task AbrirSelecaoProdutos()
        {
            if (MainObject?.IdCatalogo == 0)
                await NavigationService.TryNavigateAsync("ViewCatalogoProdutosItensSelecao");
            else
            {
                if (_produtosEdicao != null)
                {
                    if (_produtosEdicao.Where(p => p.IdCatalogoItem > 0).Count() == 0)
                        await NavigationService.TryNavigateAsync("ViewCatalogoProdutosItensSelecao");
                    else
                        await NavigationService.TryNavigateAsync("ViewCatalogoProdutosItens", ("catalogo", MainObject));
                }
                else
                    await NavigationService.TryNavigateAsync("ViewCatalogoProdutosItens", ("catalogo", MainObject));
            }
        }

        /// <summary>
        /// The current choice is passed under "selecao". The result comes back as
        /// "categoriasSelecionadas" in NavigatedTo.
        /// </summary>
        private async Task AbrirSelecaoCategoria()
        {
            var pars = new NavigationParameters();
            pars.Add("selecao", CategoriasCatalogo);

            await NavigationService.TryNavigateAsync("ViewCategoriaLista", pars);
        }

        /// <summary>
        /// A missing response, a missing Result or a null category list all give an empty list.
        /// </summary>
        private async Task<List<CategoriaCatalogo>> RetornoCategoria()
        {
            var categorias = new List<CategoriaCatalogo>();
            // The query is keyed only by the catalog id, so it must be called after IdCatalogo is
            // known.
            var result = await this.Get<ServiceResponseResult<CatalogoCategoria>>(SharedFunction.GetUrlApi(UrlApiBase.Produto), $"catalogo/categoria/listar?IdCatalogo={MainObject.IdCatalogo}", null, true, 3, 15, "RetornoCategoria", true);

            if (result?.Result?.Categorias != null)
                categorias = result.Result.Categorias;

            return categorias;
        }

        /// <summary>
        /// The request filters by both the current user's id and the catalog id. Callers treat only
        /// entries with IdCatalogoItem &gt; 0 as stored in the catalog.
        /// </summary>
        private async Task<IEnumerable<CatalogoItem>> RetornoProdutos()
        {
            IEnumerable<CatalogoItem> _retorno = new List<CatalogoItem>();

            var result = await this.Get<ServiceResponseResult<ResultadoCatalogoItemLista>>(SharedFunction.GetUrlApi(UrlApiBase.Produto), $"Catalogo/item/listar?IdVendedorUsuario={Usuario.IdUsuario}&IdCatalogo={MainObject.IdCatalogo}", null, true, 3, 15, "RetornoProdutos", true);

            if (result?.Result != null)
                _retorno = result.Result.CatalogoItem;

            // A response that carries no item list still yields an empty list, so callers can call
            // Count and Where without null checks.
            return _retorno ?? new List<CatalogoItem>();
        }
        #endregion MÉTODOS
    }
}
