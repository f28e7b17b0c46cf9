using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using SyraBex.Core.Domain;
using SyraBex.Redux.ReduxStore;
using SyraBex.Services;
using ProdutoEntities;
using ProdutoEntities.Entities;
using ProdutoEntities.Results;
using ProdutoEntities.ViewModelApp;

namespace SyraBex.ViewModels
{
    public class ViewModelCatalogoProdutosItens : BaseViewModel
    {
        #region Properties

        public ICommand SaveCommand { get; }
        public ICommand AddProductsCommand { get; }
        public ICommand DeleteProductCommand { get;  }
        public ICommand LoadMoreCommand { get; }

        private string _productKey;
        public string ProductKey
        {
            get => _productKey;
            set
            {
                if (String.Equals(_productKey, value, StringComparison.Ordinal))
                {
                    return;
                }

                _productKey = value;
                OnPropertyChanged(nameof(ProductKey));
            }
        }

        private ObservableCollection<ProdutoGradeLista> _products = new ObservableCollection<ProdutoGradeLista>();
        public ObservableCollection<ProdutoGradeLista> Products
        {
            get => _products;
            set
            {
                if (Equals(Products, value))
                {
                    return;
                }

                _products = value;
                OnPropertyChanged(nameof(Products));
            }
        }

        private Catalogo _catalogo;
        public Catalogo Catalogo
        {
            get => _catalogo;
            set
            {
                if (Equals(_catalogo, value))
                {
                    return;
                }

                _catalogo = value;
                OnPropertyChanged(nameof(Catalogo));
            }
        }
        
        #endregion
        
        #region Private fields

        private bool m_ItemExcluido;

        #endregion

        #region Contructors & Methods

        public ViewModelCatalogoProdutosItens(INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator,
            snackBarService, pushWooshService)
        {
            DeleteProductCommand = new DelegateCommand<ProdutoGradeLista>(async product =>
            {
                await DeleteProductAsync(product);
            }).ObservesCanExecute(() => CanExecuteCommand);
            AddProductsCommand = new DelegateCommand(AddProductsAsync).ObservesCanExecute(() => CanExecuteCommand);
            SaveCommand = new DelegateCommand(SaveAsync).ObservesCanExecute(() => CanExecuteCommand);

            LoadMoreCommand = new DelegateCommand(async () => await LoadMoreAsync()).ObservesCanExecute(() => ShouldLoadMore);
            ReloadDataCommand = new DelegateCommand(async () => await ReloadDataAsync());
        }

        #endregion

        #region Override

        public override async void Initialize(INavigationParameters parameters)
        {
            Catalogo = parameters.GetValue<Catalogo>("catalogo");
            await ReloadDataAsync();
        }
        
        public override async void NavigatedTo(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() == NavigationMode.Back &&
                string.Equals(parameters.GetPreviousModelName(), nameof(ViewModelCatalogoProdutosItensSelecao)))
            {
                var produtosSelecionados = parameters.GetValue<IEnumerable<ProdutoGradeLista>>("produtosSelecionados")!;
                await SharedFunction.AdicionaItensCatalogo(this, Catalogo.IdCatalogo, produtosSelecionados);
            }
        }
        
        #endregion

        #region Reload Data

        public async Task ReloadDataAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            ShouldLoadMore = true;
            CurrentPage = 1;

            Products.Clear();

            try
            {
                var products = await GetProductsAsync();

                if (products.Count > 0) Products.AddRange(products);

                ShowEmptyView = Products.Count() == 0;
            }
            catch (Exception ex)
            {
#if DEBUG
                Console.WriteLine(ex);
#endif
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadMoreAsync()
        {
            if (IsLoadingMore || IsBusy || !ShouldLoadMore)
                return;

            IsLoadingMore = true;

            try
            {
                var products = await GetProductsAsync();

                Products.AddRange(products);
            }
            catch (Exception ex)
            {
#if DEBUG
                Console.WriteLine(ex);
#endif
            }
            finally
            {
                IsLoadingMore = false;
            }
        }

        private async Task<List<ProdutoGradeLista>> GetProductsAsync()
        {
            var resultList = new List<ProdutoGradeLista>();
            try
            {
                var route = $"Catalogo/item/listar?Page={CurrentPage}&PageSize={PageSize}&IdVendedorUsuario={Usuario.IdUsuario}&IdCatalogo={Catalogo.IdCatalogo}";
                
                if (!string.IsNullOrEmpty(ProductKey))
                {
                    route = $"{route}&Nome={Uri.EscapeDataString(ProductKey)}";
                }

                var result = await Get<ServiceResponseResult<ResultadoCatalogoItemLista>>(
                    SharedFunction.GetUrlApi(UrlApiBase.Produto, (int)EControllerApiProduto.CatalogoItem), 
                    route, 
                    null, true, 3, 15, nameof(GetProductsAsync), true);

                if (result?.Result?.Produtos != null)
                {
                    resultList.AddRange(result.Result.Produtos);
                    
                    if (result?.Result.Produtos?.Count == PageSize)
                        CurrentPage++;
                    else
                        ShouldLoadMore = false;
                }

                return resultList;
            }
            catch (Exception ex)
            {
#if DEBUG
                Console.WriteLine(ex);
#endif
                return resultList;
            }
        }
        
        #endregion
        
        #region Actions

        private async void AddProductsAsync()
        {
            var navigationParams = new NavigationParameters();
                
            var idsProdutosCatalogo = Products.Any() ? Products.Select(s => s.IdGrade).Distinct().ToList() : new List<int?>();
            navigationParams.Add("idsProdutosCatalogo", idsProdutosCatalogo);
            
            await NavigationService.TryNavigateAsync( nameof(Views.ViewCatalogoProdutosItensSelecao), navigationParams);
        }

        private async Task DeleteProductAsync(ProdutoGradeLista produto)
        {
            var confirma = await AlertService.DisplayQuestionAsync("Confirma a exclusão do item do catálogo?");

            if (confirma)
            {
                var result = await Delete<ServiceResponse>(SharedFunction.GetUrlApi(UrlApiBase.Produto,(int)EControllerApiProduto.CatalogoItem),
                    $"Catalogo/item/deletar/{Catalogo.IdCatalogo}?IdProduto={produto.IdProduto}&IdGrade={produto.IdGrade}",
                    null, null, true, 3, 15, nameof(DeleteProductAsync));

                if (result != null)
                {
                    if (result.Code == ServiceResponseCode.Ok)
                    {
                        m_ItemExcluido = true;
                        await ReloadDataAsync();
                    }
                    else
                    {
                        await AlertService.DisplayAlertAsync(result.Message);
                    }
                }
                else
                {
                    await AlertService.DisplayAlertAsync(
                        "Houve um problema ao tentar excluir o item do catálogo.\r\n\r\nPor favor, tente novamente em alguns instantes.");
                }
            }
        }
        
        private async void SaveAsync()
        {
            await NavigationService.GoBackResultAsync(this, m_ItemExcluido);
        }

        #endregion
    }
}
