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
using SyraBex.Models;
using SyraBex.Models.Produto;
using ProdutoEntities;
using ProdutoEntities.Entities;
using ProdutoEntities.Results;
using ProdutoEntities.ViewModelApp;

namespace SyraBex.ViewModels
{
    public class ViewModelCatalogoProdutosItensSelecao : BaseViewModel
    {
        #region Properties

        private ICommand _loadMoreCommand;
        public ICommand LoadMoreCommand
        {
            get => _loadMoreCommand;
            set
            {
                if (Equals(_loadMoreCommand, value))
                {
                    return;
                }

                _loadMoreCommand = value;
                OnPropertyChanged(nameof(LoadMoreCommand));
            }
        }

        private ICommand _selectAllProductsCommand;

        public ICommand SelectAllProductsCommand
        {
            get => _selectAllProductsCommand;
            set
            {
                if (Equals(_selectAllProductsCommand, value))
                {
                    return;
                }

                _selectAllProductsCommand = value;
                OnPropertyChanged(nameof(SelectAllProductsCommand));
            }
        }

        public ICommand FilterProductsCommand { get; }
        public ICommand ItemTappedCommand { get; }
        public ICommand SaveProductsCommand { get; }

        private ProdutoBusca _filter;

        public ProdutoBusca Filter
        {
            get => _filter;
            set
            {
                if (Equals(_filter, value))
                {
                    return;
                }

                _filter = value;
                OnPropertyChanged(nameof(Filter));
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
                OnPropertyChanged(nameof(SelectedProductsCount));
                OnPropertyChanged(nameof(HasSelection));
                OnProductsChanged();
                OnPropertyChanged(nameof(Products));
            }
        }

        private bool _isAllProductsSelected;

        public bool IsAllProductsSelected
        {
            get => _isAllProductsSelected;
            set
            {
                if (_isAllProductsSelected == value)
                {
                    return;
                }

                _isAllProductsSelected = value;
                OnPropertyChanged(nameof(IsAllProductsSelected));
            }
        }

        public int? SelectedProductsCount => Products?.Where(p => p.Selecionado)?.Count();
        public bool HasSelection => Products.Any(p => p.Selecionado);

        private bool _canTapItem = true;

        public bool CanTapItem
        {
            get => _canTapItem;
            set
            {
                if (_canTapItem == value)
                {
                    return;
                }

                _canTapItem = value;
                OnPropertyChanged(nameof(CanTapItem));
            }
        }

        private List<int?> _idsProdutosCatalogo = new List<int?>();

        private List<int?> IdsProdutosCatalogo
        {
            get => _idsProdutosCatalogo;
            set
            {
                if (Equals(IdsProdutosCatalogo, value))
                {
                    return;
                }

                _idsProdutosCatalogo = value;
                OnPropertyChanged(nameof(IdsProdutosCatalogo));
            }
        }
       
        private List<ProdutoGradeLista> _selectedProducts = new List<ProdutoGradeLista>();
        private List<ProdutoGradeLista> SelectedProducts
        {
            get => _selectedProducts;
            set
            {
                if (Equals(SelectedProducts, value))
                {
                    return;
                }

                _selectedProducts = value;
                OnPropertyChanged(nameof(SelectedProducts));
            }
        }
        
        #endregion

        #region Constructors & Methods

        public ViewModelCatalogoProdutosItensSelecao(INavigationService navigationService,
            IPageDialogService alertService,
            IDialogService dialogService,
            IEventAggregator eventAggregator,
            ISnackBarService snackBarService,
            IPushWooshService pushWooshService) : base(navigationService, alertService, dialogService, eventAggregator,
            snackBarService, pushWooshService)
        {
            ReloadDataCommand = new DelegateCommand(async () => await ReloadDataAsync());

            LoadMoreCommand = new DelegateCommand(async () => await LoadMoreAsync()).ObservesCanExecute(() => ShouldLoadMore);
            SelectAllProductsCommand = new DelegateCommand(SelectAllProducts).ObservesCanExecute(() => CanExecuteCommand);
            FilterProductsCommand = new DelegateCommand(FilterProductAsync).ObservesCanExecute(() => CanExecuteCommand);
            SaveProductsCommand = new DelegateCommand(SaveProductsAsync).ObservesCanExecute(() => HasSelection);
            ItemTappedCommand = new DelegateCommand<ProdutoGradeLista>(produto => ItemTapped(produto));
        }

        #endregion

        #region Override

