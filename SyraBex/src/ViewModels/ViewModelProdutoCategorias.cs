/*
 * Lists product categories loaded from "Produto/categorias" on the product API, sorted by name,
 * and lets the user pick, create, edit or delete one. Picking a category goes back to the previous
 * page and carries the category under "categoria". Create and edit both open
 * ViewProdutoCategoriaManutencao. When that page returns, NavigatedTo either reloads the list or
 * forwards the returned category one more step back, which passes a newly made category straight
 * to whoever opened this list. Deleting asks for confirmation, calls the API and reloads the list
 * when the call succeeds.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using SyraBex.Core.Domain;
using Prism.Navigation;
using System.Linq;
using Prism.Services;
using Prism.Events;
using Xamarin.Essentials;
using ProdutoEntities.Entities;
using System.Collections.Generic;
using Prism.Services.Dialogs;
using Xamarin.Forms;
using System;
using SyraBex.Services;

namespace SyraBex.ViewModels
{
    public class ViewModelProdutoCategorias : BaseViewModel
    {
        public  ViewModelProdutoCategorias(INavigationService navigationService, IPageDialogService alertService, IDialogService dialogService, IEventAggregator eventAggregator, ISnackBarService snackBarService, IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator, snackBarService, pushWooshService)
        {
            EditarCategoriaCommand = this.CreateCommandAsync<Categoria>(EditarCategoria);
            NovaCategoriaCommand = CreateCommandAsync(NovaCategoria);
            DeleteCategoryCommand = this.CreateCommandAsync<Categoria>(DeleteCategory);
            SelectCategoryCommand = this.CreateCommandAsync<Categoria>(SelectCategory);
            SaveCategorysCommand = CreateCommandAsync(AddCategory);
        }

        /// <summary>
        /// Initialize is async void, so the page can show before the data arrives. Categorias stays
        /// null until ReloadData assigns it.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            await ReloadData();
        }

        public override async void NavigatedTo(INavigationParameters parameters)
        {
            // Only back navigation from the maintenance page is handled. Every other arrival at
            // this page leaves the list as it is.
            if (parameters.GetNavigationMode() == NavigationMode.Back && parameters.GetPreviousModelName() == nameof(ViewModelProdutoCategoriaManutencao))
            {
                // This branch is taken after an existing category was saved through the API, so
                // the list is fetched again to show the change.
                if (parameters.GetIsRefreshList())
                    await ReloadData();
                else
                {
                    var categoriaRetorno = parameters.GetValue<Categoria>("categoria");
                    // When nothing came back under "categoria", this page stays open.
                    if (categoriaRetorno != null)
                        await NavigationService.GoBackResultAsync(this, false, ("categoria", categoriaRetorno));
                }
            }
        }

        private async Task ReloadData()
        {
            // A null result is taken as a failed fetch.
            var categoriasApi = await Get<List<Categoria>>(SharedFunction.GetUrlApi(UrlApiBase.Produto, 2), "Produto/categorias");

            // OrderBy on Nome uses the default string comparison, so "Bebidas" and "Acessórios"
            // show as Acessórios, then Bebidas. When the fetch fails, Categorias keeps its earlier
            // value and only the message is shown.
            if (categoriasApi != null)
                Categorias = new ObservableCollection<Categoria>(categoriasApi.OrderBy(c => c.Nome));
            else
                IsVisibleMsg = true;
        }

        public ICommand EditarCategoriaCommand { get; }
        public ICommand NovaCategoriaCommand { get; }
        public ICommand SelectCategoryCommand { get; }
        public ICommand SaveCategorysCommand { get; }
        public ICommand DeleteCategoryCommand { get; }

        /// <summary>
        /// Starts as an empty Categoria so that AddCategory can read Nome without a null object.
        /// </summary>
        private Categoria _categoriaCurrent = new Categoria();
        public Categoria CategoriaCurrent
        {
            get => _categoriaCurrent;
            set
            {
                if (Equals(_categoriaCurrent, value))
                    return;

                _categoriaCurrent = value;
                OnPropertyChanged("CategoriaCurrent");
            }
        }

        private bool _isVisibleMsg;
        public bool IsVisibleMsg
        {
            get => _isVisibleMsg;
            set
            {
                if (_isVisibleMsg == value) return;

                _isVisibleMsg = value;
                OnPropertyChanged("IsVisibleMsg");
            }
        }

        private ObservableCollection<Categoria> _categorias;
        public ObservableCollection<Categoria> Categorias
        {
            get => _categorias;
            set
            {
                // ObservableCollection does not override Equals, so this compares references.
                // Every new collection built by ReloadData raises the change, even when its items
                // match the old ones.
                if (Equals(Categorias, value))
                    return;

                _categorias = value;
                OnPropertyChanged("Categorias");
            }
        }

        public async Task SelectCategory(Categoria categoria)
        {
            await NavigationService.GoBackResultAsync(this, false, ("categoria", categoria));
        }

        private async Task AddCategory()
        {
            // Uses the same required-field message as the maintenance page.
            if (CategoriaCurrent.Nome.IsNullOrEmpty())
            {
                await AlertService.DisplayAlertAsync("Os seguintes campos são obrigatórios ou estão inválidos:\n\n\r• Nome");
                return;
            }
        }

        private async Task NovaCategoria()
        {
            // The maintenance page returns a category whose IdCategoria is 0 to this page instead
            // of saving it.
            await NavigationService.TryNavigateAsync("ViewProdutoCategoriaManutencao", ("categoria", new Categoria()));
        }

        private async Task EditarCategoria(Categoria categoria)
        {
            // The maintenance page edits the object returned by Clone. Its IdCategoria decides
            // whether that page updates the category through the API.
            await NavigationService.TryNavigateAsync("ViewProdutoCategoriaManutencao", ("categoria", categoria.Clone()));
        }

        private async Task DeleteCategory(Categoria categoriaDeletada)
        {
            // If the user declines, no API call is made.
            if (!await AlertService.DisplayQuestionAsync("Você tem certeza que deseja excluir a categoria " + categoriaDeletada.Nome + "?"))
                return;
            
            // The delete and the reload run as one task passed to DoTaskWithLoadingAsync.
            await NavigationService.DoTaskWithLoadingAsync(async () => 
            {
                // Any failed delete is reported as the category being linked to a product, and the
                // list is not reloaded.
                if (!await Delete(SharedFunction.GetUrlApi(UrlApiBase.Produto, 2), $"produto/deletarCategoria/{categoriaDeletada.IdCategoria}"))
                {
                    await AlertService.DisplayAlertAsync("Por favor, exclua uma categoria que não esteja vinculada a nenhum produto.");
                    return;
                }

                // The list is raised again when ReloadData assigns a new collection a few lines
                // below.
                OnPropertyChanged(nameof(Categorias));
                SnackBarService.Notify("Categoria excluída com sucesso.", SnackBarDuration.Short);
                await ReloadData();
            });
        }

    }
}
