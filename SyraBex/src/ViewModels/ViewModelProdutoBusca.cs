/*
 * View model for a product search filter screen that receives an optional ProdutoBusca under
 * "produtoFiltro", fills it from the API and returns it to the previous page. Initialize starts
 * ReloadDataAsync through TaskLoader; that method builds the situation options, loads categories,
 * references with their variations, and stock and price ranges. It fills only the parts of
 * MainObject that are still null, so a filter passed in keeps its earlier choices. The category
 * and situation commands show action sheets, and the reference command opens a selection page
 * whose result NavigatedTo writes back. Each handler sets the shared CanExecuteCommand to false
 * while it runs and back to true in finally, which blocks every command during that time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using ProdutoEntities.Entities;
using ProdutoEntities.Filters;
using Sharpnado.Presentation.Forms;
using UsuarioEntities.Enum;
using SyraBex.Core.Domain;
using SyraBex.Models;
using SyraBex.Models.Produto;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelProdutoBusca : BaseViewModel
    {

        #region Commands
        public DelegateCommandBase CategoryCommand { get; }
        public DelegateCommandBase SituationCommand { get; }
        public DelegateCommandBase SelectReferencesCommand { get; }
        public DelegateCommandBase ApplySearchCommand { get; }
        public DelegateCommandBase ClearFilterCommand { get; }

        #endregion

        #region Publics Properties
        /// <summary>
        /// Filter object edited by this screen; ApplySearchAsync sends this same instance back
        /// under "produtoFiltro".
        /// </summary>
        private ProdutoBusca mainObject;

        public ProdutoBusca MainObject
        {
            get => mainObject;
            set
            {
                if (Equals(mainObject, value))
                    return;

                mainObject = value;
                OnPropertyChanged(nameof(MainObject));
            }
        }


        /// <summary>
        /// Nothing in this class sets this flag. When true, the situation option stays hidden and
        /// ApplySearchAsync forces an active-only search.
        /// </summary>
        private bool isCatalogContext;

        public bool IsCatalogContext
        {
            get { return isCatalogContext; }
            set
            {
                if (isCatalogContext == value)
                    return;

                isCatalogContext = value;
                OnPropertyChanged(nameof(IsCatalogContext));
            }
        }


        /// <summary>
        /// Starts as an empty instance, so the screen has a category object before any data loads
        /// or a category is picked.
        /// </summary>
        private CategoriaSelectable currentCategory = new CategoriaSelectable();
        public CategoriaSelectable CurrentCategory
        {
            get => currentCategory;
            set
            {
                if (Equals(currentCategory, value))
                    return;

                currentCategory = value;
                OnPropertyChanged(nameof(CurrentCategory));
            }
        }

        private ObservableCollection<CategoriaSelectable> categories = new ObservableCollection<CategoriaSelectable>();
        public ObservableCollection<CategoriaSelectable> Categories
        {
            get => categories;
            set
            {
                if (Equals(Categories, value))
                    return;

                categories = value;
                OnPropertyChanged(nameof(Categories));
            }
        }

        private Dictionary<string, bool> situation;

        public Dictionary<string, bool> Situation
        {
            get { return situation; }
            set
            {
                if (Equals(Situation, value))
                    return;

                situation = value;
                OnPropertyChanged(nameof(Situation));
            }
        }

        private string situationDescription;

        public string SituationDescription
        {
            get { return situationDescription; }
            set
            {
                if (String.Equals(situationDescription, value))
                    return;

                situationDescription = value;
                OnPropertyChanged(nameof(SituationDescription));
            }
        }

        /// <summary>
        /// Runs ReloadDataAsync for Initialize and ClearFilterAsync.
        /// </summary>
        public TaskLoaderNotifier TaskLoader { get; }

        private bool showSituacao;

        public bool ShowSituacao
        {
            get { return showSituacao; }
            set
            {
                if (showSituacao == value)
                    return;

                showSituacao = value;
                OnPropertyChanged(nameof(ShowSituacao));
            }
        }


        #endregion

        public ViewModelProdutoBusca(
            INavigationService navigationService,
            Prism.Services.IPageDialogService alertService,
            Prism.Services.Dialogs.IDialogService dialogService,
            Prism.Events.IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService
            ) : base(
                navigationService,
                alertService,
                dialogService,
                eventAggregator,
                snackBarService,
                pushWooshService
                )
        {
            // Every command observes CanExecuteCommand, so each handler that sets it to false also
            // disables the other commands.
            this.CategoryCommand = new DelegateCommand(async () => await this.SelectCategoryAsync()).ObservesCanExecute(() => this.CanExecuteCommand);
            this.SituationCommand = new DelegateCommand(async () => await this.SelectSituationAsync()).ObservesCanExecute(() => this.CanExecuteCommand);
            this.ApplySearchCommand = new DelegateCommand(async () => await this.ApplySearchAsync()).ObservesCanExecute(() => this.CanExecuteCommand);
            this.ClearFilterCommand = new DelegateCommand(this.ClearFilterAsync).ObservesCanExecute(() => this.CanExecuteCommand);
            // The parameter is the IdReferencia of the tapped reference.
            this.SelectReferencesCommand = new DelegateCommand<int?>(async (id) => await this.SelectReferenceAsync(id)).ObservesCanExecute(() => this.CanExecuteCommand);

            this.TaskLoader = new TaskLoaderNotifier();
        }

        public override async void Initialize(INavigationParameters parameters)
        {

            // A filter passed by the caller becomes MainObject. ReloadDataAsync then completes
            // only its null parts.
            if (parameters.ContainsKey("produtoFiltro"))
            {
                MainObject = parameters.GetValue<ProdutoBusca>("produtoFiltro");
            }

            TaskLoader.Load(ReloadDataAsync);
            var parceiroRet = await GetParceiro();
            // The situation filter is shown only for partners whose type is not Simples, and only
            // outside the catalog context.
            if (parceiroRet.ParceiroTipo != EnumParceiroTipo.Simples && !IsCatalogContext)
            {
                ShowSituacao = true;
            }
        }

        public override void NavigatedTo(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() == NavigationMode.Back)
            {
                // Returning from the item selection page, the reference is found by the
                // "idReferencia" that SelectReferenceAsync sent. Its variations are replaced with
                // the returned selection.
                if (parameters.GetPreviousModelName() == "ViewModelSelectItems")
                {
                    #region Seleciona Variacão de acordo com item que retornou da selecao

                    var refer = this.MainObject.Referencias.First(r => r.IdReferencia == parameters.GetValue<int>("idReferencia"));
                    if (refer != null)
                    {
                        refer.Variations = new SelectedItems(parameters.GetValue<IEnumerable<ItemDescription>>("selectedItems"));
                        // Raises the change for the joined selection text, so the screen updates
                        // after Variations is replaced.
                        refer.Variations.RefreshProperty(nameof(refer.Variations.ListSelectedString));
                    }
                    #endregion
                }
            }
        }

        #region Private Methods

        private async Task ReloadDataAsync()
        {
            try
            {
                this.CanExecuteCommand = false;

                // ClearFilterAsync resets MainObject before reloading, so this branch matters
                // mainly for the first load without a passed filter.
                if (MainObject == null)
                {
                    MainObject = new ProdutoBusca();
                }

                // ------------------------------ SITUAÇÃO  ------------------------- //
                this.Situation = new Dictionary<string, bool>();
                this.Situation.Add("Todos", true);
                this.Situation.Add("Ativo", false);
                this.Situation.Add("Inativo", false);
                this.SituationDescription = "Todos";

                // ------------------------------ CATEGORIAS E FILTROS GERAIS  ------------------------- //

                var execute = await (await this.Get<ServiceResponseResult<ProdutoGradeListaFiltros>>(
                                    SharedFunction.GetUrlApi(UrlApiBase.Produto, 5), "produto/filtro/listar?getOnlyUsedInProducts=true", null, true, 3, 15, nameof(this.ReloadDataAsync), true))
                                    .ResolveResult("Houve um problema ao retornar os filtros!\r\n\r\nTente novamente em alguns instantes.");

                if (execute != null)
                {
                    CategoriaSelectable todas = new CategoriaSelectable();
                    todas.IdCategoria = 0;
                    todas.Nome = "Todos";
                    todas.Selected = false;
                    todas.IdVendedorUsuario = this.UsuarioId;

                    // Clearing first keeps a reload from ClearFilterAsync from adding the
                    // categories a second time.
                    Categories.Clear();
                    // A category whose id equals MainObject.IdCategoria is marked selected and
                    // made current. With MainObject.IdCategoria = 7, the category with id 7
                    // becomes CurrentCategory.
                    foreach (var categoria in execute.Categorias.Select(c => c.Clone<CategoriaSelectable>()))
                    {
                        if (MainObject != null)
                        {
                            if (MainObject.IdCategoria != null)
                            {
                                if (categoria.IdCategoria.Equals(MainObject.IdCategoria))
                                {
                                    categoria.Selected = true;
                                    CurrentCategory = categoria;
                                }
                            }
                        }

                        Categories.Add(categoria);
                    }

                    Categories.Add(todas);

                    if (CurrentCategory.IdCategoria == 0)
                    {
                        CurrentCategory.Nome = "Todos";
                    }

                    // ------- REFERENCIAS E VARIAÇÕES ------- //

                    if (MainObject.Referencias == null)
                    {
                        // References are rebuilt only when MainObject has none. A filter that came
                        // back with references keeps its variation selections.
                        if (execute.Referencias != null)
                        {
                            MainObject.Referencias = new ObservableCollection<ReferenciaFiltro>(execute.Referencias.Select(r => r.Clone<ReferenciaFiltro>()));
                        }
                        else
                        {
                            MainObject.Referencias = new ObservableCollection<ReferenciaFiltro>();
                        }

                        foreach (var reference in MainObject.Referencias)
                        {
                            // Each reference gets the variations with the same IdReferencia. For
                            // Cor and Imagem types the label is the variation's Nome, otherwise
                            // its Valor.
                            var variationsCollection = execute.Variacoes.Where(v => v.IdReferencia == reference.IdReferencia)
                                .Select(v => new ItemDescription
                                {
                                    Id = v.IdVariacao,
                                    Description = v.Referencias.Tipo == (enumTipo?)enumTipo.Cor || v.Referencias.Tipo == (enumTipo?)enumTipo.Imagem
                                                    ? v.Nome
                                                    : v.Valor
                                });

                            reference.Variations = new SelectedItems(variationsCollection);
                        }
                    }

                    // The ranges default to the bounds returned by the API only when the filter
                    // has no ranges yet.
                    if (MainObject.FiltroMinMax == null)
                    {
                        MainObject.FiltroMinMax = new MinMaxFiltro
                        {
                            EstoqueMinimo = execute.FaixaMinMax.EstoqueMinimo,
                            EstoqueMaximo = execute.FaixaMinMax.EstoqueMaximo,
                            PrecoMinimo = execute.FaixaMinMax.PrecoMinimo,
                            PrecoMaximo = execute.FaixaMinMax.PrecoMaximo,
                        };
                    }

                }

                // Waits one more second before commands are re-enabled in finally.
                await Task.Delay(1000);
            }
            catch (Exception)
            {
            }
            finally
            {
                this.CanExecuteCommand = true;
            }
        }

        public async Task SelectReferenceAsync(int? idReferencia)
        {
            try
            {
                this.CanExecuteCommand = false;
                // Looks up the reference by the id from the command parameter and passes its
                // current SelectedItems to the selection page. The page returns under
                // "idReferencia" and "selectedItems" to NavigatedTo.
                var itemSelected = MainObject.Referencias.First(r => r.IdReferencia == idReferencia).Variations;
                await this.NavigationService.TryNavigateAsync("ViewSelectItems",
                    ("idReferencia", idReferencia.Value),
                    ("title", "Selecione as referencias"),
                    ("itemsToSelect", itemSelected));

            }
            catch (Exception)
            {
            }
            finally
            {
                this.CanExecuteCommand = true;
            }

        }

        private async Task SelectCategoryAsync()
        {
            try
            {
                this.CanExecuteCommand = false;
                // Category names are the action sheet options; the pick is matched back by name.
                // With duplicate names, the first matching category wins.
                var categoriesStr = Categories.Select(c => c.Nome).ToArray();
                // "Cancelar" is the cancel button, and the result is checked against it. An empty
                // or "Cancelar" result leaves the current category as it was.
                var result = await AlertService.DisplayActionSheetAsync("Categorias", "Cancelar", "", categoriesStr);
                if (!result.IsNullOrEmpty() && result != "Cancelar")
                {
                    var selectedCategory = Categories.FirstOrDefault(c => c.Nome == result);
                    CurrentCategory = selectedCategory;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.CanExecuteCommand = true;
            }
        }

        private async Task SelectSituationAsync()
        {
            try
            {
                this.CanExecuteCommand = false;
                var situationStr = Situation.Keys.ToArray();
                var result = await AlertService.DisplayActionSheetAsync("Situação", "Cancelar", "", situationStr);
                if (!result.IsNullOrEmpty() && result != "Cancelar")
                {
                    // Loops over a copy of the entries so that values can be written back to
                    // Situation inside the loop. Every key is set to false, then only the picked
                    // one to true.
                    foreach (var item in Situation.ToList())
                    {
                        Situation[item.Key] = false;
                        if (item.Key == result)
                        {
                            Situation[item.Key] = true;
                        }
                    }

                    // Shown as the current situation label on the screen.
                    SituationDescription = result;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.CanExecuteCommand = true;
            }
        }

        /// <summary>
        /// Checked only when the price range filter is turned on; a missing bound counts as 0. For
        /// example, minimum 50 with maximum 20 shows the alert and returns false. A minimum of 50
        /// with no maximum also fails, because the maximum becomes 0.
        /// </summary>
        private async Task<bool> ValidaPrecos()
        {
            if (MainObject.ApplyFiltroRangePrecos)
            {
                var min = MainObject?.FiltroMinMax?.PrecoMinimo ?? 0;
                var max = MainObject?.FiltroMinMax?.PrecoMaximo ?? 0;
                if (max < min)
                {
                    await AlertService.DisplayAlertAsync("O preço máximo não pode ser menor que o mínimo!");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same check as ValidaPrecos for stock, with a missing bound also counted as 0. For
        /// example, minimum 5 with maximum 3 blocks the search.
        /// </summary>
        private async Task<bool> ValidaEstoques()
        {
            if (MainObject.ApplyFiltroRangeEstoques)
            {
                var min = MainObject.FiltroMinMax.EstoqueMinimo.HasValue ? MainObject.FiltroMinMax.EstoqueMinimo.Value : 0;
                var max = MainObject.FiltroMinMax.EstoqueMaximo.HasValue ? MainObject.FiltroMinMax.EstoqueMaximo.Value : 0;
                if (max < min)
                {
                    await AlertService.DisplayAlertAsync("O estoque máximo não pode ser menor que o mínimo!");
                    return false;
                }
            }

            return true;
        }

        private async Task ApplySearchAsync()
        {
            try
            {
                // Validation runs before CanExecuteCommand is cleared, so a failed check leaves
                // the commands enabled and the screen open.
                if (!await ValidaPrecos())
                    return;

                if (!await ValidaEstoques())
                    return;

                this.CanExecuteCommand = false;
                var ativo = Situation.FirstOrDefault(a => a.Key == "Todos").Value;
                var ativo2 = Situation.FirstOrDefault(a => a.Key == "Ativo").Value;
                var inativo = Situation.FirstOrDefault(a => a.Key == "Inativo").Value;

                if (CurrentCategory != null)
                {
                    if (MainObject == null)
                    {
                        MainObject = new ProdutoBusca()
                        {
                            IdCategoria = CurrentCategory.IdCategoria,
                            Ativo = true,
                            Inativo = false
                        };
                    }
                    else
                    {
                        MainObject.IdCategoria = CurrentCategory.IdCategoria;
                        MainObject.Ativo = ativo ? true : ativo2;
                        MainObject.Inativo = ativo ? true : inativo;
                    }
                }

                // The catalog context always searches active products only, whatever situation was
                // picked.
                if (IsCatalogContext)
                {
                    MainObject.Ativo = true;
                    MainObject.Inativo = false;
                }

                NavigationParameters result = new NavigationParameters();
                result.Add("produtoFiltro", MainObject);
                // Returns to the previous page with the filled filter under "produtoFiltro", the
                // same key that Initialize reads.
                await this.NavigationService.GoBackResultAsync(this, true, result);
            }
            catch (Exception)
            {
            }
            finally
            {
                this.CanExecuteCommand = true;
            }
        }

        private void ClearFilterAsync()
        {
            try
            {
                this.CanExecuteCommand = false;

                // A new empty filter and category make ReloadDataAsync rebuild references and
                // ranges from the API defaults. They also leave no category preselected.
                this.MainObject = new ProdutoBusca();
                this.CurrentCategory = new CategoriaSelectable();

                this.TaskLoader.Load(ReloadDataAsync);

                // Raises change notifications for the replaced objects and the category list after
                // the reload is started.
                this.OnPropertyChanged(nameof(CurrentCategory));
                this.OnPropertyChanged(nameof(Categories));
                this.OnPropertyChanged(nameof(MainObject));

            }
            catch (Exception)
            {
            }
            finally
            {
                this.CanExecuteCommand = true;
            }
        }

        #endregion
    }
}