        public override async void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("idsProdutosCatalogo"))
            {
                IdsProdutosCatalogo = parameters.GetValue<List<int?>>("idsProdutosCatalogo");
            }
            await ReloadDataAsync();
        }

        public override async void NavigatedTo(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("produtoFiltro"))
            {
                Filter = parameters.GetValue<ProdutoBusca>("produtoFiltro");
            }

            if (parameters.ContainsKey("refreshList") && parameters.GetValue<bool>("refreshList"))
            {
                await ReloadDataAsync();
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
                Products.AddRange(products);

                OnProductsChanged();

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
                OnProductsChanged();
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
                const string controller = "produto";
                var route = $"{controller}?Page={CurrentPage}&PageSize={PageSize}";

                if (Filter != null)
                {
                    if (!string.IsNullOrEmpty(Filter.Nome))
                    {
                        route = $"{route}&Nome={Uri.EscapeDataString(Filter.Nome)}";
                    }

                    if (!string.IsNullOrEmpty(Filter.Descricao))
                    {
                        route = $"{route}&Descricao={Uri.EscapeDataString(Filter.Descricao)}";
                    }

                    if (Filter.IdCategoria != null)
                    {
                        route = $"{route}&IdCategoria={Filter.IdCategoria}";
                    }

                    if (Filter.Referencias != null)
                    {
                        foreach (var referencia in Filter.Referencias)
                        {
                            if (referencia.Variations.Any(r => r.Selected))
                            {
                                route = $"{route}&{referencia.Variations.GetListSelectedForApiCall("ListIdVariacao")}";
                            }
                        }
                    }

                    if (Filter.ApplyFiltroRangePrecos)
                    {
                        var precoMinimo = (Filter.FiltroMinMax.PrecoMinimo.HasValue
                            ? Filter.FiltroMinMax.PrecoMinimo.Value
                            : 0m).ToString().Replace(",", ".");
                        var precoMaximo = (Filter.FiltroMinMax.PrecoMaximo.HasValue
                            ? Filter.FiltroMinMax.PrecoMaximo.Value
                            : 0m).ToString().Replace(",", ".");
                        route = $"{route}&FiltroMinMax.PrecoMinimo={precoMinimo}";
                        route = $"{route}&FiltroMinMax.PrecoMaximo={precoMaximo}";
                    }

                    if (Filter.ApplyFiltroRangeEstoques)
                    {
                        route = $"{route}&FiltroMinMax.EstoqueMinimo={Filter.FiltroMinMax.EstoqueMinimo}";
                        route = $"{route}&FiltroMinMax.EstoqueMaximo={Filter.FiltroMinMax.EstoqueMaximo}";
                    }

                    if (!string.IsNullOrEmpty(Filter.CodigoSKU))
                    {
                        route = $"{route}&CodigoSKU={Uri.EscapeDataString(Filter.CodigoSKU)}";
                    }
                }

                route = $"{route}&Ativo={true}&Inativo={false}";

                var result = await Get<ServiceResponseResult<ResultadoProdutoGradeLista>>(
                    SharedFunction.GetUrlApi(UrlApiBase.Produto, (int)EControllerApiProduto.Produto), 
                    route, 
                    null, true, 3, 15, nameof(GetProductsAsync), true);

                if (result?.Result?.Produtos != null)
                {
                    foreach (var o in result.Result?.Produtos)
                    {
                        o.PropertyChanged += (sender, e) =>
                        {
                            if (e.PropertyName == nameof(o.Selecionado))
                            {
                                OnPropertyChanged(nameof(HasSelection));
                                OnPropertyChanged(nameof(SelectedProductsCount));
                            }
                        };

                        o.Selecionado = IsAllProductsSelected;

                        if (IdsProdutosCatalogo != null)
                        {
                            if (!IdsProdutosCatalogo.Contains(o.IdGrade))
                            {
                                resultList.Add(o);
                            }
                        }
                        else
                        {
                            resultList.Add(o);
                        }
                    }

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

        private void OnProductsChanged()
        {
            OnPropertyChanged(nameof(SelectedProductsCount));
        }

        #endregion

        #region Actions

        private void SelectAllProducts()
        {
            try
            {
                CanExecuteCommand = false;

                IsAllProductsSelected = !IsAllProductsSelected;
                if (Products != null && Products.Any())
                {
                    foreach (var product in Products)
                    {
                        product.Selecionado = IsAllProductsSelected;
                    }
                }
                
                OnProductsChanged();
            }
            catch (Exception ex)
            {
#if DEBUG
                Console.WriteLine(ex);
#endif
            }
            finally
            {
                CanExecuteCommand = true;
            }
        }

        private async void FilterProductAsync()
        {
            CanExecuteCommand = false;
            try
            {
                if (Products.Any(p => p.Selecionado))
                {
                    var confirma = await AlertService.DisplayQuestionAsync("Deseja salvar a seleção atual?");
                    if (confirma)
                    {
                        foreach (var product in Products)
                        {
                            if (product.Selecionado && !SelectedProducts.Contains(product))
                            {
                                SelectedProducts.Add(product);
                                IdsProdutosCatalogo.Add(product.IdGrade);
                            }
                        }
                    }
                }
                
                INavigationParameters navigationParams = new NavigationParameters();
                navigationParams.Add("produtoFiltro", Filter ?? new ProdutoBusca());
                navigationParams.Add("isCatalogContext", true);
                await NavigationService.TryNavigateAsync("ViewProdutoBusca", navigationParams);
            }
            catch (Exception ex)
            {
#if DEBUG
                Console.WriteLine(ex);
#endif
            }
            finally
            {
                CanExecuteCommand = true;
            }
        }

        private async void SaveProductsAsync()
        {
            CanExecuteCommand = false;
            try
            {
                SelectedProducts.AddRange(Products.Where(x => x.Selecionado && !SelectedProducts.Contains(x)).ToList());

                await NavigationService.GoBackResultAsync(this, true,
                    ("produtosSelecionados", SelectedProducts));
            }
            catch (Exception ex)
            {
#if DEBUG
                Console.WriteLine(ex);
#endif
            }
            finally
            {
                CanExecuteCommand = true;
            }
        }

        private void ItemTapped(ProdutoGradeLista produto)
        {
            produto.Selecionado = !produto.Selecionado;
            if (IsAllProductsSelected && !produto.Selecionado)
            {
                IsAllProductsSelected = false;
            }
        }
        #endregion
    }
}
